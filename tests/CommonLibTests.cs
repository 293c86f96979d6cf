/*
 * Tests for the string helpers and the language lookups. The constructor sets the invariant
 * culture so that decimal points and group separators in the expected strings don't depend on the
 * machine.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using CommonLib;
using Xunit;

public class StringExtentionTests
{
    public StringExtentionTests() => CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

    [Fact]
    public void StringHelpers()
    {
        // 1500 / 1024 ≈ 1.465, shown with one decimal by default (1.5) or with the given count
        // (1.46); the sign is kept.
        Assert.Equal("1.5 KB", StringExtention.SizeSuffix(1500));
        Assert.Equal("1.46 KB", StringExtention.SizeSuffix(1500, 2));
        Assert.Equal("-1.5 KB", StringExtention.SizeSuffix(-1500));
        Assert.True(((string)null).IsEmpty());
        Assert.True("a".IsNotEmpty());
        Assert.Equal(0, ((string)null).GetLength());
        Assert.Equal("a+b", new List<string> { "a", "b" }.JoinStr("+"));
        Assert.Equal("1+2", new[] { 1, 2 }.JoinStr("+"));
        Assert.Equal("1,234,567", 1234567.Cst());
        Assert.Equal("12,345,678,901", 12345678901L.Cst());

        var sb = new StringBuilder();
        sb.AppendList(new List<string> { "a", "b", "c" }, 2);
        // Each item is followed by ", ", and a line break comes after every second item, as the
        // count argument sets.
        Assert.Equal("a, b, " + Environment.NewLine + "c, ", sb.ToString());
        sb.Clear().AppendListLine(new List<string> { "a", "b", "c" }, ';');
        Assert.Equal("a;b;c", sb.ToString());
    }

    [Fact]
    public void SizeSuffixKeepsTheShownNumberBelowAThousand()
    {
        Assert.Equal("999.0 bytes", StringExtention.SizeSuffix(999));
        // The unit goes up once the number reaches 1000: 1,048,000 bytes is 1023.4 KB and so shows
        // as 1.0 MB, and 1023 bytes shows as 1.0 KB.
        Assert.Equal("1.0 MB", StringExtention.SizeSuffix(1_048_000));
        Assert.Equal("1.0 KB", StringExtention.SizeSuffix(1023));
        Assert.Equal("-1.46 KB", StringExtention.SizeSuffix(-1500, 2));
    }

    [Fact]
    public void CstPrintsZero()
    {
        Assert.Equal("0", 0.Cst());
        Assert.Equal("0", 0L.Cst());
        Assert.Equal("-1,000", (-1000).Cst());
    }

    [Fact]
    public void EmptySequencesJoinToTheEmptyValue()
    {
        Assert.Equal("-", new string[0].JoinStr(",", "-"));
        Assert.Equal("-", ((IEnumerable<int>)null).JoinStr(",", "-"));
        var sb = new StringBuilder();
        sb.AppendList(new List<string> { "a", "b" }, 0);
        // A line break count of 0 means no breaks at all.
        Assert.Equal("a, b, ", sb.ToString());
    }
}

public class DefaultLanguageTests
{
    [Fact]
    public void CulturesAndComparers()
    {
        // Cultures match without regard to case, and a bare "EN" also matches en-GB. The default
        // is the first culture in lowercase, and a language with no cultures has null.
        var thai = new DefaultLanguage(LanguageType.Thai, "th-TH", "EN");
        Assert.True(thai.ContainsCulture("TH-th"));
        Assert.True(thai.ContainsCulture("en-GB"));
        Assert.False(thai.ContainsCulture("ko-KR"));
        Assert.Equal("th-th", thai.GetDefaultCulture());
        Assert.Null(new DefaultLanguage(LanguageType.English).GetDefaultCulture());

        var byLanguage = new Dictionary<LanguageType, int>(new LanguageTypeComparer()) { { LanguageType.Thai, 1 } };
        Assert.Equal(1, byLanguage[LanguageType.Thai]);
        Assert.False(byLanguage.ContainsKey(LanguageType.Korean));
        // Nationality has no named members, so the keys are cast numbers; the comparer must still
        // tell 3 from 4.
        var byNationality = new Dictionary<Nationality, int>(new NationalityComparer()) { { (Nationality)3, 1 } };
        Assert.Equal(1, byNationality[(Nationality)3]);
        Assert.False(byNationality.ContainsKey((Nationality)4));
    }
}
