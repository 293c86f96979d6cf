/*
 * Plain data classes that describe one build stage's region: package names for each platform,
 * login and SDK switches, store keys and storage buckets. The only behaviour is getBuildCodeStage,
 * which lets several stages share one build code stage and therefore one version file, as PHPC
 * shares PH's in the tests. Fields that hold sub-setting objects and lists start null unless a
 * region sets them, alias being the one list that starts empty.
 */
using System.Collections.Generic;
using CommonLib;
using ElbeRio.CloudStorage;

namespace ElbeRio.ProjSetting
{
    public class RegionSetting
    {
        public BuildStage buildStage;
        /// <summary>
        /// Stages are grouped by this value, and the tests pin the order of each group: KOR's group
        /// holds six stages including KORNEW, while KORNEW's own group holds only KORNEW.
        /// </summary>
        public BuildStage runtimeStage;
        /// <summary>
        /// In the tests PHPC points here at PH, so it reads PH's version file.
        /// </summary>
        public BuildStage? buildCodeStage;
        public BuildStage? iosDemandResourcesStage;
        /// <summary>
        /// Lookup by name also matches these, so "th" finds THAI in the tests.
        /// </summary>
        public List<string> alias = new();
        public string timeZone;
        public string defaultCultureName;
        /// <summary>
        /// For stages in TW's runtime group, the tests expect zh-Hans-TW to map to Chinese_Simple
        /// and zh-Hant-TW to Chinese.
        /// </summary>
        public List<DefaultLanguage> supportLanguages;
        public string companyName;
        public string productName;
        /// <summary>
        /// getPackageName picks one of these three by the platform's target group, and it returns a
        /// null field as null, as KOR's Standalone name shows in the tests.
        /// </summary>
        public string packageName_And;
        public string packageName_Ios;
        public string packageName_Standalone;
        public string copyBuildSettingFilePath;
        public bool isSupportPCBuild;
        public string publisherTypeName;
        public string marketSubType;
        public string iosAppId;
        public string iosSigninUrl;
        public string updatePage;
        public string reviewPage;
        public List<string> exceptionDomains;
        public bool useFandomBox;
        public bool useNationHudMark;
        public bool downloadVoiceOnMapLoading;
        public bool buildFullMode;
        public bool reqAndroidQaLiveSetting;
        public bool useUnityBuildForAndroid;
        public bool HideUIsByPC;
        public bool useFirebase;
        public bool useFirebaseSystem;
        public bool useFirebaseLogin;
        public bool useWebviewLogin;
        public bool enablePGSLogin;
        public bool enableAppleLogin;
        public bool enableGuestLogin;
        public bool enableFacebookLogin;
        public bool enableHuaweiLogin;
        public bool enableMetamaskLogin;
        public string AndroidMarketKey;
        public string WebClientId;
        public string IOS_GoogleUrlScheme;
        public string IOS_ServiceId;
        public string IOS_EntitlementsName;
        public string NSCameraUsageDescription;
        public string NSMicrophoneUsageDescription;
        public string NSPhotoLibraryUsageDescription;
        public string NSPhotoLibraryAddUsageDescription;
        public string NSUserTrackingUsageDescription;
        /// <summary>
        /// Each entry pairs a release step with a server step and an APK or AAB output.
        /// </summary>
        public List<BuildClientInfo> buildClientInfos;
        public DeliveryMode? overrideDeliveryMode;
        public ErrorReportSetting errorReportSetting;
        public AppsFlyerSettings appsflyerSettings;
        public XignCodeSettings xigncodeSettings;
        public FirebaseWebLoginSettings firebaseWebLoginSettings;
        public SingularSettings singularSettings;
        public ADBrixSettings adBrixSetting;
        public OneStoreSettings oneStoreSettings;
        public GalaxyStoreSettings galaxyStoreSettings;
        public HuaweiStoreSettings huaweiStoreSettings;
        /// <summary>
        /// Each of these starts null, unlike alias, so a region that lists no buckets leaves them
        /// null.
        /// </summary>
        public List<ICloudStorageSetting> feRegions;
        public List<ICloudStorageSetting> abRegions;
        public ICloudStorageSetting apkRegion;
        public ICloudStorageSetting photoRegion;

        /// <summary>
        /// The stage whose build code this one uses: buildCodeStage where set, else its own.
        /// </summary>
        public BuildStage getBuildCodeStage() => buildCodeStage ?? buildStage;
    }

    /// <summary>
    /// The constructor sets all three fields, but they stay public and can be changed later.
    /// </summary>
    public class BuildClientInfo
    {
        public string releaseStep;
        public string serverStep;
        public BuildClientOption option;

        public BuildClientInfo(string releaseStep, string serverStep, BuildClientOption option)
        {
            this.releaseStep = releaseStep;
            this.serverStep = serverStep;
            this.option = option;
        }
    }

    public class ErrorReportSetting
    {
        public bool canEditName;
        public string uploadUrl;
        public string uploadFileUrlFmt;
        public string apikey;
        public string projectId;
    }

    public class AppsFlyerSettings
    {
        public string AppsFlyerKey;
        public string AppsFlyerAppleId;
        public string AppsFlyerScheme;
    }

    public class XignCodeSettings
    {
        public bool useXigncode;
        public string xigncode_license;
    }

    public class FirebaseWebLoginSettings
    {
        public string apiKey;
        public string authDomain;
    }

    public class SingularSettings
    {
        public string GameId;
        public string SingularAPIKey;
        public string SingularAPISecret;
    }

    public class ADBrixSettings
    {
        public string applicationId;
        public string secretKey;
    }

    public class OneStoreSettings
    {
        public string onestoreBase64EncodedPublicKey;
    }

    public class GalaxyStoreSettings
    {
    }

    public class HuaweiStoreSettings
    {
    }
}
