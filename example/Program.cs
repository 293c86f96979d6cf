// Looks up a region by stage name or alias: dotnet run --project example -- th
using System;
using System.Linq;
using ElbeRio.ProjSetting;

// Exactly one argument is required; anything else prints usage and exits with 2, apart from exit 1
// for a failed lookup.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: Example <stage name or alias>");
    return 2;
}

RegionSetting setting;
try
{
    // Takes a stage name or an alias; an unknown one throws, and only its message is printed.
    setting = BuildSetting.getSetting(args[0]);
}
catch (Exception ex)
{
    Console.Error.WriteLine(ex.Message);
    return 1;
}

var stage = setting.buildStage;
Console.WriteLine($"stage: {stage}");
Console.WriteLine($"product name: {BuildSetting.getProductName(stage)}");
// One BuildPlatform per target group, so each package line prints the group name through ToString.
var platforms = new[] { SoulBuildTargetGroup.Android, SoulBuildTargetGroup.iOS, SoulBuildTargetGroup.Standalone }
    .Select(group => new BuildPlatform { buildTargetGroup = group }).ToArray();
foreach (var platform in platforms)
    Console.WriteLine($"package name ({platform}): {BuildSetting.getPackageName(stage, platform)}");
// platforms[2] is the Standalone entry of the array above.
Console.WriteLine($"build version file (Standalone): {BuildSetting.GetBuildVersionFile(stage, platforms[2])}");
// For "th" the tests expect THAI and THAIHUAWEI here.
var shared = BuildSetting.getSettingsByRuntimeStage(setting.runtimeStage).Select(e => e.buildStage);
Console.WriteLine($"runtime stage {setting.runtimeStage} shared by: {string.Join(", ", shared)}");
return 0;
