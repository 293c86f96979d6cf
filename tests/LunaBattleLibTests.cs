/*
 * Tests for a CRC-16 builder, a cached enum helper and a 64-bit id generator. GetMasked returns
 * bits minBit to maxBit−1 and then moves maxBit down to minBit, so reads in a row walk down the id
 * from its top. The id tests read a type field in bits 25–31, a 2-bit sub field in bits 23–24 and
 * a 23-bit sequence in bits 0–22, while GetTime reads back a time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using ElbeRio.ProjSetting;
using LunaBattleLib;
using Xunit;

public class Crc16Tests
{
    [Fact]
    public void Crc16OverEachInput()
    {
        // The check value of the reflected 0x8005 CRC with zero start and no final XOR.
        Assert.Equal(0xBB3D, new Crc16().Compute("123456789").Build());
        // Bytes, strings and input split into pieces must all give the same sum, so chained
        // Compute calls extend one running CRC.
        Assert.Equal(0xBB3D, new Crc16().Compute(Encoding.ASCII.GetBytes("123456789")).Build());
        Assert.Equal(0xBB3D, new Crc16().Compute("1234").Compute((byte)'5').Compute("6789").Build());
        // Numbers go in as their BitConverter bytes, in machine byte order.
        Assert.Equal(new Crc16().Compute(BitConverter.GetBytes(12345)).Build(), new Crc16().Compute(12345).Build());
        Assert.Equal(new Crc16().Compute(BitConverter.GetBytes(12345UL)).Build(), new Crc16().Compute(12345UL).Build());
        // Empty and null strings add nothing to the sum.
        Assert.Equal(0xBB3D, new Crc16().Compute("123456789").Compute("").Compute((string)null).Build());
    }
}

public class EnumUtilTests
{
    [Fact]
    public void EnumCache()
    {
        Assert.Equal(Enum.GetValues<BuildStage>(), EnumUtil<BuildStage>.GetValues());
        Assert.Equal(BuildStage.TW, EnumUtil<BuildStage>.Convert((int)BuildStage.TW));
        Assert.Equal(BuildStage.KORNEW, EnumUtil<BuildStage>.Parse("kornew"));
        // The bool turns on case-insensitive matching, and Parse without it ignores case by
        // default (compare the Parse call that throws below).
        Assert.True(EnumUtil<BuildStage>.TryParse("Jp", true, out var jp));
        Assert.Equal(BuildStage.JP, jp);
        Assert.True(EnumUtil<BuildStage>.IsValid((int)BuildStage.CN));
    }

    [Fact]
    public void UnnamedValuesAndCaseRules()
    {
        // Convert casts without checking names; only IsValid tells 99 apart from the named values.
        Assert.Equal((BuildStage)99, EnumUtil<BuildStage>.Convert(99));
        Assert.False(EnumUtil<BuildStage>.IsValid(99));
        Assert.False(EnumUtil<BuildStage>.TryParse("jp", false, out _));
        Assert.False(EnumUtil<BuildStage>.TryParse("nowhere", true, out _));
        Assert.Throws<ArgumentException>(() => EnumUtil<BuildStage>.Parse("kornew", false));
    }

    [Fact]
    public void EnumsOfOtherUnderlyingTypes()
    {
        // Same helper on an enum of another underlying type, where 3 has no name.
        Assert.Equal(Uid.ContentIdFlag.CastleState, EnumUtil<Uid.ContentIdFlag>.Convert(2));
        Assert.Equal((Uid.ContentIdFlag)3, EnumUtil<Uid.ContentIdFlag>.Convert(3));
        Assert.False(EnumUtil<Uid.ContentIdFlag>.IsValid(3));
        Assert.Equal("4", Uid.ContentIdFlag.GuildPvP.toSerializeKey());
    }
}

public class UidTests
{
    static int Field(ulong id, int maxBit, int minBit) => Uid.GetMasked(id, ref maxBit, minBit);

    [Fact]
    public void IdsCarryTimeTypeFlagsAndSequence()
    {
        // Init sets the type field of unique ids, 5 here; it is put back to 0 afterwards because
        // the state is static.
        Uid.Init(5);
        var unique = Uid.genUnique();
        Assert.InRange(DateTime.Now - Uid.GetTime(unique), TimeSpan.Zero, TimeSpan.FromSeconds(2));
        Assert.Equal(5, Field(unique, 32, 25));
        Assert.Equal(0, Field(unique, 25, 23));
        // Each call takes the next sequence number.
        Assert.Equal(Field(unique, 23, 0) + 1, Field(Uid.genUnique(), 23, 0));
        Uid.Init(0);

        Assert.True(Uid.IsPartyPublic(Uid.genPartyId(true)));
        Assert.False(Uid.IsPartyPublic(Uid.genPartyId(false)));

        var boss = Uid.genMon(Uid.EntityIdFlag.Boss);
        Assert.True(Uid.IsBoss(boss));
        Assert.False(Uid.IsAI(boss));
        var ai = Uid.genSpawn(Uid.EntityIdFlag.AI);
        Assert.True(Uid.IsAI(ai));
        // Ids made by genSpawn and genMon carry one fixed time rather than the current one.
        Assert.Equal(new DateTime(2018, 1, 1), Uid.GetTime(ai));
        Assert.False(Uid.IsBoss(Uid.genUnique()));

        // Npc ids come from a hash that stays the same across runs, so the same name always gives
        // the same id.
        Assert.Equal(Uid.genNpc("merchant"), Uid.genNpc("merchant"));
        Assert.Equal((int)Uid.EntityIdFlag.Npc, Field(Uid.genNpc("merchant"), 32, 25));

        // 0x05000000 is CastleState (2) in bits 25–31 plus 2 in bits 23–24, with every other bit
        // zero.
        Assert.Equal(0x05000000UL, Uid.genStaticContentsId(Uid.ContentIdFlag.CastleState));
        Assert.Equal(0x05000000UL, Uid.ContentsIds.CastleState);
        var dynamic = Uid.genDynamicContentsId(Uid.ContentIdFlag.GuildPvP);
        Assert.Equal((int)Uid.ContentIdFlag.GuildPvP, Field(dynamic, 32, 25));
        Assert.Equal(2, Field(dynamic, 25, 23));
    }

    [Fact]
    public void NpcIdOfANegativeHashKeepsItsSequenceInTwentyThreeBits()
    {
        // This name's hash is negative; the test checks that the type field still reads Npc and
        // the flags stay clear.
        Assert.True("npc_001".GetDeterministicHashCode() < 0);
        var npc = Uid.genNpc("npc_001");
        Assert.Equal((int)Uid.EntityIdFlag.Npc, Field(npc, 32, 25));
        Assert.False(Uid.IsAI(npc));
        Assert.False(Uid.IsBoss(npc));
        Assert.Equal(new DateTime(2018, 1, 1), Uid.GetTime(npc));
    }

    [Fact]
    public void SequenceKeepsItsTwentyThreeBitsAfterTheCounterWraps()
    {
        // Reflection sets the private counter to int.MaxValue, so the next call wraps it to
        // int.MinValue and the one after to int.MinValue+1, whose low 23 bits are 1 with bits
        // 23–31 zero. ResetSeq puts the static counter back before the asserts run.
        typeof(Uid).GetField("_seq", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, int.MaxValue);
        Uid.genUnique();
        var unique = Uid.genUnique();
        Uid.ResetSeq();
        Assert.Equal(1, Field(unique, 23, 0));
        Assert.Equal(0, Field(unique, 32, 23));
        Assert.InRange(DateTime.Now - Uid.GetTime(unique), TimeSpan.Zero, TimeSpan.FromSeconds(2));
    }

    [Fact]
    public void OnlyEntityIdsAreBossesOrAIs()
    {
        Assert.False(Uid.IsAI(Uid.ContentsIds.CastleState));
        Assert.False(Uid.IsBoss(Uid.genStaticContentsId(Uid.ContentIdFlag.BattleState)));
        Assert.False(Uid.IsBoss(Uid.genDynamicContentsId(Uid.ContentIdFlag.BattleState)));
    }

    [Fact]
    public void GetMaskedReadsFieldsFromTheTop()
    {
        int maxBit = 64;
        Assert.Equal(0x3F, Uid.GetMasked(ulong.MaxValue, ref maxBit, 58));
        Assert.Equal(58, maxBit);
        Assert.Equal(0xF, Uid.GetMasked(ulong.MaxValue, ref maxBit, 54));
        // Reading a time from a contents id throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => Uid.GetTime(Uid.ContentsIds.GuildPvP));
    }

    [Fact]
    public void DeterministicHashCodeIsFixedAcrossRuns()
    {
        // The fixed values pin the hash across processes, unlike string.GetHashCode, which .NET
        // randomizes for each process; the last check shows that character order matters.
        Assert.Equal(757602046, "".GetDeterministicHashCode());
        Assert.Equal(630121514, "merchant".GetDeterministicHashCode());
        Assert.NotEqual("ab".GetDeterministicHashCode(), "ba".GetDeterministicHashCode());
    }
}
