using UnityEngine;
using System.Collections.Generic;
using VelraRia;

namespace VelraRia
{
    public static class VelraRiaTrackerSettingUtil
    {
        public static string trackerSettingsAssetName = "DRATADEXTrackerSettings"; // 트래킹 정보가 저장된 파일이름
        public static string trackerSettingsPath = "HiveSDK/Resources"; // 트래킹 정보가 저장된 상대경로
        public static string trackerSettingsAssetExtension = ".asset"; // 트래킹 정보가 저장된 파일의 확장명

        /// <summary>
        /// 설정이 있으면, 전달할 Hash 데이터로 구성한다.
        /// </summary>
        public static void ApplyVelraRiaTrackingSetting(Parameter arg)
        {
            var settingArg = GetVelraRiaSetting();
            if (!arg.ContainsKey("Tracking") && settingArg != null)
            {
                arg.Add("Tracking", settingArg);
            }
        }

        private static Dictionary<string, object> GetVelraRiaSetting()
        {
            Dictionary<string, object> ret = null;

            bool isDebug = VelraRiaTrackerSetting.IsDebugMode;
            VelraRiaTrackerSetting.Settings setting = null;

#if UNITY_IOS
            setting = VelraRiaTrackerSetting.IOSSetting;
#else
            setting = VelraRiaTrackerSetting.AndroidSetting;
#endif
            if (!isEmptySetting(setting))
            {
                ret = new Dictionary<string, object>();

                ret.Add("debugMode", isDebug);

                VelraRiaTrackerSetting.Modules module;
                string[] moduleNames = { "MAT", "Adjust", "Partytrack" };
                for (int i = 0; i < (int)VelraRiaTrackerSetting.Modules.Max; i++)
                {
                    module = (VelraRiaTrackerSetting.Modules)i;
                    if (!isModuleSettingEmpty(module, setting))
                    {
                        ret.Add(moduleNames[i], makeSettingArg(module, setting));
                    }
                }
            }
            return ret;
        }

        private static Dictionary<string, object> makeSettingArg(VelraRiaTrackerSetting.Modules module, VelraRiaTrackerSetting.Settings setting)
        {
            Dictionary<string, object> ret = new Dictionary<string, object>();
            switch(module)
            {
                case VelraRiaTrackerSetting.Modules.Adjust:
                    ret.Add("appToken", setting.appToken);
                    break;
                case VelraRiaTrackerSetting.Modules.MAT:
                    ret.Add("advertiserID", setting.advertiserID);
                    ret.Add("conversionKey", setting.conversionKey);
                    break;
                case VelraRiaTrackerSetting.Modules.Partytrack:
                    ret.Add("appID", setting.appID);
                    ret.Add("appKey", setting.appKey);
                    ret.Add("optimizeFacebookAd", setting.optimizeFacebookAd);
                    break;
            }

            Dictionary<string, object> values = setting.GetMatchingTable(module);
            if(values.Count > 0)
            {
                ret.Add("Matching", values);
            }

            return ret;
        }

        private static bool isEmptySetting(VelraRiaTrackerSetting.Settings setting)
        {
            bool ret = true;
            if (setting != null)
            {
                if (!isAllModuleSettingEmpty(setting))
                {
                    ret = false;
                }
            }
            return ret;
        }

        private static bool isAllModuleSettingEmpty(VelraRiaTrackerSetting.Settings setting)
        {
            return isModuleSettingEmpty(VelraRiaTrackerSetting.Modules.Adjust, setting) &&
                isModuleSettingEmpty(VelraRiaTrackerSetting.Modules.MAT, setting) &&
                isModuleSettingEmpty(VelraRiaTrackerSetting.Modules.Partytrack, setting);
        }

        private static bool isModuleSettingEmpty(VelraRiaTrackerSetting.Modules module, VelraRiaTrackerSetting.Settings setting)
        {
            bool ret = false;

            switch (module)
            {
                case VelraRiaTrackerSetting.Modules.MAT:
                    ret = (setting.advertiserID.Length == 0) || (setting.conversionKey.Length == 0);
                    break;
                case VelraRiaTrackerSetting.Modules.Adjust:
                    ret = setting.appToken.Length == 0;
                    break;
                case VelraRiaTrackerSetting.Modules.Partytrack:
                    ret = (setting.appKey.Length == 0) || (setting.appID == 0);
                    break;
            }

            return ret;
        }
    }
}
