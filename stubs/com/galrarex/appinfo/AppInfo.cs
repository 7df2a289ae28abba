// Stand-in for the SDK's Java AppInfo: the device's and the app's information.
using System.Collections.Generic;
using System.Linq;

namespace com.galrarex.appinfo
{
    public class AppInfo
    {
        private static readonly AppInfo instance = new AppInfo();

        // what the device and the app's configuration give (the example or a test hands them in), and what the setters keep
        public readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();

        public static AppInfo getInstance()
        {
            return instance;
        }

        // the stand-in's version
        public static string version()
        {
            return "1.0.0";
        }

        private string get(string key)
        {
            string value;
            values.TryGetValue(key, out value);
            return value;
        }

        private bool set(string key, string value)
        {
            values[key] = value;
            return true;
        }

        public string getVersion()
        {
            return get("version");
        }

        public bool setVersion(int major, int minor, int revision)
        {
            return set("version", major + "." + minor + "." + revision);
        }

        public string getPlatform()
        {
            return get("platform");
        }

        public bool setPlatform(string platform)
        {
            return set("platform", platform);
        }

        public string getPushToken()
        {
            return get("pushToken");
        }

        public bool setPushToken(string pushToken)
        {
            return set("pushToken", pushToken);
        }

        public string getSocialId(string sns)
        {
            return get("socialId." + sns);
        }

        public bool setSocialId(string sns, string value)
        {
            return set("socialId." + sns, value);
        }

        public string getSocialAccessToken(string sns)
        {
            return get("socialAccessToken." + sns);
        }

        public bool setSocialAccessToken(string sns, string value)
        {
            return set("socialAccessToken." + sns, value);
        }

        public string getSocialRefreshToken(string sns)
        {
            return get("socialRefreshToken." + sns);
        }

        public bool setSocialRefreshToken(string sns, string value)
        {
            return set("socialRefreshToken." + sns, value);
        }

        public string getDeviceId()
        {
            return get("deviceId");
        }

        public string getMobileCountryCode()
        {
            return get("mobileCountryCode");
        }

        public string getAppId()
        {
            return get("appId");
        }

        public string getAppKey()
        {
            return get("appKey");
        }

        public string getGameId()
        {
            return get("gameId");
        }

        public string getGameIndex()
        {
            return get("gameIndex");
        }

        public string getUpdateUrl()
        {
            return get("updateUrl");
        }

        public string getDeviceModel()
        {
            return get("deviceModel");
        }

        public string getUdid()
        {
            return get("udid");
        }

        public string getOsVersion()
        {
            return get("osVersion");
        }

        public string getCountry()
        {
            return get("country");
        }

        public string getLanguage()
        {
            return get("language");
        }

        public string getMacAddress()
        {
            return get("macAddress");
        }

        public string getMdn()
        {
            return get("mdn");
        }

        public string getAndroidId()
        {
            return get("androidId");
        }

        public string getModuleVersion(string moduleName)
        {
            return get("moduleVersion." + moduleName);
        }

        public string getSocialVersion(string sns)
        {
            return get("socialVersion." + sns);
        }

        public string getSocialAppId(string sns)
        {
            return get("socialAppId." + sns);
        }

        public string getSocialAppSecret(string sns)
        {
            return get("socialAppSecret." + sns);
        }

        public string getSocialRedirectURI(string sns)
        {
            return get("socialRedirectURI." + sns);
        }

        public string getAdId(string provider)
        {
            return get("adId." + provider);
        }

        /// <summary>
        /// Java's toString overrides Object's, so concatenation and printing use it; this method
        /// does not override C#'s ToString, so only a direct call to toString gives this text.
        /// </summary>
        public string toString()
        {
            return "AppInfo{" + string.Join(", ", values.Select(value => value.Key + "=" + value.Value)) + "}";
        }
    }
}
