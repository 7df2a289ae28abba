/*
 * Wraps bool, float, double and 8- to 64-bit integer values in sealed classes whose value lives
 * not in the object but in a shared static table of the Variable base, keyed by a per-object
 * handle. Each write stores the value XORed with a fresh random 64-bit key, next to that key, and
 * each read XORs the two back together. As a result, the plain value is never held in one field.
 * The subclasses map their type onto the base's typed get/set helpers, which widen the value to a
 * long on write and narrow it on read. They add comparison, equality, formatting and implicit
 * conversion back to the primitive. Because set is private and is called only from constructors,
 * each object keeps one value for its whole lifetime.
 */
namespace VelraRia.Protection
{
    /// <summary>
    /// Stores a bool as the char 1 or 0 in an 8-bit slot of the base table.
    /// </summary>
    [System.Serializable]
    public sealed class boolean : Variable, System.IComparable<bool>, System.IEquatable<bool>, System.IComparable
    {
        /// <summary>
        /// The base constructor registers a slot whose key and masked value are equal, so the XOR
        /// reads as zero and a new instance is false.
        /// </summary>
        public boolean()
            : base()
        {
            
        }

        /// <summary>
        /// Copies the source's current value into this object's own, separately keyed slot; the two
        /// objects never share a handle.
        /// </summary>
        public boolean(boolean arg)
            : this()
        {
            // A null source leaves the zero value from the base constructor, so the copy reads
            // false.
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        public boolean(bool arg)
            : this()
        {
            set(arg);
        }

        /// <summary>
        /// Orders false before true: with a stored true and an argument false the result is 1, and
        /// with the reverse it is -1.
        /// </summary>
        public int CompareTo(bool value)
        {
            bool cur = get();

            if (cur == value)
                return 0;

            return cur ? 1 : -1;
        }

        /// <summary>
        /// Null sorts before any instance (result 1); a boxed bool or another boolean is compared
        /// by value, and any other type throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is bool)
                return CompareTo((bool)obj);
            else if (obj is boolean)
            {
                var value = (boolean)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a boolean.");
        }

        /// <summary>
        /// Matches a boxed bool or another boolean by value; any other type, including null, gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is bool)
            {
                bool value = (bool)obj;

                return get() == value;
            }
            else if(obj is boolean)
            {
                var value = (boolean)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(bool obj)
        {
            return get() == obj;
        }

        /// <summary>
        /// The hash comes from the stored value, which set only writes during construction, so it
        /// stays the same for the object's lifetime.
        /// </summary>
        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        /// <summary>
        /// The provider is not consulted; the text is the same as ToString().
        /// </summary>
        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// Reads the 8-bit slot as a char and treats any nonzero char as true.
        /// </summary>
        private bool get()
        {
            char localValue;
            VelraRiaSecureVariableGet8(handle, out localValue);
            return localValue != '\0';
        }

        /// <summary>
        /// Writes 1 for true and 0 for false, which is what get reads back.
        /// </summary>
        private void set(bool arg)
        {
            VelraRiaSecureVariableSet8(handle, (char)(arg ? 1 : 0));
        }

        /// <summary>
        /// Lets a boolean be used wherever a bool is expected; a null reference throws
        /// NullReferenceException from the get call.
        /// </summary>
        static public implicit operator bool(boolean _Right)
        {
            return _Right.get();
        }
    }

    /// <summary>
    /// 보호 32비트 실수 데이터
    /// </summary>
    public sealed class float32 : Variable, System.IComparable<float>, System.IEquatable<float>, System.IComparable
    {
        /// <summary>
        /// A new instance reads 0.0f, because the base slot starts with a masked value equal to its
        /// key.
        /// </summary>
        public float32()
            : base()
        {
            
        }

        /// <summary>
        /// A null source leaves this copy at 0.0f; otherwise the source's value is re-stored under
        /// this object's own key.
        /// </summary>
        public float32(float32 arg)
            : this()
        {
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        public float32(float arg)
            : this()
        {
            set(arg);
        }

        /// <summary>
        /// Returns 1 when the stored value is greater: for example, a stored 2.5f and an argument
        /// 1.0f give 1, and the reverse gives -1.
        /// </summary>
        public int CompareTo(float value)
        {
            float cur = get();
            
            if (cur == value)
                return 0;

            return value < cur ? 1 : -1;
        }

        /// <summary>
        /// Checks for a boxed float first, then float32; null yields 1 and other types throw
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is float)
                return CompareTo((float)obj);
            else if (obj is float32)
            {
                var value = (float32)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a float32.");
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is float)
            {
                float value = (float)obj;

                return get() == value;
            }
            else if (obj is float32)
            {
                var value = (float32)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(float obj)
        {
            return get() == obj;
        }

        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// The float travels through the base as its raw 32-bit pattern, so the exact bits written
        /// come back unchanged.
        /// </summary>
        private float get()
        {
            float localValue;
            VelraRiaSecureVariableGet32F(handle, out localValue);
            return localValue;
        }

        private void set(float value)
        {
            VelraRiaSecureVariableSet32F(handle, value);
        }

        /// <summary>
        /// Reads the stored value on each conversion; a null operand throws NullReferenceException.
        /// </summary>
        static public implicit operator float(float32 _Right)
        {
            return _Right.get();
        }
    }

    /// <summary>
    /// 보호 64비트 실수 데이터
    /// </summary>
    public sealed class float64 : Variable, System.IComparable<double>, System.IEquatable<double>, System.IComparable
    {
        /// <summary>
        /// A new instance reads 0.0, because the zeroed base slot reinterprets as the all-zero
        /// double bit pattern.
        /// </summary>
        public float64()
            : base()
        {

        }

        public float64(float64 arg)
            : this()
        {
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        public float64(double arg)
            : this()
        {
            set(arg);
        }

        /// <summary>
        /// Returns 1 when the stored value is greater, -1 when it is smaller, and 0 on equality.
        /// </summary>
        public int CompareTo(double value)
        {
            double cur = get();

            if (cur == value)
                return 0;

            return value < cur ? 1 : -1;
        }

        /// <summary>
        /// A null argument sorts first; a boxed double or float64 is compared by value, and other
        /// types throw ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is double)
                return CompareTo((double)obj);
            else if (obj is float64)
            {
                var value = (float64)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a float64.");
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is double)
            {
                double value = (double)obj;

                return get() == value;
            }
            else if (obj is float64)
            {
                var value = (float64)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(double obj)
        {
            return get() == obj;
        }

        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// The double is carried as its 64-bit pattern, which fills the whole long slot.
        /// </summary>
        private double get()
        {
            double localValue;
            VelraRiaSecureVariableGet64F(handle, out localValue);
            return localValue;
        }

        private void set(double value)
        {
            VelraRiaSecureVariableSet64F(handle, value);
        }

        static public implicit operator double(float64 _Right)
        {
            return _Right.get();
        }
    }

    /// <summary>
    /// 보호 16비트 정수 데이터
    /// </summary>
    public sealed class SecureInt16 : Variable, System.IComparable<short>, System.IEquatable<short>, System.IComparable<ushort>, System.IEquatable<ushort>, System.IComparable
    {
        /// <summary>
        /// Starts at 0, the XOR of the two equal halves of the new slot.
        /// </summary>
        public SecureInt16()
            : base()
        {
            
        }

        public SecureInt16(SecureInt16 arg)
            : this()
        {
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        public SecureInt16(short arg)
            : this()
        {
            set(arg);
        }

        /// <summary>
        /// A ushort is stored as the same 16 bits read as signed, for example 40000 becomes -25536;
        /// the ushort conversion operator restores 40000.
        /// </summary>
        public SecureInt16(ushort arg)
            : this()
        {
            set((short)arg);
        }

        public int CompareTo(short value)
        {
            short cur = get();

            if (cur == value)
                return 0;

            return value < cur ? 1 : -1;
        }

        /// <summary>
        /// Both sides are compared as signed shorts, so a ushort above 32767 orders like a negative
        /// number: 40000 compares as -25536.
        /// </summary>
        public int CompareTo(ushort value)
        {
            short cur = get();

            if (cur == (short)value)
                return 0;

            return (short)value < cur ? 1 : -1;
        }

        /// <summary>
        /// Unboxing requires the exact boxed type, so a boxed int is not accepted here and throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is short)
                return CompareTo((short)obj);

            if (obj is ushort)
                return CompareTo((ushort)obj);

            if (obj is SecureInt16)
            {
                var value = (SecureInt16)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a int16.");
        }

        /// <summary>
        /// A ushort matches when its bit pattern equals the stored short, so 65535 equals a stored
        /// -1.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is short)
            {
                var value = (short)obj;
                return get() == value;
            }
            else if (obj is ushort)
            {
                var value = (short)(ushort)obj;
                return get() == value;
            }
            else if (obj is SecureInt16)
            {
                var value = (SecureInt16)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(short obj)
        {
            return get() == obj;
        }

        public bool Equals(ushort obj)
        {
            return get() == (short)obj;
        }

        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// The base sign-extends the short into the long slot on write and truncates on read, so -1
        /// round-trips as -1.
        /// </summary>
        private short get()
        {
            short localValue;
            VelraRiaSecureVariableGet16(handle, out localValue);
            return localValue;
        }

        private void set(short value)
        {
            VelraRiaSecureVariableSet16(handle, value);
        }

        static public implicit operator short(SecureInt16 _Right)
        {
            return _Right.get();
        }
        /// <summary>
        /// Reinterprets the stored bits as unsigned: a stored -1 converts to 65535.
        /// </summary>
        static public implicit operator ushort(SecureInt16 _Right)
        {
            return (ushort)_Right.get();
        }
    }

    /// <summary>
    /// 보호 32비트 정수 데이터
    /// </summary>
    public sealed class SecureInt32 : Variable, System.IComparable<int>, System.IEquatable<int>, System.IComparable<uint>, System.IEquatable<uint>, System.IComparable
    {
        /// <summary>
        /// Starts at 0 from the freshly keyed slot.
        /// </summary>
        public SecureInt32()
            : base()
        {
        }

        public SecureInt32(SecureInt32 arg)
            : this()
        {
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        public SecureInt32(int arg)
            : this()
        {
            set(arg);
        }

        /// <summary>
        /// A uint is stored as its bit pattern read as an int, for example 3000000000 becomes
        /// -1294967296.
        /// </summary>
        public SecureInt32(uint arg)
            : this()
        {
            set((int)arg);
        }

        public int CompareTo(int value)
        {
            int cur = get();

            if (cur == value)
                return 0;

            return value < cur ? 1 : -1;
        }

        /// <summary>
        /// Both sides are compared as signed ints, so uint values above int.MaxValue order as
        /// negatives.
        /// </summary>
        public int CompareTo(uint value)
        {
            int cur = get();

            if (cur == (int)value)
                return 0;

            return (int)value < cur ? 1 : -1;
        }

        /// <summary>
        /// Type checks run in the order int, uint, SecureInt32; a boxed long or short does not
        /// unbox to these and throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is int)
                return CompareTo((int)obj);

            if (obj is uint)
                return CompareTo((uint)obj);

            if (obj is SecureInt32)
            {
                var value = (SecureInt32)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a int32.");
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is int)
            {
                var value = (int)obj;
                return get() == value;
            }
            else if (obj is uint)
            {
                var value = (int)(uint)obj;
                return get() == value;
            }
            else if (obj is SecureInt32)
            {
                var value = (SecureInt32)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(int obj)
        {
            return get() == obj;
        }

        public bool Equals(uint obj)
        {
            return get() == (int)obj;
        }

        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// The value is sign-extended into the long slot and the low 32 bits are taken back on
        /// read.
        /// </summary>
        private int get()
        {
            int localValue;
            VelraRiaSecureVariableGet32(handle, out localValue);
            return localValue;
        }

        private void set(int value)
        {
            VelraRiaSecureVariableSet32(handle, value);
        }

        static public implicit operator int(SecureInt32 _Right)
        {
            return _Right.get();
        }

        /// <summary>
        /// Gives the unsigned reading of the stored bits: -1294967296 converts back to 3000000000.
        /// </summary>
        static public implicit operator uint(SecureInt32 _Right)
        {
            return (uint)_Right.get();
        }
    }

    /// <summary>
    /// 보호 64비트 정수 데이터
    /// </summary>
    public sealed class SecureInt64 : Variable, System.IComparable<long>, System.IEquatable<long>, System.IComparable<ulong>, System.IEquatable<ulong>, System.IComparable
    {
        /// <summary>
        /// Starts at 0 from the freshly keyed slot.
        /// </summary>
        public SecureInt64()
            : base()
        {

        }

        public SecureInt64(SecureInt64 arg)
            : this()
        {
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        public SecureInt64(long arg)
            : this()
        {
            set(arg);
        }

        /// <summary>
        /// A ulong above long.MaxValue is stored as a negative long with the same 64 bits;
        /// ulong.MaxValue becomes -1.
        /// </summary>
        public SecureInt64(ulong arg)
            : this()
        {
            set((long)arg);
        }

        public int CompareTo(long value)
        {
            long cur = get();

            if (cur == value)
                return 0;

            return value < cur ? 1 : -1;
        }

        /// <summary>
        /// Compares as signed longs, so ulong values above long.MaxValue order below zero.
        /// </summary>
        public int CompareTo(ulong value)
        {
            long cur = get();

            if (cur == (long)value)
                return 0;

            return (long)value < cur ? 1 : -1;
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is long)
                return CompareTo((long)obj);

            if (obj is ulong)
                return CompareTo((ulong)obj);

            if (obj is SecureInt64)
            {
                var value = (SecureInt64)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a int64.");
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is long)
            {
                var value = (long)obj;
                return get() == value;
            }
            else if (obj is ulong)
            {
                var value = (long)(ulong)obj;
                return get() == value;
            }
            else if (obj is SecureInt64)
            {
                var value = (SecureInt64)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(long obj)
        {
            return get() == obj;
        }

        public bool Equals(ulong obj)
        {
            return get() == (long)obj;
        }

        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// A long fills the whole slot, so no truncation or sign extension is involved.
        /// </summary>
        private long get()
        {
            long localValue;
            VelraRiaSecureVariableGet64(handle, out localValue);
            return localValue;
        }

        private void set(long value)
        {
            VelraRiaSecureVariableSet64(handle, value);
        }

        static public implicit operator long(SecureInt64 _Right)
        {
            return _Right.get();
        }
        /// <summary>
        /// Reinterprets the 64 bits as unsigned: a stored -1 converts to ulong.MaxValue.
        /// </summary>
        static public implicit operator ulong(SecureInt64 _Right)
        {
            return (ulong)_Right.get();
        }
    }

    /// <summary>
    /// 보호 8비트 정수 데이터
    /// </summary>
    public sealed class SecureInt8 : Variable , System.IComparable<char>, System.IEquatable<char>, System.IComparable<byte>, System.IEquatable<byte>, System.IComparable<sbyte>, System.IEquatable<sbyte>, System.IComparable
    {
        /// <summary>
        /// Starts at '\0' from the freshly keyed slot.
        /// </summary>
        public SecureInt8()
            : base()
        {
            
        }

        public SecureInt8(SecureInt8 arg)
            : this()
        {
            if (arg == null)
            {
                return;
            }

            set(arg.get());
        }

        /// <summary>
        /// The char is stored with all 16 of its bits, even though the slot helper is the 8-bit
        /// one.
        /// </summary>
        public SecureInt8(char arg)
            : this()
        {
            set(arg);
        }

        public SecureInt8(byte arg)
            : this()
        {
            set((char)arg);
        }

        public SecureInt8(sbyte arg)
            : this()
        {
            set((char)arg);
        }

        public int CompareTo(char value)
        {
            char cur = get();

            if (cur == value)
                return 0;

            return value < cur ? 1 : -1;
        }

        public int CompareTo(byte value)
        {
            char cur = get();

            if (cur == (char)value)
                return 0;

            return value < cur ? 1 : -1;
        }

        public int CompareTo(sbyte value)
        {
            char cur = get();

            if (cur == (ushort)value)
                return 0;

            return (ushort)value < cur ? 1 : -1;
        }

        /// <summary>
        /// Checks char, byte, sbyte, then SecureInt8 in that order; null yields 1 and any other
        /// type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is char)
                return CompareTo((char)obj);

            if (obj is byte)
                return CompareTo((byte)obj);

            if (obj is sbyte)
                return CompareTo((sbyte)obj);

            if (obj is SecureInt8)
            {
                var value = (SecureInt8)obj;
                return CompareTo(value.get());
            }
            else
                throw new System.ArgumentException("Object is not a int8.");
        }

        /// <summary>
        /// Each accepted numeric type is first turned into a char the same way the matching
        /// constructor stores it, so the same number matches in both places.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is char)
            {
                var value = (char)obj;
                return get() == value;
            }
            else if (obj is byte)
            {
                var value = (char)(byte)obj;
                return get() == value;
            }
            else if (obj is sbyte)
            {
                var value = (char)(sbyte)obj;
                return get() == value;
            }
            else if (obj is SecureInt8)
            {
                var value = (SecureInt8)obj;
                return get() == value.get();
            }

            return false;
        }

        public bool Equals(char obj)
        {
            return get() == obj;
        }

        public bool Equals(byte obj)
        {
            return get() == (char)obj;
        }

        public bool Equals(sbyte obj)
        {
            return get() == (char)obj;
        }

        public override int GetHashCode()
        {
            return get().GetHashCode();
        }

        public string ToString(System.IFormatProvider provider)
        {
            return ToString();
        }

        public override string ToString()
        {
            return get().ToString();
        }

        /// <summary>
        /// Reads the slot through the 8-bit helper, which keeps the low 16 bits as a char.
        /// </summary>
        private char get()
        {
            char localValue;
            VelraRiaSecureVariableGet8(handle, out localValue);
            return localValue;
        }

        private void set(char value)
        {
            VelraRiaSecureVariableSet8(handle, value);
        }

        static public implicit operator char(SecureInt8 _Right)
        {
            return _Right.get();
        }
        static public implicit operator byte(SecureInt8 _Right)
        {
            return (byte)_Right.get();
        }
        static public implicit operator sbyte(SecureInt8 _Right)
        {
            return (sbyte)_Right.get();
        }
    }

    /// <summary>
    /// 보호 데이터의 기반: 핸들마다 값을 무작위 키로 가려서 보관한다
    /// </summary>
    public class Variable
    {
        // 핸들별 { 키, 가려진 값 }
        private static readonly System.Collections.Generic.Dictionary<System.IntPtr, long[]> slots = new System.Collections.Generic.Dictionary<System.IntPtr, long[]>();
        /// <summary>
        /// One generator is shared by every slot; it is used only inside the lock on slots, since
        /// System.Random is not safe for concurrent use.
        /// </summary>
        private static readonly System.Random random = new System.Random();
        /// <summary>
        /// Handle counter, incremented only under the lock; handles start at 1 and are not handed
        /// out again by this counter.
        /// </summary>
        private static int lastHandle;

        /// <summary>
        /// Key into the static slot table; every read and write of this object's value goes through
        /// it.
        /// </summary>
        protected readonly System.IntPtr handle;

        /// <summary>
        /// Allocates a handle and a slot of {key, key}, whose XOR is 0, so every subclass starts at
        /// its zero value before set runs.
        /// </summary>
        protected Variable()
        {
            lock (slots)
            {
                handle = new System.IntPtr(++lastHandle);
                long key = random.NextInt64();
                slots.Add(handle, new long[] { key, key });
            }
        }

        /// <summary>
        /// Runs on the finalizer thread and drops this object's slot from the table, taking the
        /// same lock as the other accesses.
        /// </summary>
        ~Variable()
        {
            lock (slots)
            {
                slots.Remove(handle);
            }
        }

        /// <summary>
        /// Recovers the value as key XOR masked value; an unregistered handle throws
        /// KeyNotFoundException.
        /// </summary>
        private static long load(System.IntPtr handle)
        {
            lock (slots)
            {
                long[] slot = slots[handle];
                return slot[0] ^ slot[1];
            }
        }

        /// <summary>
        /// Draws a new key on every write and masks the value with it: for value 5 and key K the
        /// slot becomes {K, K^5}, and load returns K^(K^5) = 5.
        /// </summary>
        private static void store(System.IntPtr handle, long value)
        {
            lock (slots)
            {
                long[] slot = slots[handle];
                slot[0] = random.NextInt64();
                slot[1] = slot[0] ^ value;
            }
        }

        /// <summary>
        /// The char widens to long with zeros on store, and the cast here keeps the low 16 bits on
        /// load.
        /// </summary>
        protected static void VelraRiaSecureVariableGet8(System.IntPtr handle, out char value)
        {
            value = (char)load(handle);
        }

        protected static void VelraRiaSecureVariableSet8(System.IntPtr handle, char value)
        {
            store(handle, value);
        }

        /// <summary>
        /// A short is sign-extended on store, so the long holds -1 for -1, and the cast here gives
        /// back -1.
        /// </summary>
        protected static void VelraRiaSecureVariableGet16(System.IntPtr handle, out short value)
        {
            value = (short)load(handle);
        }

        protected static void VelraRiaSecureVariableSet16(System.IntPtr handle, short value)
        {
            store(handle, value);
        }

        /// <summary>
        /// The int is sign-extended into the long, and the cast back keeps its low 32 bits.
        /// </summary>
        protected static void VelraRiaSecureVariableGet32(System.IntPtr handle, out int value)
        {
            value = (int)load(handle);
        }

        protected static void VelraRiaSecureVariableSet32(System.IntPtr handle, int value)
        {
            store(handle, value);
        }

        protected static void VelraRiaSecureVariableGet64(System.IntPtr handle, out long value)
        {
            value = load(handle);
        }

        protected static void VelraRiaSecureVariableSet64(System.IntPtr handle, long value)
        {
            store(handle, value);
        }

        /// <summary>
        /// The float's 32-bit pattern is kept in the low half of the slot and reinterpreted here;
        /// for example, 1.0f travels as 0x3F800000.
        /// </summary>
        protected static void VelraRiaSecureVariableGet32F(System.IntPtr handle, out float value)
        {
            value = System.BitConverter.Int32BitsToSingle((int)load(handle));
        }

        /// <summary>
        /// Stores the float's bit pattern rather than a numeric conversion, so fractions,
        /// infinities and NaN patterns survive unchanged.
        /// </summary>
        protected static void VelraRiaSecureVariableSet32F(System.IntPtr handle, float value)
        {
            store(handle, System.BitConverter.SingleToInt32Bits(value));
        }

        protected static void VelraRiaSecureVariableGet64F(System.IntPtr handle, out double value)
        {
            value = System.BitConverter.Int64BitsToDouble(load(handle));
        }

        /// <summary>
        /// Stores the double's full 64-bit pattern, which load returns exactly.
        /// </summary>
        protected static void VelraRiaSecureVariableSet64F(System.IntPtr handle, double value)
        {
            store(handle, System.BitConverter.DoubleToInt64Bits(value));
        }
    }
}
