/*
 * Holds per-platform tracking settings in one asset that is loaded from Unity Resources on first
 * use and shared through static properties. Each Settings object keeps module keys in plain
 * serialized fields, and two tables per module map event names to replacement names. Unity does
 * not serialize Dictionary, so the ISerializationCallbackReceiver hooks flatten both tables into
 * JSON strings before saving and rebuild them after loading. GetMatchingTable merges the default
 * and custom tables for one module, skipping empty replacements.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

namespace VelraRia
{
    /// <summary>
    /// 트래킹 설정을 저장하는 파일.
    /// 모듈 각각에 필요한 키 데이터를 저장하고,
    /// 키값에 매칭된 게임 이벤트를 Dictonary에 저장한다.
    /// </summary>
    [System.Serializable]
    public class VelraRiaTrackerSetting : ScriptableObject
    {
        /// <summary>
        /// Cached asset, filled on the first access of Instance and reused afterwards.
        /// </summary>
        private static VelraRiaTrackerSetting instance;
        [SerializeField]
        private bool isDebugMode;
        [SerializeField]
        private Settings androidSetting;
        [SerializeField]
        private Settings iOSSetting;

        // 모듈별 이름
        static string[] ModuleNames = { "MAT", "Adjust", "Partytrack" };
        // 등록된 SDK 종류
        public enum Modules { None = -1, MAT = 0, Adjust, Partytrack, Max };

        // 설정 파일.
        static string trackerSettingsAssetName = VelraRiaTrackerSettingUtil.trackerSettingsAssetName;
        static string trackerSettingsPath = VelraRiaTrackerSettingUtil.trackerSettingsPath;
        static string trackerSettingsAssetExtension = VelraRiaTrackerSettingUtil.trackerSettingsAssetExtension;

        /// <summary>
        /// Loads the asset named trackerSettingsAssetName from Resources; when none is found, it
        /// creates an instance in memory that is not saved as an asset here.
        /// </summary>
        static VelraRiaTrackerSetting Instance
        {
            get
            {
                if(instance == null)
                {
                    instance = Resources.Load(trackerSettingsAssetName) as VelraRiaTrackerSetting;
                    if(instance == null)
                    {
                        instance = CreateInstance<VelraRiaTrackerSetting>();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the cached instance, so changes are visible to every
        /// caller of these properties.
        /// </summary>
        public static bool IsDebugMode
        {
            get { return Instance.isDebugMode; }
            set { Instance.isDebugMode = value; }
        }

        public static Settings IOSSetting
        {
            get { return Instance.iOSSetting; }
            set { Instance.iOSSetting = value; }
        }

        public static Settings AndroidSetting
        {
            get { return Instance.androidSetting; }
            set { Instance.androidSetting = value; }
        }

        /// <summary>
        /// 각각의 모듈에 설정값을 저장하기 위한 클래스
        /// </summary>
        [System.Serializable]
        public class Settings : ISerializationCallbackReceiver
        {
            /// <summary>
            /// JSON form of keyMatchingTable, written in OnBeforeSerialize and read in
            /// OnAfterDeserialize.
            /// </summary>
            [SerializeField]
            string _defaultKeyValue;
            [SerializeField]
            string _customKeyValue;

            // MAT 설정
            [SerializeField]
            public string advertiserID;
            [SerializeField]
            public string conversionKey;

            // Adjust 설정
            [SerializeField]
            public string appToken;

            // Partytrack 설정
            [SerializeField]
            public int appID;
            [SerializeField]
            public string appKey;
            [SerializeField]
            public bool optimizeFacebookAd;

            // 게임 이벤트를 저장한 딕셔너리
            public Dictionary<Modules, Dictionary<string, string>> keyMatchingTable;
            public Dictionary<Modules, Dictionary<string, string>> customEventKeyMatchingTable;

            /// <summary>
            /// Seeds the default event names per module; entries with empty values stay as
            /// placeholders that GetMatchingTable skips.
            /// </summary>
            public Settings()
            {
                keyMatchingTable = new Dictionary<Modules, Dictionary<string, string>>()
                {
                    {
                        Modules.MAT, new Dictionary<string, string>()
                        {
                            { "Purchase", "Purchase" },
                            { "TutorialComplete", "Tutorial Complete" },
                        }
                    },
                    {
                        Modules.Adjust, new Dictionary<string, string>()
                        {
                            { "Update", string.Empty },
                            { "Purchase", string.Empty },
                            { "TutorialComplete", string.Empty },
                        }
                    },
                    {
                        Modules.Partytrack, new Dictionary<string, string>()
                        {
                            { "TutorialComplete","Tutorialcomplete"},
                        }
                    },
                };
                customEventKeyMatchingTable = new Dictionary<Modules, Dictionary<string, string>>()
                {
                    { Modules.MAT, new Dictionary<string, string>() },
                    { Modules.Adjust, new Dictionary<string, string>() },
                    { Modules.Partytrack, new Dictionary<string, string>() },
                };
            }

            /// <summary>
            /// 실제 게임 로직에서 발생하는 이벤트를 SDK에서 입력한 치환할 게임이벤트로 Hash데이터로 추출해주는 함수
            /// </summary>
            public Dictionary<string, object> GetMatchingTable(Modules module)
            {
                // Default entries go in first, and a custom entry is added only when its key is
                // absent, so the default wins on duplicates. For example, a default
                // "Purchase"→"Purchase" and a custom "Purchase"→"Buy" yield "Purchase".
                // Modules.None has no entry in either table and throws KeyNotFoundException.
                Dictionary<string, object> keyValue = new Dictionary<string, object>();
                foreach (var value in keyMatchingTable[module])
                {
                    if (!string.IsNullOrEmpty(value.Value))
                    {
                        keyValue.Add(value.Key, value.Value);
                    }
                }
                foreach (var value in customEventKeyMatchingTable[module])
                {
                    if (!string.IsNullOrEmpty(value.Value))
                    {
                        if (!keyValue.ContainsKey(value.Key))
                        {
                            keyValue.Add(value.Key, value.Value);
                        }
                    }
                }
                return keyValue;
            }

            /// <summary>
            /// Called by Unity before saving; both tables are flattened into the string fields it
            /// can store.
            /// </summary>
            public void OnBeforeSerialize()
            {
                _defaultKeyValue = beforeSerialize(keyMatchingTable);
                _customKeyValue = beforeSerialize(customEventKeyMatchingTable);
            }

            /// <summary>
            /// Rebuilds both tables from the stored JSON, replacing what the constructor set up.
            /// </summary>
            public void OnAfterDeserialize()
            {
                afterDeserialize(out keyMatchingTable, _defaultKeyValue);
                afterDeserialize(out customEventKeyMatchingTable, _customKeyValue);
            }

            /// <summary>
            /// 치환할 값 데이터를 JSON으로 만든다.
            /// 누락된 모듈은 복원하는 함수에서 채워준다.
            /// </summary>
            private string beforeSerialize(Dictionary<Modules, Dictionary<string, string>> targetMatchTable)
            {
                // 값을 Key-value 형태로 만들어 JSON으로 만든다.
                // 딕셔너리를 enum Key로 사용하지 못하니 string Key로 변경한다.

                Dictionary<string, object> serializeKeyValues = new Dictionary<string, object>();
                // Enum values 0 through Max-1 line up with the ModuleNames indexes, so each module
                // is written under its name, as in {"MAT":{"Purchase":"Purchase"}}.
                for (int i = 0; i < (int)Modules.Max; i++)
                {
                    Modules module = (Modules)i;

                    if (targetMatchTable.ContainsKey(module))
                    {
                        Dictionary<string, object> moduleKeyValues = new Dictionary<string, object>();
                        foreach (var keyValue in targetMatchTable[module])
                        {
                            moduleKeyValues.Add(keyValue.Key, keyValue.Value);
                        }
                        serializeKeyValues.Add(ModuleNames[i], moduleKeyValues);
                    }
                }

                return Json.Serialize(serializeKeyValues);
            }

            /// <summary>
            /// JSON 데이터를 복원한다.
            /// </summary>
            private void afterDeserialize(out Dictionary<Modules, Dictionary<string, string>> targetMatchTable, string jsonData)
            {
                targetMatchTable = new Dictionary<Modules, Dictionary<string, string>>();

                // 값을 누락한 채 복원을 할 수 없도록 초기화를 진행하자.
                {
                    // Every real module gets an empty table first, so GetMatchingTable finds an
                    // entry even when the JSON omits a module or cannot be parsed.
                    for (int i = 0; i < (int)Modules.Max; i++)
                    {
                        Modules module = (Modules)i;
                        targetMatchTable.Add(module, new Dictionary<string, string>());
                    }
                }

                var deserializeKeyValues = Json.Deserialize(jsonData) as Dictionary<string, object>;
                // When the JSON does not yield a dictionary, the tables stay empty and the
                // constructor defaults are not restored.
                if (deserializeKeyValues == null)
                {
                    return;
                }
                foreach (var deserializeKeyValue in deserializeKeyValues)
                {
                    var keyValueByModule = deserializeKeyValue.Value as Dictionary<string, object>;
                    // A name that is not in ModuleNames maps to Modules.None, which has no table,
                    // so the Add below throws KeyNotFoundException. A value that is not an object
                    // makes keyValueByModule null and the loop throws.
                    Modules module = stringToModule(deserializeKeyValue.Key);

                    foreach (var value in keyValueByModule)
                    {
                        // A non-string JSON value becomes null through the as cast.
                        targetMatchTable[module].Add(value.Key, value.Value as string);
                    }
                }
            }

            /// <summary>
            /// 문자열 데이터를 Modules Key로 변경
            /// </summary>
            private Modules stringToModule(string moduleName)
            {
                // Linear search in enum order; the result is Modules.None when no name matches.
                for (int i = 0; i < (int)Modules.Max; i++)
                {
                    if (ModuleNames[i] == moduleName)
                    {
                        return (Modules)i;
                    }
                }

                return Modules.None;
            }
        }
    }
}
