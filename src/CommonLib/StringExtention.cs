/*
 * Formatting helpers for sizes, strings and lists, plus culture matching per language. SizeSuffix
 * scales a byte count by 1024 until it prints below 1000, and the join helpers return a fallback
 * for null or empty input. DefaultLanguage keeps lowercased culture names for one LanguageType.
 * The two comparers compare and hash LanguageType and Nationality keys as their integer values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public static class StringExtention
{
    static readonly string[] SizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

    public static string SizeSuffix(long value, int decimalPlaces = 1)
    {
        // Negative sizes print as their magnitude with a leading minus sign.
        if (value < 0)
            return "-" + SizeSuffix(-value, decimalPlaces);

        int i = 0;
        decimal dValue = value;
        // Testing the rounded value moves up a unit whenever the number would print as 1000. For
        // example, 999.96 bytes at one decimal rounds to 1000.0, divides to about 0.98 and prints
        // "1.0 KB". Likewise, 1,048,576 divides twice and gives "1.0 MB".
        while (Math.Round(dValue, decimalPlaces) >= 1000)
        {
            dValue /= 1024;
            i++;
        }

        return string.Format("{0:n" + decimalPlaces + "} {1}", dValue, SizeSuffixes[i]);
    }

    public static bool IsEmpty(this string str)
    {
        return string.IsNullOrEmpty(str);
    }

    public static bool IsNotEmpty(this string str)
    {
        return !string.IsNullOrEmpty(str);
    }

    public static int GetLength(this string str)
    {
        if (str.IsEmpty())
            return 0;

        return str.Length;
    }

    public static string JoinStr(this IEnumerable<string> strs, string sep, string emptyval = "")
    {
        // Null and empty sequences both yield emptyval.
        if (strs == null || ContainerExtention.Count(strs, t => true) == 0)
            return emptyval;

        return string.Join(sep, strs);
    }

    public static string JoinStr<T>(this IEnumerable<T> strs, string sep, string emptyval = "")
    {
        if (strs == null || ContainerExtention.Count(strs, t => true) == 0)
            return emptyval;

        return string.Join(sep, strs);
    }

    /// <summary>
    /// Zero prints as 0; group separators follow the current culture.
    /// </summary>
    public static string Cst(this int a)
    {
        return a.ToString("###,###,###,##0");
    }

    public static string Cst(this long a)
    {
        return a.ToString("###,###,###,###,###,###,##0");
    }

    public static void AppendList(this StringBuilder sb, List<string> list, int length = 10)
    {
        // Every item, the last included, gets a trailing ", ". A line break follows each length
        // items, so 25 items at length 10 give two breaks. A length of zero or less never matches
        // the counter, so everything stays on one line.
        int count = 0;
        foreach (var e in list)
        {
            sb.Append($"{e}, ");
            count++;
            if (count == length)
            {
                count = 0;
                sb.AppendLine();
            }
        }
    }

    public static void AppendListLine(this StringBuilder sb, List<string> list, char delimeter = ',')
    {
        // The delimiter goes only between items, and no line break is added.
        for (int i = 0; i < list.Count; i++)
        {
            sb.Append(list[i]);
            if (i < list.Count - 1)
                sb.Append(delimeter);
        }
    }
}

namespace CommonLib
{
    public class DefaultLanguage
    {
        public LanguageType language;
        public List<string> defaultCultures;

        public DefaultLanguage(LanguageType language, params string[] defaultCultureNames)
        {
            this.language = language;
            this.defaultCultures = defaultCultureNames.ToList().ConvertAll(e => e.ToLower());
        }

        public bool ContainsCulture(string cultureName)
        {
            // This is a substring match, so a stored "ko" accepts "ko-KR". A null cultureName
            // throws.
            return defaultCultures.Exists(e => cultureName.ToLower().Contains(e));
        }

        public string GetDefaultCulture()
        {
            return defaultCultures.Get(0);
        }
    }

    // enum 을 key로 하는 Dictionary 의 경우 Equals의 박싱 버그를 회피하기 위한 comparer
    public struct LanguageTypeComparer : IEqualityComparer<LanguageType>
    {
        public bool Equals(LanguageType x, LanguageType y)
        {
            return x == y;
        }

        public int GetHashCode(LanguageType obj)
        {
            return (int)obj;
        }
    }

    // enum 을 key로 하는 Dictionary 의 경우 Equals의 박싱 버그를 회피하기 위한 comparer
    public struct NationalityComparer : IEqualityComparer<Nationality>
    {
        public bool Equals(Nationality x, Nationality y)
        {
            return x == y;
        }

        public int GetHashCode(Nationality obj)
        {
            return (int)obj;
        }
    }
}
