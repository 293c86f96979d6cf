/*
 * Enums that name build stages, target groups, client package formats and delivery modes, plus
 * BuildPlatform, which wraps a target group. BuildPlatform prints as its group name, the form that
 * build version file names carry, such as BUILDCODE_THAI_Standalone in the tests.
 */
namespace ElbeRio.ProjSetting
{
    /// <summary>
    /// Members take implicit values from 0 in order, with TW being 14, so inserting or reordering
    /// members changes every numeric key after that point.
    /// </summary>
    public enum BuildStage
    {
        INTERNAL,
        SOUL,
        THAI,
        THAIHUAWEI,
        KOR,
        KORNEW,
        PH,
        PHPC,
        SG,
        MY,
        KOR19,
        KORONESTORE,
        KORONESTORE19,
        KORGALAXYSTORE,
        TW,
        TWONESTORE,
        TWGALAXYSTORE,
        TWHUAWEI,
        ID,
        IN,
        JP,
        CN,
    }

    public enum SoulBuildTargetGroup
    {
        Android,
        iOS,
        Standalone,
    }

    public class BuildPlatform
    {
        public SoulBuildTargetGroup buildTargetGroup;

        /// <summary>
        /// Reads as its target group, as in build version file names.
        /// </summary>
        public override string ToString() => buildTargetGroup.ToString();
    }

    public enum BuildClientOption
    {
        APK,
        AAB,
    }

    public enum DeliveryMode
    {
        DoNotPackage,
    }
}
