/*
 * Tests for the JSON extension methods. Enums are written by name, option flags indent the output
 * or drop null and default members, and failed reads give default values.
 */
using System.Collections.Generic;
using ElbeRio.ProjSetting;
using LunaBattleLib;
using Xunit;

public class JsonSerializeTests
{
    public class Sample
    {
        public string name;
        public int count;
        public BuildStage stage;
        public List<int> items = new() { 1 };
    }

    [Fact]
    public void SerializeAndDeserialize()
    {
        var sample = new Sample { name = null, stage = BuildStage.TW, items = null };
        Assert.Equal("{\"name\":null,\"count\":0,\"stage\":\"TW\",\"items\":null}", sample.serializeToJson());
        // With the last two flags set, the null name, the zero count and the null items are all
        // left out.
        Assert.Equal("{\"stage\":\"TW\"}", sample.serializeToJson(false, true, true));
        Assert.Contains("\n  \"stage\": \"TW\"", sample.serializeToJson(true));

        var read = "{\"name\":\"a\",\"stage\":\"KOR\"}".deserializeFromJson<Sample>();
        Assert.Equal(("a", BuildStage.KOR), (read.name, read.stage));
        Assert.Equal(BuildStage.JP, ((Sample)"{\"stage\":\"JP\"}".deserializeFromJson(typeof(Sample))).stage);
        Assert.Equal(new List<int> { 1, 2 }, "[1,2]".deserializeListFromJson<int>());

        Assert.Equal("s", "s".toSerializeKey());
        // Enum keys use the underlying number, 14 for TW.
        Assert.Equal("14", BuildStage.TW.toSerializeKey());
        Assert.Equal("5", 5.toSerializeKey());
    }

    [Fact]
    public void ReadingIntoATypeReplacesInitialisedMembers()
    {
        // The generic read adds to the list from the field initialiser ([1] then 2), while the
        // read by Type gives only [2]; the test pins both results.
        Assert.Equal(new List<int> { 1, 2 }, "{\"items\":[2]}".deserializeFromJson<Sample>().items);
        Assert.Equal(new List<int> { 2 }, ((Sample)"{\"items\":[2]}".deserializeFromJson(typeof(Sample))).items);
    }

    [Fact]
    public void FailuresGiveDefaults()
    {
        Assert.Null("not json".deserializeFromJson<Sample>());
        Assert.Equal(0, "not json".deserializeFromJson<int>(false));
        Assert.Null("not json".deserializeFromJson(typeof(Sample)));
        // A JSON null reads as an empty list, not as null.
        Assert.Empty("null".deserializeListFromJson<int>());
    }
}
