/*
 * Bridges C# calls to Java module classes over Unity's Android interop, with one nested static
 * class per Java class. Each wrapper passes a Parameter, a Java class name and a method name to
 * CommonTaskExcute, which turns the Parameter into a Java argument object through
 * ParameterSerializer, calls the static Java method, and maps a non-NONE result code to an Error
 * returned through out. Asynchronous results come back through AndroidJavaProxy objects: a
 * per-call InnerCompletionHandler, or the shared InnerCommonResultDelegate registered once by
 * SetCommonResultDelegate. Both convert the Java payload to JSON with a static gson field, parse
 * it with MiniJSON into a Parameter, and queue the C# callback through Loom.QueueOnMainThread.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using VelraRia;

namespace VelraRia
{
    public static class Android
    {
        /// <summary>
        /// Set by the first SetCommonResultDelegate call and never replaced afterwards; the Java
        /// side receives the proxy only in that same call, so callbacks reaching the proxy find it
        /// already set.
        /// </summary>
        static ResultDelegate myDelegate = null;
        /// <summary>
        /// One proxy instance shared by the whole process; it is handed to Java at most once.
        /// </summary>
        static InnerCommonResultDelegate proxyDelegate = new InnerCommonResultDelegate ();

        /// <summary>
        /// Returns null for a null Parameter, so Java receives a null argument; otherwise it builds
        /// a fresh Java argument object on every call.
        /// </summary>
        static private AndroidJavaObject ParameterSerialize (Parameter obj)
        {
            if (obj == null) {
                return null;
            }
            return ParameterSerializer.Serialize (obj);
        }
        
        /// <summary>
        /// Only the first call stores arg and registers the proxy; later calls change nothing, even
        /// with a different delegate. Example: registering A and then B leaves A receiving every
        /// result and B never called.
        /// </summary>
        public static void SetCommonResultDelegate (ResultDelegate arg)
        {
            if (myDelegate == null) {
                myDelegate = arg;
                Loom loom = Loom.Current;
                // The using block releases this local class reference once the static registration
                // returns; the proxy itself stays referenced by the static field.
                using (AndroidJavaClass cls = new AndroidJavaClass ("com.galrarex.module.VelraRiaSocial")) {
                    cls.CallStatic ("SetCommonResultDelegate", proxyDelegate);
                }
            }
        }
        
        /// <summary>
        /// Implements the Java result-delegate interface named in the base constructor; Java
        /// invokes its method by name, so the method name and parameter list must match that
        /// interface.
        /// </summary>
        private class InnerCommonResultDelegate : AndroidJavaProxy
        {
            public InnerCommonResultDelegate () : base ("com.galrarex.module.VelraRiaResultDelegate")
            {
            }
            /// <summary>
            /// Runs on the Java thread that delivers the result, so it only converts data here and
            /// defers the user callback to the main-thread queue. api is read as an enum ordinal,
            /// arg as an arbitrary object to serialize, and error as an object carrying a code and
            /// a message.
            /// </summary>
            public void VelraRiaResult (AndroidJavaObject api, AndroidJavaObject arg, AndroidJavaObject error)
            {
                using (AndroidJavaClass cls = new AndroidJavaClass ("com.galrarex.module.VelraRia")) {
                    // gson is a static field of the Java helper class; disposing this handle after
                    // conversion releases only the C# reference.
                    using (AndroidJavaObject gson = cls.GetStatic<AndroidJavaObject> ("gson")) {
                        String convArgs;
                        Error errorOutput;
                        // A null payload leaves convArgs null, and MiniJSON returns null for null
                        // input, so the callback receives a null Parameter.
                        if (arg != null) {
                            convArgs = gson.Call<string> ("toJson", arg);
                        } else {
                            convArgs = null;
                        }
                        // Maps the Java enum by ordinal, so the C# Api enum must list its members
                        // in the same order with default numbering; ordinal 3 becomes whichever
                        // Api member has value 3.
                        Api argApi = (Api)api.Call<int> ("ordinal");
                        // A null error object and one whose code is NONE both produce a null
                        // Error, so the callback sees a non-null Error only when a failure code
                        // was sent.
                        if (error != null) {
                            Error.Code code = (Error.Code)error.Call<int> ("getCodeToInteger");
                            if (code != Error.Code.NONE) {
                                errorOutput = new Error (code, error.Call<String> ("getMessage"));
                            } else {
                                errorOutput = null;
                            }
                        } else {
                            errorOutput = null;
                        }
                        // Round-trips through text: Gson writes the Java object as JSON and
                        // MiniJSON parses it back into dictionaries, lists, strings, booleans and
                        // numbers, with numbers returning as long or double rather than their
                        // original Java types.
                        object backValue = MiniJSON.Json.Deserialize (convArgs);
                        Parameter final = (backValue != null) ? new Parameter (backValue as Dictionary<string, object>) : null;
                        // Every value is computed before queueing and captured by the lambda, so
                        // the main thread works only with C# objects and never with Java
                        // references from this call.
                        Loom.QueueOnMainThread (() => {
                            myDelegate (argApi, final, errorOutput);
                        });
                    }
                }    
            }
        }
        

        
        /// <summary>
        /// Wraps one C# CompletionHandler for a single Java call; CommonTaskExcute creates a new
        /// instance each time a handler is supplied.
        /// </summary>
        private class InnerCompletionHandler : AndroidJavaProxy
        {
            /// <summary>
            /// The handler to run once Java reports completion; each proxy holds exactly one and
            /// never replaces it.
            /// </summary>
            private CompletionHandler completionHandler;
            public InnerCompletionHandler (CompletionHandler completionHandler) : base ("com.galrarex.module.VelraRiaCompletionHandler")
            {
                this.completionHandler = completionHandler;
            }
            /// <summary>
            /// Java calls onComplete by name with the payload and error; the conversion mirrors the
            /// common result proxy, except that no Api value is read and the stored handler runs
            /// instead of the shared delegate.
            /// </summary>
            public void onComplete (AndroidJavaObject arg, AndroidJavaObject error)
            {
                using (AndroidJavaClass cls = new AndroidJavaClass ("com.galrarex.module.VelraRia")) {
                    using (AndroidJavaObject gson = cls.GetStatic<AndroidJavaObject> ("gson")) {
                        String convArgs;
                        Error errorOutput;
                        if (arg != null) {
                            convArgs = gson.Call<string> ("toJson", arg);
                        } else {
                            convArgs = null;
                        }
                        // Same error mapping as the common result proxy: a null error or a NONE
                        // code gives the handler a null Error.
                        if (error != null) {
                            Error.Code code = (Error.Code)error.Call<int> ("getCodeToInteger");
                            if (code != Error.Code.NONE) {
                                errorOutput = new Error (code, error.Call<String> ("getMessage"));
                            } else {
                                errorOutput = null;
                            }
                        } else {
                            errorOutput = null;
                        }
                        object backValue = MiniJSON.Json.Deserialize (convArgs);
                        Parameter final = (backValue != null) ? new Parameter (backValue as Dictionary<string, object>) : null;
                        // The handler runs from the main-thread queue, not on the Java thread that
                        // called onComplete.
                        Loom.QueueOnMainThread (() => {
                            completionHandler (final, errorOutput);
                        });
                    }
                }
            }
        }    
        
        /// <summary>
        /// Converts a Parameter tree into nested Java argument objects. Each instance is
        /// single-use: Serialize creates one, fills its builder, and hands that builder to the
        /// caller.
        /// </summary>
        private class ParameterSerializer
        {
            /// <summary>
            /// The root Java argument object being filled; nested dictionaries get their own
            /// argument objects rather than writing into this one.
            /// </summary>
            private AndroidJavaObject builder;
            private ParameterSerializer ()
            {
                builder = new AndroidJavaObject ("com.galrarex.module.VelraRiaArgument");
            }
            public static AndroidJavaObject Serialize (Parameter obj)
            {
                ParameterSerializer serializer = new ParameterSerializer ();
                serializer.SerializeRoot (serializer.builder, obj);
                return serializer.builder;
            }
            /// <summary>
            /// Writes top-level keys in the order Parameter.Keys yields them, sending each value
            /// through the same typed dispatch used for nested dictionaries.
            /// </summary>
            private void SerializeRoot (AndroidJavaObject current, Parameter obj)
            {
                foreach (string key in obj.Keys) {
                    SerializeKeyValue (current, key, obj [key]);
                }
            }
            /// <summary>
            /// Dispatches on the runtime type and calls the matching Java putData overload under
            /// the key. Types not listed, such as float, double, enums, or dictionaries with
            /// non-string keys, fall through every branch and are dropped without error.
            /// </summary>
            private void SerializeKeyValue (AndroidJavaObject current, string key, object value)
            {
                // Null values are skipped, so the key is absent on the Java side rather than
                // present with a null value.
                if (value == null)
                    return;
                // byte[] must be tested before IList because arrays implement IList; with the
                // order reversed, a byte array would be sent as a Vector of separate elements.
                if (value is byte[]) {
                    current.Call ("putData", key, (byte[])value);
                } else if (value is int || value is uint) {
                    current.Call ("putData", key, Convert.ToInt32 (value));
                } else if (value is long || value is ulong) {
                    current.Call ("putData", key, Convert.ToInt64 (value));
                } else if (value is sbyte || value is char) {
                    current.Call ("putData", key, Convert.ToChar (value));
                } else if (value is byte) {
                    current.Call ("putData", key, (byte)value);
                } else if (value is short || value is ushort) {
                    current.Call ("putData", key, Convert.ToInt16 (value));
                } else if (value is string) {
                    current.Call ("putData", key, (string)value);
                } else if (value is bool) {
                    current.Call ("putData", key, (bool)value);
                } else if (value is Stream) {
                    byte[] val;
                    // Any failure while reading propagates out of Serialize, so the whole call
                    // fails rather than just this key being skipped.
                    try {
                        using (var stream = value as Stream) {
                            using (var reader = new System.IO.BinaryReader (stream)) {
                                val = reader.ReadBytes ((int)stream.Length);
                            }
                        }
                    } catch (Exception e) {
                        throw e;
                    }
                    current.Call ("putData", key, val);
                } else if (value is Texture2D) {
                    byte[] val;
                    try {
                        val = ((Texture2D)value).EncodeToPNG ();
                    } catch (Exception e) {
                        throw e;
                    }
                    current.Call ("putData", key, val);
                } else if (value is IList) {
                    AndroidJavaObject val = new AndroidJavaObject ("java.util.Vector");
                    SerializeArray (val, ((IList)value));
                    current.Call ("putData", key, val);
                } else if (value is Dictionary<string, object>) {
                    AndroidJavaObject val = new AndroidJavaObject ("com.galrarex.module.VelraRiaArgument");
                    SerializeObject (val, ((Dictionary<string, object>)value));
                    current.Call ("putData", key, val);
                }
            }
            
            /// <summary>
            /// Runs the same loop as SerializeRoot over a plain dictionary and serves nested
            /// objects at any depth; recursion stops when values are leaves.
            /// </summary>
            private void SerializeObject (AndroidJavaObject current, Dictionary<string, object> obj)
            {
                foreach (string key in obj.Keys) {
                    SerializeKeyValue (current, key, obj [key]);
                }
            }
            
            /// <summary>
            /// Appends one list element to a Vector. Vector.addElement takes an Object, so
            /// primitives are boxed here into java.lang wrapper objects, while strings and byte
            /// arrays are passed as they are.
            /// </summary>
            private void SerializeValue (AndroidJavaObject current, object value)
            {
                // A null element is skipped, so the Java list can be shorter than the C# one: [1,
                // null, 2] arrives with two elements.
                if (value == null)
                    return;
                if (value is byte[]) {
                    current.Call ("addElement", (byte[])value);
                } else if (value is int || value is uint) {
                    // Uses the same checked narrowing as SerializeKeyValue: a uint above
                    // int.MaxValue throws before any wrapper is created.
                    current.Call ("addElement", new AndroidJavaObject ("java.lang.Integer", Convert.ToInt32 (value)));
                } else if (value is long || value is ulong) {
                    current.Call ("addElement", new AndroidJavaObject ("java.lang.Long", Convert.ToInt64 (value)));
                } else if (value is sbyte || value is char) {
                    current.Call ("addElement", new AndroidJavaObject ("java.lang.Character", Convert.ToChar (value)));
                } else if (value is byte) {
                    current.Call ("addElement", new AndroidJavaObject ("java.lang.Byte", (byte)value));
                } else if (value is short || value is ushort) {
                    current.Call ("addElement", new AndroidJavaObject ("java.lang.Short", Convert.ToInt16 (value)));
                } else if (value is string) {
                    current.Call ("addElement", (string)value);
                } else if (value is bool) {
                    current.Call ("addElement", new AndroidJavaObject ("java.lang.Boolean", (bool)value));
                } else if (value is Stream) {
                    byte[] val;
                    try {
                        using (var stream = value as Stream) {
                            using (var reader = new System.IO.BinaryReader (stream)) {
                                val = reader.ReadBytes ((int)stream.Length);
                            }
                        }
                    } catch (Exception e) {
                        throw e;
                    }
                    current.Call ("addElement", val);
                } else if (value is Texture2D) {
                    byte[] val;
                    try {
                        val = ((Texture2D)value).EncodeToPNG ();
                    } catch (Exception e) {
                        throw e;
                    }
                    current.Call ("addElement", val);
                } else if (value is IList) {
                    AndroidJavaObject val = new AndroidJavaObject ("java.util.Vector");
                    SerializeArray (val, ((IList)value));
                    // Nested lists are turned into an Object array with toArray, so Java sees an
                    // array here rather than the Vector used for lists stored under a key.
                    current.Call ("addElement", val.Call <AndroidJavaObject>("toArray"));
                } else if (value is Dictionary<string, object>) {
                    AndroidJavaObject val = new AndroidJavaObject ("com.galrarex.module.VelraRiaArgument");
                    SerializeObject (val, ((Dictionary<string, object>)value));
                    current.Call ("addElement", val);
                }
            }
            
            /// <summary>
            /// Appends each element in list order through SerializeValue; an empty list yields an
            /// empty Vector.
            /// </summary>
            private void SerializeArray (AndroidJavaObject current, IList anArray)
            {
                foreach (object value in anArray) {
                    SerializeValue (current, value);
                }
            }
        }
        

        /// <summary>
        /// Shared body for every wrapper: serializes arg, calls the named static Java method, and
        /// reads the returned status object. It returns false with a filled Error only when Java
        /// returns a status whose code is not NONE; a null status or a NONE code both count as
        /// success with error set to null.
        /// </summary>
        private static bool CommonTaskExcute (Parameter arg, string className, string methodName, out Error error, CompletionHandler completionHandler = null)
        {
            using (AndroidJavaClass cls = new AndroidJavaClass (className)) {
                AndroidJavaObject result;
                // With a handler, the Java method receives a second argument, a fresh completion
                // proxy, so a two-parameter Java overload must exist; without one, the
                // single-argument overload is called.
                if (completionHandler != null) {
                    result = cls.CallStatic<AndroidJavaObject> (methodName, ParameterSerialize (arg), new InnerCompletionHandler (completionHandler));
                } else {
                    result = cls.CallStatic<AndroidJavaObject> (methodName, ParameterSerialize (arg));
                }
                if (result != null) {
                    // The raw integer is compared with the C# enum's NONE value, so Java and C#
                    // must use the same numeric codes; any other code becomes an Error carrying
                    // that code and the Java message.
                    int resultCode = result.Call <int> ("getCodeToInteger");
                    if (resultCode != (int)Error.Code.NONE) {
                        string message = result.Call <string>("getMessage");
                        error = new Error ((Error.Code)resultCode, message);
                        return false;
                    }
                }
            }
            // Reached only on success; the failure path assigns error before returning, so every
            // exit sets the out value.
            error = null;
            return true;
        }
        
        /// <summary>
        /// Each nested class fixes one Java class name and exposes its static methods, mostly in
        /// pairs: without a handler the caller gets only the synchronous status, and with one the
        /// asynchronous result arrives later through InnerCompletionHandler.
        /// </summary>
        public static class Social
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaSocial";
            
            public static bool Initialize (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName, "Initialize", out error);
            }
            public static bool Initialize (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName, "Initialize", out error, completionHandler);
            }
            public static bool Show (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error);
            }
            public static bool Show (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error, completionHandler);
            }
            public static bool Info (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Info", out error);
            }
            public static bool Info (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Info", out error, completionHandler);
            }
        }

        /// <summary>
        /// Session and account wrappers for a separate Java class; SaveData and LoadData exist only
        /// in the form that takes a completion handler.
        /// </summary>
        public static class Sns
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaSns";
            
            public static bool Session (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Session", out error);
            }
            public static bool Session (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Session", out error, completionHandler);
            }
            public static bool Login (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Login", out error);
            }
            public static bool Login (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Login", out error, completionHandler);
            }
            public static bool Logout (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Logout", out error);
            }
            public static bool Logout (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Logout", out error, completionHandler);
            }
            public static bool Unregister (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Unregister", out error);
            }
            public static bool Unregister (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Unregister", out error, completionHandler);
            }
            public static bool User (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"User", out error);
            }
            public static bool User (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"User", out error, completionHandler);
            }
            public static bool Friends (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Friends", out error);
            }
            public static bool Friends (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Friends", out error, completionHandler);
            }
            public static bool Message (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Message", out error);
            }
            public static bool Message (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Message", out error, completionHandler);
            }
            public static bool Post (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Post", out error);
            }
            public static bool Post (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Post", out error, completionHandler);
            }
            public static bool Show (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error);
            }
            public static bool Show (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error, completionHandler);
            }
            public static bool SaveData (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"SaveData", out error, completionHandler);
            }
            public static bool LoadData (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"LoadData", out error, completionHandler);
            }

			/// <summary>
			/// Calls Java directly instead of through CommonTaskExcute, so no Parameter is sent and
			/// no status code is checked; the Java string is returned as is.
			/// </summary>
			public static string GetLoginType()
			{
				using (AndroidJavaClass cls = new AndroidJavaClass (javaClassName)) {
					return cls.CallStatic<string> ("GetLoginType");
				}
			}

			public static bool PGSLoginProc (Parameter arg, out Error error)
			{
				return CommonTaskExcute (arg, javaClassName,"PGSLoginProc", out error);
			}

			public static bool PGSLoginProc (Parameter arg, out Error error, CompletionHandler completionHandler)
			{
				return CommonTaskExcute (arg, javaClassName,"PGSLoginProc", out error, completionHandler);
			}

			/// <summary>
			/// Another direct static call: the Java int is returned unchanged, with no status check
			/// or Error mapping.
			/// </summary>
			public static int GetIsPGS()
			{
				using (AndroidJavaClass cls = new AndroidJavaClass (javaClassName)) {
					return cls.CallStatic<int> ("GetIsPGS");
				}
			}

			public static bool Connect (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName, "Connect", out error);
            }
            public static bool Connect (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName, "Connect", out error, completionHandler);
            }
            public static bool SetGuestUserInfo (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName, "SetGuestUserInfo", out error);
            }
            public static bool SetGuestUserInfo (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName, "SetGuestUserInfo", out error, completionHandler);
            }
        }

        /// <summary>
        /// In-app purchase wrappers, all routed through CommonTaskExcute in the same plain and
        /// handler-taking pairs.
        /// </summary>
        public static class Inapp
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaInapp";
            
            public static bool Prepare (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Prepare", out error);
            }
            public static bool Prepare (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Prepare", out error, completionHandler);
            }
            public static bool Restore (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Restore", out error);
            }
            public static bool Restore (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Restore", out error, completionHandler);
            }
            public static bool Purchase (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Purchase", out error);
            }
            public static bool Purchase (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Purchase", out error, completionHandler);
            }
            public static bool Finish (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Finish", out error);
            }
            public static bool Finish (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Finish", out error, completionHandler);
            }
            public static bool RequestBalance (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"RequestBalance", out error);
            }
            public static bool RequestBalance (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"RequestBalance", out error, completionHandler);
            }
        }

        /// <summary>
        /// Push registration wrappers; Unregister here targets the push Java class, separate from
        /// Sns.Unregister.
        /// </summary>
        public static class Push
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaPush";
            
            public static bool Register (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Register", out error);
            }
            public static bool Register (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Register", out error, completionHandler);
            }
            public static bool Unregister (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Unregister", out error);
            }
            public static bool Unregister (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Unregister", out error, completionHandler);
            }
            public static bool Description (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Description", out error);
            }
            public static bool Description (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Description", out error, completionHandler);
            }
        }

        /// <summary>
        /// Promotion wrappers; most go through CommonTaskExcute, except GetOfferwallState.
        /// </summary>
        public static class Promotion
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaPromotion";
            
            public static bool Show (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error);
            }
            public static bool Show (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error, completionHandler);
            }
            public static bool Info (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Info", out error);
            }
            public static bool Info (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Info", out error, completionHandler);
            }
			/// <summary>
			/// Like GetIsPGS, this calls Java directly and returns the raw int without any status
			/// check.
			/// </summary>
			public static int GetOfferwallState()
			{
				using (AndroidJavaClass cls = new AndroidJavaClass (javaClassName)) {
					return cls.CallStatic<int> ("GetOfferwallState");
				}
			}
			public static bool Acquisition (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Acquisition", out error);
            }
            public static bool Acquisition (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Acquisition", out error, completionHandler);
            }
        }

        /// <summary>
        /// Wrappers for scheme processing, event lookup and coupon consumption, each a plain and a
        /// handler-taking overload.
        /// </summary>
        public static class Engagement
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaEngagement";
            
            public static bool ProcessScheme (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"ProcessScheme", out error);
            }
            public static bool ProcessScheme (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"ProcessScheme", out error, completionHandler);
            }
            public static bool GetEvents (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"GetEvents", out error);
            }
            public static bool GetEvents (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"GetEvents", out error, completionHandler);
            }
            public static bool ConsumeCoupon (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"ConsumeCoupon", out error);
            }
            public static bool ConsumeCoupon (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"ConsumeCoupon", out error, completionHandler);
            }
        }

        /// <summary>
        /// Event-sending and enable-toggle wrappers; the enabled state is passed inside the
        /// Parameter rather than as a separate argument.
        /// </summary>
        public static class Tracker
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaTracker";
            
            public static bool SendEvent (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"SendEvent", out error);
            }
            public static bool SendEvent (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"SendEvent", out error, completionHandler);
            }
            public static bool SetEnable (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"SetEnable", out error);
            }
            public static bool SetEnable (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"SetEnable", out error, completionHandler);
            }
        }

        /// <summary>
        /// Purchase wrappers for a second Java class, separate from Inapp, with their own Show and
        /// Info methods.
        /// </summary>
        public static class HiveIAP
        {
            private const string javaClassName = "com.galrarex.module.VelraRiaHiveIAP";
            
            public static bool Purchase (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Purchase", out error);
            }
            public static bool Purchase (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Purchase", out error, completionHandler);
            }
            public static bool Restore (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Restore", out error);
            }
            public static bool Restore (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Restore", out error, completionHandler);
            }
            public static bool Info (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Info", out error);
            }
            public static bool Info (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Info", out error, completionHandler);
            }
            public static bool Show (Parameter arg, out Error error)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error);
            }
            public static bool Show (Parameter arg, out Error error, CompletionHandler completionHandler)
            {
                return CommonTaskExcute (arg, javaClassName,"Show", out error, completionHandler);
            }
        }
    }
}
