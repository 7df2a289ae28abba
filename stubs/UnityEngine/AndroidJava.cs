// Stand-in for Unity's Java bridge: a Java class is the C# class of the same full name in stubs/.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // java.lang boxes are their boxed value
        private static readonly string[] boxes = { "java.lang.Integer", "java.lang.Long", "java.lang.Character", "java.lang.Byte", "java.lang.Short", "java.lang.Boolean" };

        private readonly Type type;
        private readonly object instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (Array.IndexOf(boxes, className) >= 0)
            {
                instance = args[0];
                type = instance.GetType();
                return;
            }
            type = FindClass(className);
            instance = Activator.CreateInstance(type, Unwrap(args));
        }

        protected AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        protected static Type FindClass(string className)
        {
            Type found = typeof(AndroidJavaObject).Assembly.GetType(className);
            if (found == null)
            {
                throw new Exception("java.lang.ClassNotFoundException: " + className);
            }
            return found;
        }

        internal static AndroidJavaObject Wrap(object instance)
        {
            return instance == null ? null : new AndroidJavaObject(instance.GetType(), instance);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(BindingFlags.Instance, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(BindingFlags.Instance, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(BindingFlags.Static, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(BindingFlags.Static, methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
            if (field == null)
            {
                throw new Exception("java.lang.NoSuchFieldError: " + type.FullName + "." + fieldName);
            }
            return Result<T>(field.GetValue(null));
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, which releases the reference it holds to the
        /// Java object.
        /// </summary>
        public void Dispose()
        {
        }

        // the public method of that name that takes that many arguments
        private object Invoke(BindingFlags binding, string methodName, object[] args)
        {
            // This stub takes the first public method matching name and argument count, ignoring
            // argument types, unlike Unity, which finds the method by a signature built from the
            // arguments.
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | binding))
            {
                if (method.Name == methodName && method.GetParameters().Length == args.Length)
                {
                    return method.Invoke(binding == BindingFlags.Static ? null : instance, Unwrap(args));
                }
            }
            throw new Exception("java.lang.NoSuchMethodError: " + type.FullName + "." + methodName);
        }

        // an AndroidJavaObject goes in as the Java object that it wraps, bytes as Java's signed bytes
        private static object[] Unwrap(object[] args)
        {
            return Array.ConvertAll(args, arg => arg is AndroidJavaObject ? ((AndroidJavaObject)arg).instance : arg is byte[] ? Array.ConvertAll((byte[])arg, b => (sbyte)b) : arg);
        }

        private static T Result<T>(object result)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)Wrap(result);
            }
            return (T)result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null)
        {
        }
    }

    public class AndroidJavaProxy
    {
        /// <summary>
        /// The interface name is ignored in this stub, unlike Unity, which creates a Java proxy for
        /// that interface.
        /// </summary>
        public AndroidJavaProxy(string javaInterface)
        {
        }

        // the Java side calls the proxy by method name, each Java object wrapped
        public void Invoke(string methodName, object[] args)
        {
            GetType().GetMethod(methodName).Invoke(this, Array.ConvertAll(args, arg => (object)AndroidJavaObject.Wrap(arg)));
        }
    }
}
