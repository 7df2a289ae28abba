// Stand-in for the SDK's Java core: its gson, the argument, error and Api objects that it hands the plug-in.
using System.Collections.Generic;
using com.google.gson;
using Api = global::VelraRia.Api;

namespace com.galrarex.module
{
    public class VelraRia
    {
        public static Gson gson = new Gson();
    }

    public class VelraRiaArgument : Dictionary<string, object>
    {
        public void putData(string key, object value)
        {
            this[key] = value;
        }
    }

    public class VelraRiaError
    {
        public const int NOT_INITIALIZED = 1;
        public const int NOT_PAID = 2;
        public static readonly VelraRiaError NONE = new VelraRiaError(0, "");

        private readonly int code;
        private readonly string message;

        public VelraRiaError(int code, string message)
        {
            this.code = code;
            this.message = message;
        }

        public int getCodeToInteger()
        {
            return code;
        }

        public string getMessage()
        {
            return message;
        }
    }

    public class VelraRiaApi
    {
        private readonly Api api;

        public VelraRiaApi(Api api)
        {
            this.api = api;
        }

        public int ordinal()
        {
            return (int)api;
        }
    }
}
