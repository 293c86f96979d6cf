/*
 * xUnit tests that pin the region table: lookup by stage, name or alias, product and package
 * names, version file paths, runtime stage groups and the build storage URL. The first test also
 * expects THAI as both the default and the current stage, which reads static state in
 * BuildSetting.
 */
using System;
using System.Linq;
using CommonLib;
using ElbeRio.CloudStorage;
using ElbeRio.ProjSetting;
using Xunit;

// BuildTestSetting writes to the working folder and most of the library keeps static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BuildSettingTests
{
    static BuildPlatform Platform(SoulBuildTargetGroup group) => new BuildPlatform { buildTargetGroup = group };

    [Fact]
    public void RegionSettingsOfTheProject()
    {
        var thai = BuildSetting.getSetting("th");
        // Same rather than Equal: lookup by alias and lookup by enum must return the one stored
        // instance.
        Assert.Same(BuildSetting.getSetting(BuildStage.THAI), thai);
        Assert.Equal(BuildStage.KORNEW, BuildSetting.getSetting("KorNew").buildStage);
        Assert.Equal("LunaM : TH", BuildSetting.getProductName(BuildStage.THAI));
        Assert.Equal("com.lorlevia.lunamth.sa", BuildSetting.getPackageName(BuildStage.THAI, Platform(SoulBuildTargetGroup.Standalone)));
        Assert.Equal("BuildSetting/BUILDCODE_THAI_Standalone.txt",
            BuildSetting.GetBuildVersionFile(BuildStage.THAI, Platform(SoulBuildTargetGroup.Standalone)));
        Assert.Equal(new[] { BuildStage.THAI, BuildStage.THAIHUAWEI },
            BuildSetting.getSettingsByRuntimeStage(BuildStage.THAI).Select(e => e.buildStage));
        // Both sides are sorted, so this checks which stages exist and not their order.
        Assert.Equal(Enum.GetValues<BuildStage>().OrderBy(e => e), BuildSetting.GetAllStages().OrderBy(e => e));
        Assert.Equal(BuildStage.THAI, BuildSetting.GetDefaultStage());
        Assert.Same(thai, BuildSetting.instance.currentSetting);
        Assert.Equal(BuildStage.THAI, BuildSetting.runtimeStage);
        // The build storage must be an AWS bucket whose URL has the form
        // bucket.s3.region.amazonaws.com/key.
        var storage = Assert.IsType<AwsRegion>(BuildSetting.BuildAwsSetting);
        Assert.Equal("https://lunafe.s3.ap-northeast-2.amazonaws.com/k", storage.GetUrl("k"));
    }

    [Fact]
    public void GetSettingByNameMatchesCaseLessNamesAndLowercaseAliases()
    {
        Assert.Equal(BuildStage.SOUL, BuildSetting.getSetting("SO").buildStage);
        Assert.Equal(BuildStage.TWHUAWEI, BuildSetting.getSetting("twHuawei").buildStage);
        // An unknown name throws a plain Exception whose message ends with the name that was asked
        // for.
        var error = Assert.Throws<Exception>(() => BuildSetting.getSetting("nowhere"));
        Assert.Equal("BuildStage Error = nowhere", error.Message);
        // A stage value outside the enum throws as well.
        Assert.Throws<Exception>(() => BuildSetting.getSetting((BuildStage)99));
    }

    [Fact]
    public void PackageNamePerPlatform()
    {
        Assert.Equal("com.partnerkr.luna", BuildSetting.getPackageName(BuildStage.KOR, Platform(SoulBuildTargetGroup.Android)));
        Assert.Equal("com.lorlevia.lunakor19", BuildSetting.getPackageName(BuildStage.KOR, Platform(SoulBuildTargetGroup.iOS)));
        // A missing package name comes back as null; only a target group outside the enum throws.
        Assert.Null(BuildSetting.getPackageName(BuildStage.KOR, Platform(SoulBuildTargetGroup.Standalone)));
        var error = Assert.Throws<Exception>(() => BuildSetting.getPackageName(BuildStage.KOR, Platform((SoulBuildTargetGroup)99)));
        Assert.Equal("getPackageName failed", error.Message);
    }

    [Fact]
    public void StagesSharingABuildCodeStageShareOneVersionFile()
    {
        // PHPC's build code stage is PH, so PHPC reads PH's file.
        Assert.Equal("BuildSetting/BUILDCODE_PH_Standalone.txt",
            BuildSetting.GetBuildVersionFile(BuildStage.PHPC, Platform(SoulBuildTargetGroup.Standalone)));
        // Sequence equality, so the order of each group is pinned as well as its members.
        Assert.Equal(new[] { BuildStage.KOR, BuildStage.KORNEW, BuildStage.KOR19, BuildStage.KORONESTORE, BuildStage.KORONESTORE19, BuildStage.KORGALAXYSTORE },
            BuildSetting.getSettingsByRuntimeStage(BuildStage.KOR).Select(e => e.buildStage));
        Assert.Equal(new[] { BuildStage.KORNEW }, BuildSetting.getSettingsByRuntimeStage(BuildStage.KORNEW).Select(e => e.buildStage));
    }

    [Fact]
    public void TaiwanSettingsMapEachChineseScriptToItsLanguage()
    {
        foreach (var setting in BuildSetting.getSettingsByRuntimeStage(BuildStage.TW))
        {
            // Find returns null when no language has the tag, and reading .language on null would
            // fail with a NullReferenceException rather than an assertion.
            Assert.Equal(LanguageType.Chinese_Simple, setting.supportLanguages.Find(e => e.ContainsCulture("zh-Hans-TW")).language);
            Assert.Equal(LanguageType.Chinese, setting.supportLanguages.Find(e => e.ContainsCulture("zh-Hant-TW")).language);
        }
    }
}
