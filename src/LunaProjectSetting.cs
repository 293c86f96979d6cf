/*
 * Builds one project's configuration as a table that maps each BuildStage to a filled-in
 * RegionSetting, plus one cloud storage target for build output. Every RegionSetting is a static
 * readonly field, filled by an object initializer when the type is initialized. Each instance then
 * builds its own dictionary from those fields. Callers get everything through BuildAwsSetting and
 * GetRegions. Field order matters, because static initializers run top to bottom: korRedmine must
 * stay above the Korean settings that read it, and TwSetting must stay above the three Taiwan
 * variants that read its storage fields.
 */
using System.Collections.Generic;
using CommonLib;
using Newtonsoft.Json.Linq;
using ElbeRio.CloudStorage;
using ElbeRio.ProjSetting;

/// <summary>
/// Implements IProjectSetting with data only: neither public member computes anything, and both
/// return fields set up during construction. To add a stage, declare a static RegionSetting and add
/// one dictionary entry whose key equals that setting's buildStage. Every existing entry keeps that
/// pairing.
/// </summary>
public class LunaProjectSetting : IProjectSetting
{
    /// <summary>
    /// Each read returns the private buildSettingRegion field. This class never reassigns that
    /// field, so the value is fixed for the lifetime of an instance. Callers see it only through
    /// the ICloudStorageSetting interface, not as an AwsRegion.
    /// </summary>
    public ICloudStorageSetting BuildAwsSetting => buildSettingRegion;

    /// <summary>
    /// Returns the dictionary field itself, not a copy, because Dictionary is a reference type. A
    /// caller that adds, removes or replaces entries changes what later GetRegions calls on the
    /// same instance return. Other instances keep their own dictionary, since the field initializer
    /// builds a new one for each instance.
    /// </summary>
    public Dictionary<BuildStage, RegionSetting> GetRegions()
    {
        return _regionSettings;
    }

    /// <summary>
    /// The build-output target is an AwsRegion in ap-northeast-2 that uses the Invalidate refresh
    /// method. Its region, bucket, refresh method and distibutionId equal those of the front-end
    /// entry in the ID, IN, JP, KOR, MY, PH, PHPC, SG, THAI and THAIHUAWEI settings. Each of those
    /// ten entries comes from its own new expression, so editing this one changes none of them;
    /// moving that bucket means editing all eleven places.
    /// </summary>
    private ICloudStorageSetting buildSettingRegion = new AwsRegion()
    {
        region = "ap-northeast-2",
        bucketName = "lunafe",
        refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
        distibutionId = "EHTBHDYSRPN9B",
    };

    /// <summary>
    /// A collection initializer calls Dictionary.Add for each pair. Listing a BuildStage twice
    /// therefore throws ArgumentException when an instance is constructed, not at compile time. The
    /// values come from static fields, and the type is initialized before an instance initializer
    /// can read them. Each of the 22 keys equals the buildStage of its own setting. Variant stages
    /// such as KORNEW or TWHUAWEI are separate keys, even though their runtimeStage names a base
    /// stage.
    /// </summary>
    private Dictionary<BuildStage, RegionSetting> _regionSettings = new()
    {
        { BuildStage.INTERNAL, InternalSetting },
        { BuildStage.SOUL, SoulSetting },
        { BuildStage.THAI, ThaiSetting },
        { BuildStage.THAIHUAWEI, ThaiHuaweiSetting },
        { BuildStage.KOR, KorSetting },
        { BuildStage.KORNEW, KorNewSetting },
        { BuildStage.PH, PhSetting },
        { BuildStage.PHPC, PhPCSetting },
        { BuildStage.SG, SgSetting },
        { BuildStage.MY, MySetting },
        { BuildStage.KOR19, Kor19Setting },
        { BuildStage.KORONESTORE, KorOneStoreSetting },
        { BuildStage.KORONESTORE19, KorOneStore19Setting },
        { BuildStage.KORGALAXYSTORE, KorGalaxyStoreSetting },
        { BuildStage.TW, TwSetting },
        { BuildStage.TWONESTORE, TwOneStoreSetting },
        { BuildStage.TWGALAXYSTORE, TwGalaxyStoreSetting },
        { BuildStage.TWHUAWEI, TwHuaweiSetting },
        { BuildStage.ID, IdSetting },
        { BuildStage.IN, IndiaSetting },
        { BuildStage.JP, JapanSetting },
        { BuildStage.CN, ChinaSetting }
    };

    public static readonly ErrorReportSetting chinaRedmine = new ErrorReportSetting();
    /// <summary>
    /// The CN stage is the only one with two buildClientInfos entries (QA/DEV and LIVE/REVIEW, both
    /// APK). It is also the only one that sets reqAndroidQaLiveSetting and useUnityBuildForAndroid.
    /// Its storage fields differ from every other stage's. All four (feRegions, photoRegion,
    /// apkRegion, abRegions) name a CustomEndPoint and leave region unset, where the other stages
    /// name an AWS region instead. Its supportLanguages use the one-argument DefaultLanguage
    /// constructor, so no culture string is passed.
    /// </summary>
    public static readonly RegionSetting ChinaSetting = new()
    {
        timeZone = "China Standard Time",
        defaultCultureName = "zh-CN",
        buildStage = BuildStage.CN,
        runtimeStage = BuildStage.CN,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Chinese_Simple),
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        alias = new() { "cn", "chn" },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunacn",
        packageName_Ios = "com.lorlevia.lunacn",
        useFirebaseLogin = true,
        productName = "Luna:Mobile",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn",
        enablePGSLogin = false,
        useNationHudMark = true,
        updatePage = "https://download-cn.example/mobile/Downfile/index?gid=1&pid=1",
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.APK),
            new("LIVE", "REVIEW", BuildClientOption.APK),
        },
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
        reqAndroidQaLiveSetting = true,
        useUnityBuildForAndroid = true,
        buildFullMode = true,
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunacn.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        feRegions = new()
        {
            new AwsRegion()
            {
                // Of the four storage entries in ChinaSetting, only this front-end one asks for a
                // refresh, and it uses InvalidateTencent. The photo, apk and bundle entries below
                // use None, so changing the refresh method here leaves them as they are. All four
                // entries share the same CustomEndPoint string but are separate objects, so a move
                // to another endpoint has to be made in each of them.
                cloudFrontBaseUrl = "https://fe-cn-cdn.example",
                bucketName = "luna-public-fe-YOUR_COS_APPID",
                refreshMethod = AwsRegion.FERefreshMethod.InvalidateTencent,
                distibutionId = "",
                CustomEndPoint = "https://cos.ap-guangzhou.myqcloud.com",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-cn-cdn.example",
            bucketName = "luna-public-photo-YOUR_COS_APPID",
            refreshMethod = AwsRegion.FERefreshMethod.None,
            distibutionId = "",
            CustomEndPoint = "https://cos.ap-guangzhou.myqcloud.com",
        },
        apkRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://apk-cn-cdn.example",
            bucketName = "luna-public-apk-YOUR_COS_APPID",
            refreshMethod = AwsRegion.FERefreshMethod.None,
            distibutionId = "",
            CustomEndPoint = "https://cos.ap-guangzhou.myqcloud.com",
        },
        abRegions = new()
        {
            new AwsRegion()
            {
                // abRegions is a list even though it holds one entry here. Besides this one, only
                // TwSetting fills abRegions directly; the three Taiwan variants read TwSetting's
                // value instead of building their own. Like the photo and apk entries, this bundle
                // entry uses the None refresh method.
                cloudFrontBaseUrl = "https://bundle-cn-cdn.example",
                bucketName = "luna-public-bundle-YOUR_COS_APPID",
                refreshMethod = AwsRegion.FERefreshMethod.None,
                distibutionId = "",
                CustomEndPoint = "https://cos.ap-guangzhou.myqcloud.com",
            },
        },
    };
    /// <summary>
    /// The ID stage passes an explicit culture string as the second DefaultLanguage argument
    /// ("id-ID" and "en"). That matches ThaiSetting and differs from the China and India entries,
    /// which use the one-argument form. It sets appsflyerSettings and a single AAB buildClientInfos
    /// entry. Unlike CN, IN and JP, it gives no alias list. Its photoRegion has its own bucket and
    /// distibutionId and uses Invalidate, so a change there affects only this stage.
    /// </summary>
    public static readonly RegionSetting IdSetting = new()
    {
        timeZone = "Western Indonesia Time",
        defaultCultureName = "id-ID",
        buildStage = BuildStage.ID,
        runtimeStage = BuildStage.ID,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Indonesia, "id-ID"),
            new DefaultLanguage(CommonLib.LanguageType.English, "en"),
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunamid",
        packageName_Ios = "com.lorlevia.lunamid",
        productName = "LunaM : ID",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn",
        enablePGSLogin = false,
        useFirebaseLogin = true,
        buildFullMode = true,
        appsflyerSettings = new AppsFlyerSettings
        {
            AppsFlyerKey = "YOUR_APPSFLYER_DEV_KEY",
            AppsFlyerAppleId = "YOUR_IOS_APP_ID",
            AppsFlyerScheme = "app-lunamobile-id",
        },
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunamid.android",
        IOS_EntitlementsName = "lunamid.entitlements",
        feRegions = new()
        {
            new AwsRegion()
            {
                // The front-end entry repeats the region, bucket, refresh method and distibutionId
                // of BuildAwsSetting, but as an independent object. The same block appears in nine
                // other settings, so a change to the shared front-end location must be made in all
                // of them. Unlike BuildAwsSetting, this entry also carries cloudFrontBaseUrl.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-id-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-id",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
            distibutionId = "E3F81FH6QP0WSJ",
        },
    };
    public static readonly ErrorReportSetting indiaRedmine = new ErrorReportSetting();
    /// <summary>
    /// The IN stage lists English as its only supported language and gives the aliases "in" and
    /// "ind". It is the only stage without a buildClientInfos entry, so that field stays at
    /// whatever RegionSetting defaults to. useNationHudMark is true here, as in ChinaSetting. Its
    /// photoRegion uses its own bucket and distibutionId with the Invalidate method.
    /// </summary>
    public static readonly RegionSetting IndiaSetting = new()
    {
        timeZone = "Indian Standard Time",
        defaultCultureName = "hi-IN",
        buildStage = BuildStage.IN,
        runtimeStage = BuildStage.IN,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        alias = new() { "in", "ind" },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunain",
        packageName_Ios = "com.lorlevia.lunain",
        useFirebaseLogin = true,
        productName = "LunaM:SA",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn",
        enablePGSLogin = false,
        useNationHudMark = true,
        buildFullMode = true,
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunain.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        feRegions = new()
        {
            new AwsRegion()
            {
                // This is the same shared front-end block as in IdSetting and BuildAwsSetting,
                // written out again. Keep it in step with them when the front-end bucket or
                // distribution changes.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-in-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-in",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
            distibutionId = "E2GT2DWVTOZVCC",
        },
    };
    /// <summary>
    /// The INTERNAL stage uses the same three package names (Android, iOS and standalone) and the
    /// same productName as SoulSetting. It sets no storage regions, time zone, culture or
    /// languages, so those stay at RegionSetting defaults. Its one buildClientInfos entry uses APK.
    /// Only this setting and ChinaSetting use APK; every other stage that sets buildClientInfos
    /// uses AAB.
    /// </summary>
    public static readonly RegionSetting InternalSetting = new()
    {
        buildStage = BuildStage.INTERNAL,
        runtimeStage = BuildStage.INTERNAL,
        packageName_And = "com.lorlevia.lunadev",
        packageName_Ios = "com.lorlevia.lunadev",
        packageName_Standalone = "com.lorlevia.lunadev",
        productName = "LunaDev",
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.APK),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunadev.android",
        IOS_EntitlementsName = "lunadev.entitlements",
        HideUIsByPC = false,
        errorReportSetting = new(),
    };
    public static readonly ErrorReportSetting japanRedmine = new ErrorReportSetting();
    /// <summary>
    /// The JP stage is the only one that sets exceptionDomains. It is also the only one that fills
    /// the NS*UsageDescription fields, whose names are the iOS Info.plist keys for permission
    /// prompts; here they hold Japanese text. productName is a verbatim (@) string, but it contains
    /// no backslashes or quotes, so the @ changes nothing about its value. It sets
    /// appsflyerSettings and a single AAB buildClientInfos entry.
    /// </summary>
    public static readonly RegionSetting JapanSetting = new()
    {
        timeZone = "Japan Standard Time",
        defaultCultureName = "ja-JP",
        buildStage = BuildStage.JP,
        runtimeStage = BuildStage.JP,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Japanese),
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        alias = new() { "jp", "jpn" },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunajp",
        packageName_Ios = "com.lorlevia.lunajp",
        useFirebaseLogin = true,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        productName = @"ルナモバイル：月明かりと共に",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn",
        enablePGSLogin = false,
        buildFullMode = true,
        appsflyerSettings = new()
        {
            AppsFlyerKey = "YOUR_APPSFLYER_DEV_KEY",
            AppsFlyerAppleId = "YOUR_IOS_APP_ID",
            AppsFlyerScheme = "app-lunamobile-jpn",
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunajp.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        exceptionDomains = new()
        {
            "jp-live-aws-photo.example",
        },
        feRegions = new()
        {
            new AwsRegion()
            {
                // This is the shared front-end block again, as a separate object. The photoRegion
                // below has its own bucket and distibutionId and uses the Invalidate method.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-jp-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-jp",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
            distibutionId = "E180FREH561BDJ",
        },
        NSCameraUsageDescription = "ユーザーはアバター用の写真をアップロードすることができます。",
        NSMicrophoneUsageDescription = "",
        NSPhotoLibraryUsageDescription = "ユーザーはアバター用の写真をアップロードすることができます。",
        NSPhotoLibraryAddUsageDescription = "ユーザーはアバター用の写真をアップロードすることができます。",
        NSUserTrackingUsageDescription = "より良い経験をご提供するために、ゲームイベント、キャラクターレベル、キャラクターステータス、ゲーム内の購入データをトラッキングします。",
    };
    /// <summary>
    /// Of the error report settings, only this one is read by RegionSettings: by KorSetting,
    /// KorNewSetting, Kor19Setting, KorOneStoreSetting, KorOneStore19Setting and
    /// KorGalaxyStoreSetting. It must stay above those six, because static initializers run in
    /// textual order; placed below them, they would read it before it is initialized. Unlike the
    /// default new() settings that other stages use, it fills in upload endpoints, an apikey and a
    /// projectId, turns canEditName off, and its uploadFileUrlFmt contains one {0} format item.
    /// </summary>
    public static readonly ErrorReportSetting korRedmine = new ErrorReportSetting()
    {
        canEditName = false,
        uploadUrl = "http://203.0.113.10:3000/issues.json",
        uploadFileUrlFmt = "http://203.0.113.10:3000/uploads.json?filename={0}",
        apikey = "YOUR_REDMINE_API_KEY",
        projectId = "luna_kor",
    };
    /// <summary>
    /// This is the base KOR stage. KORNEW, KOR19, KORONESTORE, KORONESTORE19 and KORGALAXYSTORE all
    /// set runtimeStage to KOR but keep their own buildStage as the dictionary key. Among those six
    /// Korean settings, only this one sets timeZone, defaultCultureName, alias, publisherTypeName
    /// and feRegions. Its packageName_Ios also appears in every Korean variant except
    /// KorNewSetting. It shares its Android package name with KorNewSetting.
    /// </summary>
    public static readonly RegionSetting KorSetting = new()
    {
        timeZone = "Korea Standard Time",
        defaultCultureName = "ko-KR",
        buildStage = BuildStage.KOR,
        runtimeStage = BuildStage.KOR,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
        },
        useFandomBox = true,
        publisherTypeName = "T3",
        alias = new() { "ko", "kor" },
        companyName = "LorleVia",
        packageName_And = "com.partnerkr.luna",
        packageName_Ios = "com.lorlevia.lunakor19",
        productName = "루나 모바일(전체)",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn-kornew",
        errorReportSetting = korRedmine,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunakor.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        feRegions = new()
        {
            new AwsRegion()
            {
                // This is the shared front-end block again. The photoRegion below sets only the
                // URL, region and bucket, so refreshMethod and distibutionId keep AwsRegion's
                // defaults. Every Korean setting that has a photoRegion follows this pattern; the
                // Thai, ID, IN and JP photo entries explicitly choose Invalidate instead.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-kor-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-kor",
        },
    };
    /// <summary>
    /// The KORNEW stage runs as KOR and is the only setting that sets iosDemandResourcesStage,
    /// which here names KOR19. It has its own iOS package name and uses marketSubType "kornew". It
    /// has the same appsflyerSettings scheme as Kor19Setting. It has no feRegions, so that field
    /// stays at the RegionSetting default.
    /// </summary>
    public static readonly RegionSetting KorNewSetting = new()
    {
        buildStage = BuildStage.KORNEW,
        runtimeStage = BuildStage.KOR,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
        },
        useFandomBox = true,
        companyName = "LorleVia",
        packageName_And = "com.partnerkr.luna",
        packageName_Ios = "com.lorlevia.lunakor12",
        productName = "루나 모바일(12)",
        iosAppId = "YOUR_IOS_APP_ID",
        marketSubType = "kornew",
        iosSigninUrl = "AppleSignIn-kornew",
        errorReportSetting = korRedmine,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        iosDemandResourcesStage = BuildStage.KOR19,
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunakor.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        appsflyerSettings = new()
        {
            AppsFlyerKey = "YOUR_APPSFLYER_DEV_KEY",
            AppsFlyerAppleId = "YOUR_IOS_APP_ID",
            AppsFlyerScheme = "app-lunamobile-kor19",
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-kor-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-kor",
        },
    };
    /// <summary>
    /// The KOR19 stage runs as KOR. It shares the "koradult" marketSubType and the
    /// AppleSignIn-koradult iosSigninUrl with KorOneStore19Setting, so changing one pair probably
    /// means changing the other. It is the only setting with adBrixSetting. Like KorNewSetting, it
    /// has appsflyerSettings but no feRegions.
    /// </summary>
    public static readonly RegionSetting Kor19Setting = new()
    {
        buildStage = BuildStage.KOR19,
        runtimeStage = BuildStage.KOR,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
        },
        useFandomBox = true,
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.luna19",
        packageName_Ios = "com.lorlevia.lunakor19",
        marketSubType = "koradult",
        iosSigninUrl = "AppleSignIn-koradult",
        productName = "루나 모바일",
        iosAppId = "YOUR_IOS_APP_ID",
        errorReportSetting = korRedmine,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        adBrixSetting = new ADBrixSettings()
        {
            applicationId = "YOUR_ADBRIX_APP_ID",
            secretKey = "YOUR_ADBRIX_SECRET_KEY",
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunakor.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        appsflyerSettings = new()
        {
            AppsFlyerKey = "YOUR_APPSFLYER_DEV_KEY",
            AppsFlyerAppleId = "YOUR_IOS_APP_ID",
            AppsFlyerScheme = "app-lunamobile-kor19",
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-kor-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-kor",
        },
    };
    /// <summary>
    /// The KORONESTORE stage runs as KOR. It adds oneStoreSettings and enableFacebookLogin, uses
    /// the same store page for updatePage and reviewPage, and sets overrideDeliveryMode to
    /// DoNotPackage. Like KorOneStore19Setting and KorGalaxyStoreSetting, it sets no iosAppId. Its
    /// iosSigninUrl matches KorSetting and KorNewSetting, not the koradult variant.
    /// </summary>
    public static readonly RegionSetting KorOneStoreSetting = new()
    {
        buildStage = BuildStage.KORONESTORE,
        runtimeStage = BuildStage.KOR,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
        },
        useFandomBox = true,
        oneStoreSettings = new OneStoreSettings()
        {
            onestoreBase64EncodedPublicKey = "YOUR_ONESTORE_PUBLIC_KEY",
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunaone",
        packageName_Ios = "com.lorlevia.lunakor19",
        productName = "루나모바일(12):원스토어",
        updatePage = "https://onesto.re/0000754411",
        reviewPage = "https://onesto.re/0000754411",
        enableFacebookLogin = true,
        iosSigninUrl = "AppleSignIn-kornew",
        errorReportSetting = korRedmine,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunakor.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-kor-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-kor",
        },
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// This stage differs from KorOneStoreSetting only in its package name, productName, store
    /// pages, and the marketSubType/iosSigninUrl pair it shares with Kor19Setting. Everything else
    /// matches, so a change to one OneStore setting usually has to be repeated in the other.
    /// </summary>
    public static readonly RegionSetting KorOneStore19Setting = new()
    {
        buildStage = BuildStage.KORONESTORE19,
        runtimeStage = BuildStage.KOR,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
        },
        useFandomBox = true,
        oneStoreSettings = new OneStoreSettings()
        {
            onestoreBase64EncodedPublicKey = "YOUR_ONESTORE_PUBLIC_KEY",
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunaone19",
        packageName_Ios = "com.lorlevia.lunakor19",
        productName = "루나모바일:원스토어",
        updatePage = "https://onesto.re/0000759917",
        reviewPage = "https://onesto.re/0000759917",
        enableFacebookLogin = true,
        marketSubType = "koradult",
        iosSigninUrl = "AppleSignIn-koradult",
        errorReportSetting = korRedmine,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunakor.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-kor-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-kor",
        },
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// The KORGALAXYSTORE stage runs as KOR. Its galaxyStoreSettings object has an empty
    /// initializer, so every field keeps its default. Among the Korean settings, only this one has
    /// no photoRegion and no marketSubType. It also has no iosSigninUrl. It ends with the same
    /// DoNotPackage override as the OneStore variants.
    /// </summary>
    public static readonly RegionSetting KorGalaxyStoreSetting = new()
    {
        buildStage = BuildStage.KORGALAXYSTORE,
        runtimeStage = BuildStage.KOR,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
        },
        useFandomBox = true,
        galaxyStoreSettings = new GalaxyStoreSettings()
        {
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunagalaxy",
        packageName_Ios = "com.lorlevia.lunakor19",
        productName = "루나 모바일(Galaxy)",
        updatePage = "",
        reviewPage = "",
        enableFacebookLogin = true,
        errorReportSetting = korRedmine,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.partnerkr.luna.android",
        IOS_EntitlementsName = "luna.entitlements",
        HideUIsByPC = false,

    };
    /// <summary>
    /// The MY stage keeps its front end in ap-northeast-2 and its photoRegion in ap-southeast-1.
    /// The photo entry sets no refreshMethod or distibutionId, so those keep the defaults.
    /// MySetting and SgSetting differ only in stage, package names, productName and photo
    /// bucket/URL. Both turn enableAppleLogin off and set neither timeZone nor the IOS_* fields.
    /// </summary>
    public static readonly RegionSetting MySetting = new()
    {
        buildStage = BuildStage.MY,
        runtimeStage = BuildStage.MY,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunamy",
        packageName_Ios = "com.lorlevia.lunamy",
        productName = "LunaM:MY",
        iosAppId = "YOUR_IOS_APP_ID",
        errorReportSetting = new(),
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        buildFullMode = true,
        enableAppleLogin = false,
        feRegions = new() {
            new AwsRegion()
            {
                // This is the shared front-end block again, as its own object. The photoRegion
                // after it lives in a different AWS region, so the two entries are edited
                // independently.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-my-cdn.example",
            region = "ap-southeast-1",
            bucketName = "lunaphoto-my",
        },
    };
    /// <summary>
    /// The PH stage sets appsflyerSettings but no photoRegion. PhPCSetting reuses its Android and
    /// iOS package names and IOS_* values, and points its runtimeStage and buildCodeStage here.
    /// Changing PH's identity fields may therefore need the same change in PhPCSetting.
    /// </summary>
    public static readonly RegionSetting PhSetting = new()
    {
        timeZone = "Philippine Time",
        defaultCultureName = "en-PH",
        buildStage = BuildStage.PH,
        runtimeStage = BuildStage.PH,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunaph",
        packageName_Ios = "com.lorlevia.lunaph",
        productName = "LunaM",
        iosAppId = "YOUR_IOS_APP_ID",
        errorReportSetting = new(),
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        buildFullMode = true,
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunaph.android",
        IOS_EntitlementsName = "lunaph.entitlements",
        HideUIsByPC = false,
        appsflyerSettings = new()
        {
            AppsFlyerKey = "YOUR_APPSFLYER_DEV_KEY",
            AppsFlyerAppleId = "YOUR_IOS_APP_ID",
            AppsFlyerScheme = "app-lunamobile-ph",
        },
        feRegions = new() {
            new AwsRegion()
            {
                // This is the shared front-end block again. PhPCSetting repeats it as a separate
                // copy instead of reading it from here.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
    };
    /// <summary>
    /// The PHPC stage is the only one that sets buildCodeStage, and it sets it to PH alongside
    /// runtimeStage. It is also the only stage with isSupportPCBuild, copyBuildSettingFilePath and
    /// HideUIsByPC set to true. It gives no supportLanguages, timeZone or culture, so those stay at
    /// RegionSetting defaults. Its update and review pages both point at the PH Android store
    /// listing, not a separate one.
    /// </summary>
    public static readonly RegionSetting PhPCSetting = new()
    {
        buildStage = BuildStage.PHPC,
        runtimeStage = BuildStage.PH,
        buildCodeStage = BuildStage.PH,
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunaph",
        packageName_Ios = "com.lorlevia.lunaph",
        copyBuildSettingFilePath = "com.lorlevia.lunaph_pc",
        isSupportPCBuild = true,
        productName = "LunaM",
        updatePage = "https://play.google.com/store/apps/details?id=com.lorlevia.lunaph",
        reviewPage = "https://play.google.com/store/apps/details?id=com.lorlevia.lunaph",
        iosAppId = "YOUR_IOS_APP_ID",
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunaph.android",
        IOS_EntitlementsName = "lunaph.entitlements",
        HideUIsByPC = true,
        errorReportSetting = new(),
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        feRegions = new() {
            new AwsRegion()
            {
                // This is a separate copy of the shared front-end block. It is not read from
                // PhSetting, so both have to be updated.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
    };
    /// <summary>
    /// The SG stage mirrors MySetting field for field, apart from its identity fields and photo
    /// bucket. It turns enableAppleLogin off and sets buildFullMode. Its error report uses a
    /// default ErrorReportSetting, not korRedmine.
    /// </summary>
    public static readonly RegionSetting SgSetting = new()
    {
        buildStage = BuildStage.SG,
        runtimeStage = BuildStage.SG,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunamsg",
        packageName_Ios = "com.lorlevia.lunamsg",
        productName = "LunaM:SG",
        iosAppId = "YOUR_IOS_APP_ID",
        errorReportSetting = new(),
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        buildFullMode = true,
        enableAppleLogin = false,
        feRegions = new() {
            new AwsRegion()
            {
                // This is the shared front-end block again. The photoRegion after it is in
                // ap-southeast-1 and keeps AwsRegion's defaults for refreshMethod and
                // distibutionId.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-sg-cdn.example",
            region = "ap-southeast-1",
            bucketName = "lunaphoto-sg",
        },
    };
    /// <summary>
    /// The SOUL stage lists three languages and the aliases "so" and "soul". It turns on
    /// useFandomBox and downloadVoiceOnMapLoading and overrides delivery with DoNotPackage. It
    /// shares its three package names and productName with InternalSetting. It sets no storage
    /// regions, so every cloud location comes from RegionSetting defaults.
    /// </summary>
    public static readonly RegionSetting SoulSetting = new()
    {
        buildStage = BuildStage.SOUL,
        runtimeStage = BuildStage.SOUL,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Korean),
            new DefaultLanguage(CommonLib.LanguageType.English),
            new DefaultLanguage(CommonLib.LanguageType.Chinese_Simple),
        },
        alias = new() { "so", "soul" },
        useFandomBox = true,
        downloadVoiceOnMapLoading = true,
        packageName_And = "com.lorlevia.lunadev",
        packageName_Ios = "com.lorlevia.lunadev",
        packageName_Standalone = "com.lorlevia.lunadev",
        productName = "LunaDev",
        iosAppId = "YOUR_IOS_APP_ID",
        errorReportSetting = new(),
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        buildFullMode = true,
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunadev.android",
        IOS_EntitlementsName = "lunadev.entitlements",
        HideUIsByPC = false,
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// This is written as new RegionSetting() instead of target-typed new(); both build the same
    /// object. The THAI stage adds xigncodeSettings and firebaseWebLoginSettings and has a
    /// standalone package name of its own. Its two languages pass explicit culture strings, unlike
    /// ThaiHuaweiSetting, which uses the one-argument constructor.
    /// </summary>
    public static readonly RegionSetting ThaiSetting = new RegionSetting()
    {
        timeZone = "Indochina Time",
        defaultCultureName = "th-TH",
        buildStage = BuildStage.THAI,
        runtimeStage = BuildStage.THAI,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Thai, "th-TH"),
            new DefaultLanguage(CommonLib.LanguageType.English, "en"),
        },
        alias = new() { "th", "thai" },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunamth",
        packageName_Ios = "com.lorlevia.lunamth",
        packageName_Standalone = "com.lorlevia.lunamth.sa",
        productName = "LunaM : TH",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn",
        enablePGSLogin = false,
        useFirebaseLogin = true,
        buildFullMode = true,
        xigncodeSettings = new XignCodeSettings()
        {
            useXigncode = true,
            xigncode_license = "YOUR_XIGNCODE_LICENSE"
        },
        firebaseWebLoginSettings = new()
        {
            apiKey = "YOUR_FIREBASE_API_KEY",
            authDomain = "YOUR_TH_FIREBASE_PROJECT.firebaseapp.com"
        },
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunamth.android",
        IOS_EntitlementsName = "lunamth.entitlements",
        HideUIsByPC = false,
        feRegions = new()
        {
            new AwsRegion()
            {
                // This is the shared front-end block again. The photoRegion below has its own
                // bucket and distibutionId with Invalidate, and ThaiHuaweiSetting repeats the same
                // values as a separate object, not a reference to this one.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-th-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-thai",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
            distibutionId = "E2W2XTK89LXQG4",
        },
    };
    /// <summary>
    /// The THAIHUAWEI stage runs as THAI. It repeats ThaiSetting's alias list, so two dictionary
    /// entries carry "th" and "thai". It turns off guest, Apple, PGS and Metamask login and
    /// useFirebase. It turns on Huawei login, webview login and useFirebaseLogin. Its
    /// huaweiStoreSettings has an empty initializer, so all its fields keep their defaults.
    /// TwHuaweiSetting uses the same set of login switches.
    /// </summary>
    public static readonly RegionSetting ThaiHuaweiSetting = new RegionSetting()
    {
        buildStage = BuildStage.THAIHUAWEI,
        runtimeStage = BuildStage.THAI,
        alias = new() { "th", "thai" },
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Thai),
            new DefaultLanguage(CommonLib.LanguageType.English),
        },
        huaweiStoreSettings = new HuaweiStoreSettings()
        {
        },
        companyName = "LorleVia",
        packageName_And = "com.lorlevia.lunamth.huawei",
        packageName_Ios = "com.lorlevia.lunamth",
        productName = "LunaM : TH",
        iosAppId = "YOUR_IOS_APP_ID",
        iosSigninUrl = "AppleSignIn",
        enableMetamaskLogin = false,
        enableGuestLogin = false,
        enableAppleLogin = false,
        enablePGSLogin = false,
        enableHuaweiLogin = true,
        useFirebase = false,
        useWebviewLogin = true,
        useFirebaseLogin = true,
        firebaseWebLoginSettings = new()
        {
            apiKey = "YOUR_FIREBASE_API_KEY",
            authDomain = "YOUR_TH_FIREBASE_PROJECT.firebaseapp.com"
        },
        updatePage = "https://appgallery.huawei.com/app/C116936301",
        reviewPage = "https://appgallery.huawei.com/app/C116936301",
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.lorlevia.lunamth.android",
        IOS_EntitlementsName = "lunamth.entitlements",
        feRegions = new() {
            new AwsRegion()
            {
                // This is the shared front-end block again. The photo entry that follows repeats
                // ThaiSetting's photo values, so any change there must be copied here by hand.
                region = "ap-northeast-2",
                cloudFrontBaseUrl = "https://fe-cdn.example",
                bucketName = "lunafe",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
                distibutionId = "EHTBHDYSRPN9B",
            },
        },
        photoRegion = new AwsRegion()
        {
            cloudFrontBaseUrl = "https://photo-th-cdn.example",
            region = "ap-northeast-2",
            bucketName = "lunaphoto-thai",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate,
            distibutionId = "E2W2XTK89LXQG4",
        },
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// The TW stage is the only one with its own bucket, distibutionId and ap-southeast-1 region
    /// for all four storage fields. TwOneStoreSetting, TwGalaxyStoreSetting and TwHuaweiSetting
    /// read those four fields directly from TwSetting. This declaration must therefore stay above
    /// them, or they would read TwSetting before its initializer has run. Its four languages pass
    /// one or two culture strings each. It is the only setting whose singularSettings includes
    /// GameId.
    /// </summary>
    public static readonly RegionSetting TwSetting = new()
    {
        timeZone = "China Standard Time",
        defaultCultureName = "zh-TW",
        buildStage = BuildStage.TW,
        runtimeStage = BuildStage.TW,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Chinese, "zh-TW", "zh-Hant"),
            new DefaultLanguage(CommonLib.LanguageType.Chinese_Simple, "zh-CN", "zh-Hans"),
            new DefaultLanguage(CommonLib.LanguageType.English, "en"),
            new DefaultLanguage(CommonLib.LanguageType.Korean, "ko-KR"),
        },
        companyName = "Partner Publisher",
        packageName_And = "com.telranix.luna",
        packageName_Ios = "com.telranix.luna",
        packageName_Standalone = "com.telranix.lunastandalone",
        enableMetamaskLogin = false,
        useFirebaseLogin = true,
        xigncodeSettings = new XignCodeSettings()
        {
            useXigncode = true,
            xigncode_license = "YOUR_XIGNCODE_LICENSE"
        },
        firebaseWebLoginSettings = new()
        {
            apiKey = "YOUR_FIREBASE_API_KEY",
            authDomain = "YOUR_TW_FIREBASE_PROJECT.firebaseapp.com"
        },
        singularSettings = new()
        {
            GameId = "com.telranix.luna",
            SingularAPIKey = "YOUR_SINGULAR_API_KEY",
            SingularAPISecret = "YOUR_SINGULAR_API_SECRET",
        },
        productName = "LUNA : MOBILE",
        iosAppId = "YOUR_IOS_APP_ID",
        buildFullMode = true,
        downloadVoiceOnMapLoading = true,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.telranix.luna.android",
        IOS_EntitlementsName = "LUNAMforasia.entitlements",
        HideUIsByPC = false,
        feRegions = new()
        {
            new AwsRegion()
            {
                // This front-end list is the value that the three Taiwan variants take through
                // TwSetting.feRegions. Edit it here and they pick up whatever TwSetting holds when
                // their own initializers run.
                bucketName = "luna-tw-aws-public-fe",
                distibutionId = "E3Q3DUKRN3VGD7",
                cloudFrontBaseUrl = "https://fe-tw-cdn.example",
                region = "ap-southeast-1",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate
            },
        },
        abRegions = new()
        {
            new AwsRegion()
            {
                // This bundle list reaches the Taiwan variants the same way, through
                // TwSetting.abRegions. Together with ChinaSetting, these are the only two places
                // that build an abRegions list.
                bucketName = "luna-tw-aws-public-assetbundle",
                distibutionId = "E2NUC4HZE8GI3Z",
                cloudFrontBaseUrl = "https://bundle-tw-cdn.example",
                region = "ap-southeast-1",
                refreshMethod = AwsRegion.FERefreshMethod.Invalidate
            },
        },
        apkRegion = new AwsRegion()
        {
            bucketName = "luna-tw-aws-public-apk",
            distibutionId = "E2FJKMS1IWWIJ",
            cloudFrontBaseUrl = "https://apk-tw-cdn.example",
            region = "ap-southeast-1",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate
        },
        photoRegion = new AwsRegion()
        {
            bucketName = "luna-tw-aws-public-photo",
            distibutionId = "EP3DMM2C27U9Z",
            cloudFrontBaseUrl = "https://photo-tw-cdn.example",
            region = "ap-southeast-1",
            refreshMethod = AwsRegion.FERefreshMethod.Invalidate
        },
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// The TWONESTORE stage runs as TW and copies all four storage fields from TwSetting. It adds
    /// oneStoreSettings. Its singularSettings has no GameId. Unlike TwSetting and TwHuaweiSetting,
    /// it sets no xigncodeSettings, IOS_* fields or HideUIsByPC, so those stay at RegionSetting
    /// defaults.
    /// </summary>
    public static readonly RegionSetting TwOneStoreSetting = new()
    {
        timeZone = "China Standard Time",
        defaultCultureName = "zh-TW",
        buildStage = BuildStage.TWONESTORE,
        runtimeStage = BuildStage.TW,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Chinese, "zh-TW", "zh-Hant"),
            new DefaultLanguage(CommonLib.LanguageType.Chinese_Simple, "zh-CN", "zh-Hans"),
            new DefaultLanguage(CommonLib.LanguageType.English, "en"),
            new DefaultLanguage(CommonLib.LanguageType.Korean, "ko-KR"),
        },
        oneStoreSettings = new OneStoreSettings()
        {
            onestoreBase64EncodedPublicKey = "YOUR_ONESTORE_PUBLIC_KEY",
        },
        companyName = "Partner Publisher",
        packageName_And = "com.telranix.lunaonestore",
        packageName_Ios = "com.telranix.luna",
        enableMetamaskLogin = false,
        useFirebaseLogin = true,
        firebaseWebLoginSettings = new()
        {
            apiKey = "YOUR_FIREBASE_API_KEY",
            authDomain = "YOUR_TW_FIREBASE_PROJECT.firebaseapp.com"
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        productName = "LUNA : MOBILE",
        iosAppId = "YOUR_IOS_APP_ID",
        updatePage = "https://onesto.re/0000773850",
        reviewPage = "https://onesto.re/0000773850",
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        downloadVoiceOnMapLoading = true,
        singularSettings = new()
        {
            SingularAPIKey = "YOUR_SINGULAR_API_KEY",
            SingularAPISecret = "YOUR_SINGULAR_API_SECRET",
        },
        feRegions = TwSetting.feRegions,
        abRegions = TwSetting.abRegions,
        apkRegion = TwSetting.apkRegion,
        photoRegion = TwSetting.photoRegion,
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// The TWGALAXYSTORE stage runs as TW. Its galaxyStoreSettings has an empty initializer. Like
    /// TwOneStoreSetting, it takes its storage fields from TwSetting and sets no xigncodeSettings
    /// or IOS_* fields. Its update and review pages share one store listing.
    /// </summary>
    public static readonly RegionSetting TwGalaxyStoreSetting = new()
    {
        timeZone = "China Standard Time",
        defaultCultureName = "zh-TW",
        buildStage = BuildStage.TWGALAXYSTORE,
        runtimeStage = BuildStage.TW,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Chinese, "zh-TW", "zh-Hant"),
            new DefaultLanguage(CommonLib.LanguageType.Chinese_Simple, "zh-CN", "zh-Hans"),
            new DefaultLanguage(CommonLib.LanguageType.English, "en"),
            new DefaultLanguage(CommonLib.LanguageType.Korean, "ko-KR"),
        },
        galaxyStoreSettings = new GalaxyStoreSettings()
        {
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        companyName = "Partner Publisher",
        packageName_And = "com.telranix.lunagalaxystore",
        packageName_Ios = "com.telranix.luna",
        enableMetamaskLogin = false,
        useFirebaseLogin = true,
        firebaseWebLoginSettings = new()
        {
            apiKey = "YOUR_FIREBASE_API_KEY",
            authDomain = "YOUR_TW_FIREBASE_PROJECT.firebaseapp.com"
        },
        singularSettings = new()
        {
            SingularAPIKey = "YOUR_SINGULAR_API_KEY",
            SingularAPISecret = "YOUR_SINGULAR_API_SECRET",
        },
        productName = "LUNA : MOBILE",
        updatePage = "https://galaxystore.samsung.com/detail/com.telranix.lunagalaxystore",
        reviewPage = "https://galaxystore.samsung.com/detail/com.telranix.lunagalaxystore",
        iosAppId = "YOUR_IOS_APP_ID",
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        downloadVoiceOnMapLoading = true,
        feRegions = TwSetting.feRegions,
        abRegions = TwSetting.abRegions,
        apkRegion = TwSetting.apkRegion,
        photoRegion = TwSetting.photoRegion,
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
    /// <summary>
    /// The TWHUAWEI stage runs as TW and is the only setting that sets useFirebaseSystem to false.
    /// It also turns useFirebase off while keeping useFirebaseLogin and webview login on, the same
    /// login switches as ThaiHuaweiSetting. Unlike the other two Taiwan variants, it keeps
    /// xigncodeSettings and the IOS_* fields. It takes its four storage fields from TwSetting.
    /// </summary>
    public static readonly RegionSetting TwHuaweiSetting = new()
    {
        timeZone = "China Standard Time",
        defaultCultureName = "zh-TW",
        buildStage = BuildStage.TWHUAWEI,
        runtimeStage = BuildStage.TW,
        supportLanguages = new()
        {
            new DefaultLanguage(CommonLib.LanguageType.Chinese, "zh-TW", "zh-Hant"),
            new DefaultLanguage(CommonLib.LanguageType.Chinese_Simple, "zh-CN", "zh-Hans"),
            new DefaultLanguage(CommonLib.LanguageType.English, "en"),
            new DefaultLanguage(CommonLib.LanguageType.Korean, "ko-KR"),
        },
        huaweiStoreSettings = new HuaweiStoreSettings()
        {
        },
        companyName = "Partner Publisher",
        packageName_And = "com.telranix.luna.huawei",
        packageName_Ios = "com.telranix.luna",
        enableMetamaskLogin = false,
        enableGuestLogin = false,
        enableAppleLogin = false,
        enablePGSLogin = false,
        enableHuaweiLogin = true,
        useFirebase = false,
        useWebviewLogin = true,
        useFirebaseLogin = true,
        xigncodeSettings = new XignCodeSettings()
        {
            useXigncode = true,
            xigncode_license = "YOUR_XIGNCODE_LICENSE",
        },
        firebaseWebLoginSettings = new()
        {
            apiKey = "YOUR_FIREBASE_API_KEY",
            authDomain = "YOUR_TW_FIREBASE_PROJECT.firebaseapp.com"
        },
        singularSettings = new()
        {
            SingularAPIKey = "YOUR_SINGULAR_API_KEY",
            SingularAPISecret = "YOUR_SINGULAR_API_SECRET",
        },
        productName = "LUNA : MOBILE",
        iosAppId = "YOUR_IOS_APP_ID",
        updatePage = "https://appgallery.huawei.com/app/C110432877",
        reviewPage = "https://appgallery.huawei.com/app/C110432877",
        downloadVoiceOnMapLoading = true,
        buildClientInfos = new()
        {
            new("QA", "DEV", BuildClientOption.AAB),
        },
        AndroidMarketKey = "YOUR_ANDROID_MARKET_PUBLIC_KEY",
        WebClientId = "YOUR_WEB_CLIENT_ID.apps.googleusercontent.com",
        IOS_GoogleUrlScheme = "com.googleusercontent.apps.YOUR_IOS_CLIENT_ID",
        IOS_ServiceId = "com.telranix.luna.android",
        IOS_EntitlementsName = "LUNAMforasia.entitlements",
        HideUIsByPC = false,
        useFirebaseSystem = false,
        feRegions = TwSetting.feRegions,
        abRegions = TwSetting.abRegions,
        apkRegion = TwSetting.apkRegion,
        photoRegion = TwSetting.photoRegion,
        overrideDeliveryMode = DeliveryMode.DoNotPackage,
    };
}
