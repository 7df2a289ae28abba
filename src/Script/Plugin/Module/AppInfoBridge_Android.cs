/*
 * Wraps a Java singleton obtained through Unity's Android bridge and exposes its app, device,
 * social-account and ad settings as plain C# getters and setters. The constructor fetches the
 * instance once through a static getInstance call and stores it in _appInfo. Every other method
 * goes through that stored object by Java method name, so the object must be constructed before
 * any getter runs, and each call crosses into Java synchronously. Setters that the Java side
 * answers with a bool discard that value, so callers get no success signal.
 */
using UnityEngine;

using MiniJSON;

public class AppInfoBridge : Constants
{

    #region -common-

    /// <summary>
    /// Holds the Java singleton for the lifetime of this wrapper; every member calls through it, so
    /// it is only usable once the constructor has run.
    /// </summary>
    private AndroidJavaObject _appInfo;

    /// <summary>
    /// Resolves the Java class by its fully qualified name and asks its static getInstance for the
    /// shared object, so every AppInfoBridge instance talks to the same Java instance.
    /// </summary>
    public AppInfoBridge()
    {
        AndroidJavaClass _cls = new AndroidJavaClass("com.galrarex.appinfo.AppInfo");
        _appInfo = _cls.CallStatic<AndroidJavaObject>("getInstance");
    }

    public string version()
    {
        // Unlike its neighbours, this invokes a static Java method, resolved on the class of the
        // stored object, rather than an instance method.
        return _appInfo.CallStatic<string>("version");
    }

    public string getVersion()
    {
        return _appInfo.Call<string>("getVersion");
    }

    public void setVersion(int major, int minor, int revision)
    {
        // Call<bool> is used because the Java setter returns a bool and the return type shapes the
        // JNI signature, but the value is then discarded.
        _appInfo.Call<bool>("setVersion", major, minor, revision);
    }

    public string getDeviceId()
    {
        return _appInfo.Call<string>("getDeviceId");
    }

    public string getMobileCountryCode()
    {
        return _appInfo.Call<string>("getMobileCountryCode");
    }
    
    public string getAppId()
    {
        return _appInfo.Call<string>("getAppId");
    }

    public string getAppKey()
    {
        return _appInfo.Call<string>("getAppKey");
    }

    public string getGameId()
    {
        return _appInfo.Call<string>("getGameId");
    }

    public string getPlatform()
    {
        return _appInfo.Call<string>("getPlatform");
    }

    public void setPlatform(string platform)
    {
        // The void form of Call is used here, so the Java setPlatform is looked up with a void
        // return, unlike the bool-returning setters.
        _appInfo.Call("setPlatform", platform);
    }

    public string getGameIndex()
    {
        return _appInfo.Call<string>("getGameIndex");
    }

    public string getPushToken()
    {
        return _appInfo.Call<string>("getPushToken");
    }

    public void setPushToken(string pushToken)
    {
        _appInfo.Call("setPushToken", pushToken);
    }

    public string getUpdateUrl()
    {
        return _appInfo.Call<string>("getUpdateUrl");
    }

    public string getModuleVersion(string moduleName)
    {
        return _appInfo.Call<string>("getModuleVersion", moduleName);
    }

    public string getDeviceModel()
    {
        return _appInfo.Call<string>("getDeviceModel");
    }

    public string getUdid()
    {
        return _appInfo.Call<string>("getUdid");
    }

    public string getOsVersion()
    {
        return _appInfo.Call<string>("getOsVersion");
    }
    
    public string getCountry()
    {
        return _appInfo.Call<string>("getCountry");
    }
    
    public string getLanguage()
    {
        return _appInfo.Call<string>("getLanguage");
    }

    public string getMacAddress()
    {
        return _appInfo.Call<string>("getMacAddress");
    }

    public string getMdn()
    {
        return _appInfo.Call<string>("getMdn");
    }

    public string getAndroidId()
    {
        return _appInfo.Call<string>("getAndroidId");
    }

    /// <summary>
    /// Each social getter and setter passes its sns argument to Java unchanged as the lookup key,
    /// so the spelling and case must match what the Java side stores.
    /// </summary>
    public string getSocialVersion(string sns)
    {
        return _appInfo.Call<string>("getSocialVersion", sns);
    }

    public string getSocialAppId(string sns)
    {
        return _appInfo.Call<string>("getSocialAppId", sns);
    }

    public string getSocialAppSecret(string sns)
    {
        return _appInfo.Call<string>("getSocialAppSecret", sns);
    }

    public string getSocialRedirectURI(string sns)
    {
        return _appInfo.Call<string>("getSocialRedirectURI", sns);
    }

    public string getSocialId(string sns)
    {
        return _appInfo.Call<string>("getSocialId", sns);
    }

    public void setSocialId(string sns, string sid)
    {
        // As with setVersion, the bool reply is requested only to match the Java signature and is
        // not returned.
        _appInfo.Call<bool>("setSocialId", sns, sid);
    }

    public string getSocialAccessToken(string sns)
    {
        return _appInfo.Call<string>("getSocialAccessToken", sns);
    }

    public void setSocialAccessToken(string sns, string accessToken)
    {
        _appInfo.Call<bool>("setSocialAccessToken", sns, accessToken);
    }

    public string getSocialRefreshToken(string sns)
    {
        return _appInfo.Call<string>("getSocialRefreshToken", sns);
    }

    public void setSocialRefreshToken(string sns, string refreshToken)
    {
        _appInfo.Call<bool>("setSocialRefreshToken", sns, refreshToken);
    }

    public string getAdId(string provider)
    {
        return _appInfo.Call<string>("getAdId", provider);
    }

    public string getDescription()
    {
        // Returns the Java object's toString output instead of calling a dedicated Java method.
        return _appInfo.Call<string>("toString");
    }
    #endregion
}
