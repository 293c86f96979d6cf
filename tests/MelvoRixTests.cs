/*
 * Checks version records and the build-test setting from the outside. A version record is parsed
 * from JSON or from a bare build code, written to a temp file and read back. The setting is saved
 * through a callback, persisted to buildtestsetting.txt in the current folder and then cleared.
 */
using System.IO;
using ElbeRio.ProjSetting;
using MelvoRix;
using Xunit;

public class MelvoRixTests
{
    [Fact]
    public void VersionInfoParseReadAndShow()
    {
        // All three fields are strings; ToString joins version and build code, giving "1.2.3
        // (42)".
        var json = VersionInfo.Parse("{\"version\":\"1.2.3\",\"buildCode\":\"42\",\"baseBuildCode\":\"40\"}");
        Assert.Equal(("1.2.3", "42", "40"), (json.version, json.buildCode, json.baseBuildCode));
        Assert.Equal("1.2.3 (42)", json.ToString());
        Assert.False(json.IsNone());
        Assert.True(VersionInfo.None.IsNone());

        var path = Path.GetTempFileName();
        File.WriteAllText(path, json.serializeToJson());
        Assert.Equal("42", VersionInfo.ReadFile(path).buildCode);
        File.Delete(path);
        // The file was just deleted, so the assertion expects ReadFile to return null rather than
        // throw.
        Assert.Null(VersionInfo.ReadFile(path));
    }

    [Fact]
    public void BareBuildCodeIsVersionOneBaseOne()
    {
        // A bare number is taken as the build code, with version 1.0.0 and base build code 1
        // filled in; a bare "0" must come out as a None record.
        var bare = VersionInfo.Parse("42");
        Assert.Equal(("1.0.0", "42", "1"), (bare.version, bare.buildCode, bare.baseBuildCode));
        Assert.True(VersionInfo.Parse("0").IsNone());
    }

    [Fact]
    public void BuildTestSettingSavesLoadsAndClears()
    {
        // Clearing first removes any file left in the current folder by an earlier run, so the
        // null check starts from a known state.
        BuildTestSetting.Clear();
        Assert.Null(BuildTestSetting.instance);

        BuildTestSetting.Save(s => { s.buildStage = BuildStage.TW; s.buildCode = 7; });
        Assert.True(File.Exists("buildtestsetting.txt"));
        Assert.Equal((BuildStage.TW, 7), (BuildTestSetting.instance.buildStage, BuildTestSetting.instance.buildCode));

        // This save changes only buildCode, yet the file must still hold the TW stage from the
        // first save.
        BuildTestSetting.Save(s => s.buildCode = 8);
        Assert.Contains("\"buildStage\":\"TW\",", File.ReadAllText("buildtestsetting.txt"));
        Assert.Contains("\"buildCode\":8", File.ReadAllText("buildtestsetting.txt"));

        BuildTestSetting.Clear();
        Assert.False(File.Exists("buildtestsetting.txt"));
        Assert.Null(BuildTestSetting.instance);
    }
}
