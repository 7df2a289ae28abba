/*
 * Defines the identifiers for the SDK's operations and two callback signatures for reporting an
 * operation's outcome, one of which also carries the Api value naming the operation.
 */
using UnityEngine;

namespace VelraRia
{    public enum Api
    {
        /// <summary>
        /// Only this member has an explicit value, and each later one is one more than the
        /// previous, so inserting a member mid-list renumbers every member after it.
        /// </summary>
        Social_Initialize = 0,
        Social_Show,

        Sns_Session,
        Sns_Login,
        Sns_Logout,
        Sns_Unregister,
        Sns_User,
        Sns_Friends,
        Sns_Message,
        Sns_Post,
        Sns_Show,

        Inapp_Prepare,
        Inapp_Restore,
        Inapp_Purchase,
        Inapp_Finish,
        Inapp_Description,

        Push_Register,
        Push_Unregister,
        Push_Description,

        Promotion_Show,
        Inapp_Updated,

        Sns_PGSLoginProc,

        Inapp_RequestBalance,

        Tracking_SendEvent,
        Tracking_SetEnable,

        Promotion_Info,

        Sns_Connect,

        Interwork_Start,
        Interwork_Delegate,

        Promotion_Acquisition,

        HiveIAP_Initialize,
        HiveIAP_Info,
        HiveIAP_Show,
        HiveIAP_Purchase,
        HiveIAP_Restore,

        Engagement_ProcessScheme,
        Engagement_GetEvents,
        Engagement_ConsumeCoupon,
        Engagement_Start,
        Engagement_End,

        Social_Info,
    }

    public delegate void CompletionHandler(Parameter arg, Error error);
    /// <summary>
    /// Unlike CompletionHandler, this receives the Api value, so one handler can tell apart results
    /// from several operations.
    /// </summary>
    public delegate void ResultDelegate(Api api, Parameter arg, Error error);
}
