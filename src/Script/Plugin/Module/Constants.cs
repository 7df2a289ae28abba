/*
 * Holds shared string keys as static readonly fields: module names, social network names, and ad
 * setting key names, grouped by their k prefixes. AppInfoBridge inherits from this class, so the
 * keys are reachable there without qualification. Because the fields are readonly rather than
 * const, they are read at run time from the type and cannot be reassigned after it initializes.
 */
using UnityEngine;

/// <summary>
/// Declared as a plain, non-static class so other types can derive from it; it declares no instance
/// members of its own.
/// </summary>
public class Constants
{

    /// <summary>
    /// kModule is the generic key, and the kModule* entries below name individual modules; the
    /// kModuleCpi* entries carry short values without any Cpi prefix.
    /// </summary>
    public static readonly string kModule                   	= "Module";
    public static readonly string kModuleManager            	= "ModuleManager";
    public static readonly string kModuleActiveUser         	= "ActiveUser";
    public static readonly string kModuleInAppPurchase      	= "InAppPurchase";
    public static readonly string kModuleSocial             	= "Social";
    public static readonly string kModulePush               	= "Push";
    public static readonly string kModuleCpi                	= "Cpi";
    public static readonly string kModuleCpiOfferwall       	= "Offerwall";
    public static readonly string kModuleCpiNewsbanner2     	= "Newsbanner2";
    public static readonly string kModuleCpiMercury         	= "Mercury";
    public static readonly string kModuleSpider             	= "Spider";
    public static readonly string kModuleAdMopub            	= "Mopub";
    public static readonly string kModuleAdTapjoy           	= "Tapjoy";
    public static readonly string kModuleAdChartboost       	= "Chartboost";
    /// <summary>
    /// The social names are case-sensitive strings, one containing a plus sign, so any code
    /// comparing them must match case and punctuation exactly.
    /// </summary>
    public static readonly string kSocialHub					= "GalraRexHub";
    public static readonly string kSocialKakao              	= "Kakao";
    public static readonly string kSocialLine					= "Line";
    public static readonly string kSocialBand               	= "Band";
    public static readonly string kSocialFacebook           	= "Facebook";
    public static readonly string kSocialGooglePlus         	= "Google+";
    public static readonly string kSocialTwitter            	= "Twitter";
    public static readonly string kSocialSinaWeibo          	= "SinaWeibo";
    /// <summary>
    /// The kAd* entries are key names for individual ad settings, each ending in Id, Secret, Key or
    /// Signature; they name the settings and do not hold their values.
    /// </summary>
    public static readonly string kAdMopubApp               	= "MopubAppId";
    public static readonly string kAdMopubSecret            	= "MopubAppSecret";
    public static readonly string kAdMopubSmall             	= "MopubSmallId";
    public static readonly string kAdMopubMedium            	= "MopubMediumId";
    public static readonly string kAdMopubLarge             	= "MopubLargeId";
    public static readonly string kAdMopubFull              	= "MopubFullId";
    public static readonly string kAdMopubTracking          	= "MopubTrackingId";
    public static readonly string kAdTapjoyApp              	= "TapjoyAppId";
    public static readonly string kAdTapjoySecret           	= "TapjoySecretKey";
    public static readonly string kAdTapjoyCurrency         	= "TapjoyCurrencyId";
    public static readonly string kAdChartboostApp         	 	= "ChartboostAppId";
    public static readonly string kAdChartboostSignature    	= "ChartboostSignature";
}
