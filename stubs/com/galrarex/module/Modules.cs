// Stand-in for the SDK's Java modules (sign-in, billing, push, promotion, engagement, tracking, social): each call that the plug-in makes.
using UnityEngine;
using Api = global::VelraRia.Api;

namespace com.galrarex.module
{
    public class VelraRiaSocial : VelraRiaModule
    {
        public static VelraRiaError Initialize(VelraRiaArgument arg)
        {
            return Initialize(arg, null);
        }
        public static VelraRiaError Initialize(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            initialized = true;
            return answer(Api.Social_Initialize, arg, handler);
        }
        public static VelraRiaError Show(VelraRiaArgument arg)
        {
            return Show(arg, null);
        }
        public static VelraRiaError Show(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Social_Show, arg, handler);
        }
        public static VelraRiaError Info(VelraRiaArgument arg)
        {
            return Info(arg, null);
        }
        public static VelraRiaError Info(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Social_Info, arg, handler);
        }
        public static void SetCommonResultDelegate(AndroidJavaProxy resultDelegate)
        {
            commonResultDelegate = resultDelegate;
        }
    }

    public class VelraRiaSns : VelraRiaModule
    {
        public static VelraRiaError Session(VelraRiaArgument arg)
        {
            return Session(arg, null);
        }
        public static VelraRiaError Session(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Session, arg, handler);
        }
        public static VelraRiaError Login(VelraRiaArgument arg)
        {
            return Login(arg, null);
        }
        public static VelraRiaError Login(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            if (initialized)
            {
                session = arg;
            }
            return answer(Api.Sns_Login, arg, handler);
        }
        public static VelraRiaError Logout(VelraRiaArgument arg)
        {
            return Logout(arg, null);
        }
        public static VelraRiaError Logout(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            if (initialized)
            {
                session = null;
                pgs = false;
            }
            return answer(Api.Sns_Logout, arg, handler);
        }
        public static VelraRiaError Unregister(VelraRiaArgument arg)
        {
            return Unregister(arg, null);
        }
        public static VelraRiaError Unregister(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Unregister, arg, handler);
        }
        public static VelraRiaError User(VelraRiaArgument arg)
        {
            return User(arg, null);
        }
        public static VelraRiaError User(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_User, arg, handler);
        }
        public static VelraRiaError Friends(VelraRiaArgument arg)
        {
            return Friends(arg, null);
        }
        public static VelraRiaError Friends(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Friends, arg, handler);
        }
        public static VelraRiaError Message(VelraRiaArgument arg)
        {
            return Message(arg, null);
        }
        public static VelraRiaError Message(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Message, arg, handler);
        }
        public static VelraRiaError Post(VelraRiaArgument arg)
        {
            return Post(arg, null);
        }
        public static VelraRiaError Post(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Post, arg, handler);
        }
        public static VelraRiaError Show(VelraRiaArgument arg)
        {
            return Show(arg, null);
        }
        public static VelraRiaError Show(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Show, arg, handler);
        }
        public static VelraRiaError PGSLoginProc(VelraRiaArgument arg)
        {
            return PGSLoginProc(arg, null);
        }
        public static VelraRiaError PGSLoginProc(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            if (initialized)
            {
                pgs = true;
            }
            return answer(Api.Sns_PGSLoginProc, arg, handler);
        }
        public static VelraRiaError Connect(VelraRiaArgument arg)
        {
            return Connect(arg, null);
        }
        public static VelraRiaError Connect(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Sns_Connect, arg, handler);
        }
        public static VelraRiaError SetGuestUserInfo(VelraRiaArgument arg)
        {
            return SetGuestUserInfo(arg, null);
        }
        public static VelraRiaError SetGuestUserInfo(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(null, arg, handler);
        }
        public static VelraRiaError SaveData(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            if (initialized)
            {
                savedData = arg;
            }
            return answer(null, arg, handler);
        }

        public static VelraRiaError LoadData(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return reply(null, handler, savedData, VelraRiaError.NONE);
        }

        public static string GetLoginType()
        {
            object loginType;
            return session != null && session.TryGetValue("loginType", out loginType) ? (string)loginType : "";
        }

        public static int GetIsPGS()
        {
            return pgs ? 1 : 0;
        }
    }

    public class VelraRiaInapp : VelraRiaModule
    {
        public static VelraRiaError Prepare(VelraRiaArgument arg)
        {
            return Prepare(arg, null);
        }
        public static VelraRiaError Prepare(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Inapp_Prepare, arg, handler);
        }
        public static VelraRiaError Restore(VelraRiaArgument arg)
        {
            return Restore(arg, null);
        }
        public static VelraRiaError Restore(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Inapp_Restore, arg, handler);
        }
        public static VelraRiaError Purchase(VelraRiaArgument arg)
        {
            return Purchase(arg, null);
        }
        public static VelraRiaError Purchase(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return purchase(Api.Inapp_Purchase, arg, handler);
        }
        public static VelraRiaError Finish(VelraRiaArgument arg)
        {
            return Finish(arg, null);
        }
        public static VelraRiaError Finish(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Inapp_Finish, arg, handler);
        }
        public static VelraRiaError RequestBalance(VelraRiaArgument arg)
        {
            return RequestBalance(arg, null);
        }
        public static VelraRiaError RequestBalance(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Inapp_RequestBalance, arg, handler);
        }
    }

    public class VelraRiaPush : VelraRiaModule
    {
        public static VelraRiaError Register(VelraRiaArgument arg)
        {
            return Register(arg, null);
        }
        public static VelraRiaError Register(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Push_Register, arg, handler);
        }
        public static VelraRiaError Unregister(VelraRiaArgument arg)
        {
            return Unregister(arg, null);
        }
        public static VelraRiaError Unregister(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Push_Unregister, arg, handler);
        }
        public static VelraRiaError Description(VelraRiaArgument arg)
        {
            return Description(arg, null);
        }
        public static VelraRiaError Description(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Push_Description, arg, handler);
        }
    }

    public class VelraRiaPromotion : VelraRiaModule
    {
        public static VelraRiaError Show(VelraRiaArgument arg)
        {
            return Show(arg, null);
        }
        public static VelraRiaError Show(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Promotion_Show, arg, handler);
        }
        public static VelraRiaError Info(VelraRiaArgument arg)
        {
            return Info(arg, null);
        }
        public static VelraRiaError Info(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Promotion_Info, arg, handler);
        }
        public static VelraRiaError Acquisition(VelraRiaArgument arg)
        {
            return Acquisition(arg, null);
        }
        public static VelraRiaError Acquisition(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Promotion_Acquisition, arg, handler);
        }
        // the stand-in shows no offerwall
        public static int GetOfferwallState()
        {
            return 0;
        }
    }

    public class VelraRiaEngagement : VelraRiaModule
    {
        public static VelraRiaError ProcessScheme(VelraRiaArgument arg)
        {
            return ProcessScheme(arg, null);
        }
        public static VelraRiaError ProcessScheme(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Engagement_ProcessScheme, arg, handler);
        }
        public static VelraRiaError GetEvents(VelraRiaArgument arg)
        {
            return GetEvents(arg, null);
        }
        public static VelraRiaError GetEvents(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Engagement_GetEvents, arg, handler);
        }
        public static VelraRiaError ConsumeCoupon(VelraRiaArgument arg)
        {
            return ConsumeCoupon(arg, null);
        }
        public static VelraRiaError ConsumeCoupon(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Engagement_ConsumeCoupon, arg, handler);
        }
    }

    public class VelraRiaTracker : VelraRiaModule
    {
        public static VelraRiaError SendEvent(VelraRiaArgument arg)
        {
            return SendEvent(arg, null);
        }
        public static VelraRiaError SendEvent(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Tracking_SendEvent, arg, handler);
        }
        public static VelraRiaError SetEnable(VelraRiaArgument arg)
        {
            return SetEnable(arg, null);
        }
        public static VelraRiaError SetEnable(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.Tracking_SetEnable, arg, handler);
        }
    }

    public class VelraRiaHiveIAP : VelraRiaModule
    {
        public static VelraRiaError Purchase(VelraRiaArgument arg)
        {
            return Purchase(arg, null);
        }
        public static VelraRiaError Purchase(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return purchase(Api.HiveIAP_Purchase, arg, handler);
        }
        public static VelraRiaError Restore(VelraRiaArgument arg)
        {
            return Restore(arg, null);
        }
        public static VelraRiaError Restore(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.HiveIAP_Restore, arg, handler);
        }
        public static VelraRiaError Info(VelraRiaArgument arg)
        {
            return Info(arg, null);
        }
        public static VelraRiaError Info(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.HiveIAP_Info, arg, handler);
        }
        public static VelraRiaError Show(VelraRiaArgument arg)
        {
            return Show(arg, null);
        }
        public static VelraRiaError Show(VelraRiaArgument arg, AndroidJavaProxy handler)
        {
            return answer(Api.HiveIAP_Show, arg, handler);
        }
    }
}
