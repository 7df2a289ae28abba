/*
 * Checks how VelraRiaTrackerSettingUtil turns the Android tracker settings into the "Tracking"
 * entry of a Parameter. That entry holds one sub-dictionary per tracking module, with the module's
 * keys and a "Matching" table, plus the debug flag. The settings are static on
 * VelraRiaTrackerSetting, so each test that calls ApplyVelraRiaTrackingSetting sets AndroidSetting
 * first. The last test sends the matching tables through OnBeforeSerialize and OnAfterDeserialize
 * and checks they come back.
 */
using System.Collections.Generic;
using VelraRia;
using Xunit;

public class TrackingTests
{
    // every string field set, as Unity's serializer gives them
    private static VelraRiaTrackerSetting.Settings MakeSettings(string appToken)
    {
        VelraRiaTrackerSetting.Settings settings = new VelraRiaTrackerSetting.Settings();
        settings.advertiserID = "adv-1";
        settings.conversionKey = "conv-1";
        settings.appToken = appToken;
        settings.appID = 42;
        settings.appKey = "party-key";
        return settings;
    }

    private static Dictionary<string, object> Module(Parameter arg, string name)
    {
        // The inner dictionary lookup throws when a module was left out, so a missing module fails
        // the test.
        return (Dictionary<string, object>)((Dictionary<string, object>)arg["Tracking"])[name];
    }

    [Fact]
    public void AddsEachModuleWithItsKeysAndMatchingTable()
    {
        VelraRiaTrackerSetting.Settings settings = MakeSettings("adjust-token");
        settings.customEventKeyMatchingTable[VelraRiaTrackerSetting.Modules.MAT].Add("Purchase", "Custom Purchase");
        settings.customEventKeyMatchingTable[VelraRiaTrackerSetting.Modules.MAT].Add("Login", "Login");
        settings.customEventKeyMatchingTable[VelraRiaTrackerSetting.Modules.Adjust].Add("Update", "upd");
        // Both members are static, so these values carry over into the tests that follow.
        VelraRiaTrackerSetting.AndroidSetting = settings;
        VelraRiaTrackerSetting.IsDebugMode = true;
        Parameter arg = new Parameter();

        VelraRiaTrackerSettingUtil.ApplyVelraRiaTrackingSetting(arg);

        Assert.Equal(true, ((Dictionary<string, object>)arg["Tracking"])["debugMode"]);
        Dictionary<string, object> mat = Module(arg, "MAT");
        Assert.Equal("adv-1", mat["advertiserID"]);
        Assert.Equal("conv-1", mat["conversionKey"]);
        // Purchase keeps the default table's "Purchase" although the custom table asked for
        // "Custom Purchase", while Login, which the defaults lack, comes in from the custom table.
        // Where both tables hold a key, the expected result keeps the default entry.
        Assert.Equal(new Dictionary<string, object> { { "Purchase", "Purchase" }, { "TutorialComplete", "Tutorial Complete" }, { "Login", "Login" } }, mat["Matching"]);
        Assert.Equal("adjust-token", Module(arg, "Adjust")["appToken"]);
        // Only the custom entry is expected here, so fresh settings give Adjust no entries from
        // its default table.
        Assert.Equal(new Dictionary<string, object> { { "Update", "upd" } }, Module(arg, "Adjust")["Matching"]);
        Dictionary<string, object> partytrack = Module(arg, "Partytrack");
        // appID stays the int 42 that MakeSettings set, not text.
        Assert.Equal(42, partytrack["appID"]);
        Assert.Equal("party-key", partytrack["appKey"]);
        // MakeSettings never sets optimizeFacebookAd, so false is its default.
        Assert.Equal(false, partytrack["optimizeFacebookAd"]);
    }

    [Fact]
    public void LeavesOutEmptyModulesAndKeepsAnExistingEntry()
    {
        // An empty appToken leaves Adjust out, while MAT, whose strings are all set, still gets an
        // entry.
        VelraRiaTrackerSetting.AndroidSetting = MakeSettings("");
        Parameter arg = new Parameter();
        VelraRiaTrackerSettingUtil.ApplyVelraRiaTrackingSetting(arg);
        Assert.False(((Dictionary<string, object>)arg["Tracking"]).ContainsKey("Adjust"));
        Assert.True(((Dictionary<string, object>)arg["Tracking"]).ContainsKey("MAT"));

        // A Parameter that already has a "Tracking" entry keeps it unchanged.
        Parameter existing = new Parameter { { "Tracking", "mine" } };
        VelraRiaTrackerSettingUtil.ApplyVelraRiaTrackingSetting(existing);
        Assert.Equal("mine", existing["Tracking"]);

        // With no Android settings nothing is added, not even an empty "Tracking" entry, although
        // IsDebugMode is still true from the first test.
        VelraRiaTrackerSetting.AndroidSetting = null;
        Parameter none = new Parameter();
        VelraRiaTrackerSettingUtil.ApplyVelraRiaTrackingSetting(none);
        Assert.Empty(none);
    }

    [Fact]
    public void MatchingTablesSurviveSerialization()
    {
        VelraRiaTrackerSetting.Settings settings = MakeSettings("adjust-token");
        settings.keyMatchingTable[VelraRiaTrackerSetting.Modules.Adjust]["Purchase"] = "buy";
        settings.customEventKeyMatchingTable[VelraRiaTrackerSetting.Modules.Partytrack].Add("Login", "login");

        // Setting both tables to null between the two calls shows that OnAfterDeserialize rebuilds
        // them from what OnBeforeSerialize stored.
        settings.OnBeforeSerialize();
        settings.keyMatchingTable = null;
        settings.customEventKeyMatchingTable = null;
        settings.OnAfterDeserialize();

        Assert.Equal("buy", settings.keyMatchingTable[VelraRiaTrackerSetting.Modules.Adjust]["Purchase"]);
        // The untouched default MAT entry comes back, as well as the changed Adjust one.
        Assert.Equal("Tutorial Complete", settings.keyMatchingTable[VelraRiaTrackerSetting.Modules.MAT]["TutorialComplete"]);
        Assert.Equal("login", settings.customEventKeyMatchingTable[VelraRiaTrackerSetting.Modules.Partytrack]["Login"]);
        // A module with no custom entries comes back with an empty table, not null.
        Assert.Empty(settings.customEventKeyMatchingTable[VelraRiaTrackerSetting.Modules.MAT]);
    }
}
