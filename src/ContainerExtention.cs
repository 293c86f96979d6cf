using System;
using System.Collections.Generic;

public static class ContainerExtention
{
    public static T Last<T>(List<T> list)
    {
        return list[list.Count - 1];
    }

    public static int Count<T>(IEnumerable<T> src, Func<T, bool> pred)
    {
        int count = 0;
        foreach (var e in src)
        {
            if (pred(e))
                count++;
        }
        return count;
    }

    /// <summary>
    /// An absent key gives defaultValue.
    /// </summary>
    public static V Get<K, V>(this Dictionary<K, V> dic, K key, V defaultValue = default)
    {
        return dic.TryGetValue(key, out var val) ? val : defaultValue;
    }

    /// <summary>
    /// Adds the key or replaces its value.
    /// </summary>
    public static void Set<K, V>(this Dictionary<K, V> dic, K key, V val)
    {
        dic[key] = val;
    }

    /// <summary>
    /// An index out of range gives default.
    /// </summary>
    public static T Get<T>(this List<T> list, int index)
    {
        return index >= 0 && index < list.Count ? list[index] : default;
    }

    public static T RemoveAndGetLast<T>(this List<T> list)
    {
        var last = Last(list);
        list.RemoveAt(list.Count - 1);
        return last;
    }

    /// <summary>
    /// Null counts as empty.
    /// </summary>
    public static bool IsEmpty<T>(this List<T> list)
    {
        return list == null || list.Count == 0;
    }

    public static bool IsNotEmpty<T>(this List<T> list)
    {
        return !list.IsEmpty();
    }
}
