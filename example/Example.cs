/*
 * Drives the plug-in outside Unity: it checks SecureInt32 arithmetic, copies tracker settings into
 * an init Parameter, sets and reads app info, then makes Android Social, Sns, Push and Inapp
 * calls, two of them with answer callbacks. Every answer, whether it reaches the common result
 * delegate or a per-call callback, goes through Print. Print counts answers, and Main then runs
 * frames until they have come.
 */
using System;
using com.galrarex.appinfo;
using MiniJSON;
using UnityEngine;
using VelraRia;
using VelraRia.Protection;

// Does Unity's part: calls the plug-in as a game script would, then runs frames until the answers have come
public class Example
{
    /// <summary>
    /// Print increments this for both common results and per-call callbacks, so the frame loop's
    /// target of 4 counts both kinds together.
    /// </summary>
    static int answers = 0;

    static void Print(string what, Parameter arg, Error error)
    {
        answers++;
        // A null error adds nothing after the JSON. Otherwise the enum's numeric code and the
        // message are appended.
        Console.WriteLine(what + ": " + Json.Serialize(arg) + (error == null ? "" : ", error " + (int)error.code + " " + error.message));
    }

    public static void Main()
    {
        SecureInt32 score = new SecureInt32(1200);
        score = new SecureInt32(score + 300);
        Console.WriteLine("score: " + (int)score);

        VelraRiaTrackerSetting.Settings tracking = new VelraRiaTrackerSetting.Settings();
        tracking.advertiserID = "adv-100";
        tracking.conversionKey = "conv-100";
        tracking.appToken = "";
        tracking.appKey = "";
        VelraRiaTrackerSetting.AndroidSetting = tracking;
        Parameter init = new Parameter { { "appId", "com.example.game" } };
        VelraRiaTrackerSettingUtil.ApplyVelraRiaTrackingSetting(init);
        Console.WriteLine("init parameter: " + Json.Serialize(init));

        AppInfo.getInstance().values["deviceId"] = "device-42";
        AppInfo.getInstance().values["socialAppId.Kakao"] = "kakao-app-1";
        AppInfoBridge appInfo = new AppInfoBridge();
        appInfo.setVersion(2, 1, 0);
        appInfo.setPlatform("android");
        appInfo.setPushToken("push-token-9");
        appInfo.setSocialId(Constants.kSocialKakao, "kakao-user-7");
        Console.WriteLine("app info: version " + appInfo.getVersion() + ", device " + appInfo.getDeviceId() + ", Kakao app " + appInfo.getSocialAppId(Constants.kSocialKakao) + ", Kakao id " + appInfo.getSocialId(Constants.kSocialKakao));
        Console.WriteLine("app info description: " + appInfo.getDescription());

        // One out variable is shared by every call below. Only the last call's value is left, and
        // nothing here reads it.
        Error error;
        Android.SetCommonResultDelegate((api, arg, resultError) => Print("common result " + api, arg, resultError));
        Console.WriteLine("Social.Initialize: " + Android.Social.Initialize(init, out error));
        Console.WriteLine("Sns.Login: " + Android.Sns.Login(new Parameter { { "loginType", Constants.kSocialKakao } }, out error, (arg, resultError) => Print("Sns.Login answer", arg, resultError)));
        Console.WriteLine("Push.Register: " + Android.Push.Register(new Parameter { { "token", appInfo.getPushToken() } }, out error));
        Console.WriteLine("Inapp.Purchase: " + Android.Inapp.Purchase(new Parameter { { "productId", "gem_100" } }, out error, (arg, resultError) => Print("Inapp.Purchase answer", arg, resultError)));
        Console.WriteLine("login type: " + Android.Sns.GetLoginType() + ", PGS: " + Android.Sns.GetIsPGS() + ", offerwall state: " + Android.Promotion.GetOfferwallState());

        // The loop stops at whichever comes first, 4 answers or 10 frames. For example, if only 3
        // answers ever arrive, all 10 frames run and Main returns.
        for (int frame = 1; answers < 4 && frame <= 10; frame++)
        {
            Console.WriteLine("frame " + frame);
            MonoBehaviour.RunFrame();
        }
    }
}
