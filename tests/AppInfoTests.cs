/*
 * Checks that AppInfoBridge gives back the values that AppInfo holds: some are written straight
 * into the singleton's store, others are set through the bridge, and both are read back through
 * the bridge, with per-network keys kept apart.
 */
using com.galrarex.appinfo;
using Xunit;

public class AppInfoTests
{
    [Fact]
    public void GivesBackWhatWasSetAndWhatWasConfigured()
    {
        // The AppInfo instance is static, so these entries stay in its store for any later test in
        // the run.
        AppInfo.getInstance().values["deviceId"] = "device-7";
        AppInfo.getInstance().values["socialAppId.Kakao"] = "kakao-app";
        AppInfoBridge bridge = new AppInfoBridge();

        bridge.setVersion(1, 2, 3);
        bridge.setPlatform("android");
        bridge.setPushToken("push-1");
        bridge.setSocialId(Constants.kSocialKakao, "sid-1");
        bridge.setSocialAccessToken(Constants.kSocialKakao, "access-1");
        bridge.setSocialRefreshToken(Constants.kSocialLine, "refresh-1");

        Assert.Equal("1.2.3", bridge.getVersion());
        Assert.Equal("android", bridge.getPlatform());
        Assert.Equal("push-1", bridge.getPushToken());
        Assert.Equal("sid-1", bridge.getSocialId(Constants.kSocialKakao));
        // Only Line got a token, and only a refresh token, so Kakao's social id must not show
        // under Line's key.
        Assert.Null(bridge.getSocialId(Constants.kSocialLine));
        Assert.Equal("access-1", bridge.getSocialAccessToken(Constants.kSocialKakao));
        Assert.Equal("refresh-1", bridge.getSocialRefreshToken(Constants.kSocialLine));
        Assert.Equal("device-7", bridge.getDeviceId());
        Assert.Equal("kakao-app", bridge.getSocialAppId(Constants.kSocialKakao));
        Assert.Equal(AppInfo.version(), bridge.version());
        // The description is expected to carry AppInfo's key=value text, where a social id's key
        // is "socialId." plus the network name.
        Assert.Contains("socialId.Kakao=sid-1", bridge.getDescription());
    }
}
