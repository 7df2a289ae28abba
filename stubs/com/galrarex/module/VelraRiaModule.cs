// Stand-in for the SDK's module services: the state they share and how a call answers.
using UnityEngine;
using Api = global::VelraRia.Api;

namespace com.galrarex.module
{
    public class VelraRiaModule
    {
        protected static bool initialized;
        protected static AndroidJavaProxy commonResultDelegate;
        protected static VelraRiaArgument session;
        protected static bool pgs;
        protected static VelraRiaArgument savedData;

        // the stand-in store takes no payment; only a test's own call sets it to pay
        public static bool storePays;

        // puts the stand-in back to its start
        public static void reset()
        {
            initialized = false;
            session = null;
            pgs = false;
            savedData = null;
            storePays = false;
        }

        // answers with the call's own argument
        protected static VelraRiaError answer(Api? api, VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return reply(api, handler, arg, VelraRiaError.NONE);
        }

        protected static VelraRiaError purchase(Api api, VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            if (storePays)
            {
                return answer(api, arg, handler);
            }
            return reply(api, handler, null, new VelraRiaError(VelraRiaError.NOT_PAID, "the store took no payment"));
        }

        // before Initialize: an error and no answer; after it, an answer at once,
        // to the call's handler when it has one, else to the common result delegate
        protected static VelraRiaError reply(Api? api, AndroidJavaProxy handler, VelraRiaArgument result, VelraRiaError error)
        {
            if (!initialized)
            {
                return new VelraRiaError(VelraRiaError.NOT_INITIALIZED, "VelraRia is not initialized");
            }
            if (handler != null)
            {
                handler.Invoke("onComplete", new object[] { result, error });
            }
            else if (api != null && commonResultDelegate != null)
            {
                commonResultDelegate.Invoke("VelraRiaResult", new object[] { new VelraRiaApi(api.Value), result, error });
            }
            return VelraRiaError.NONE;
        }
    }
}
