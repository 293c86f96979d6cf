/*
 * Tests for a disposable list wrapper and for the flushed flag of a log base class. The wrapper
 * passes list operations through to the list it wraps; on dispose it empties that list and drops
 * its reference, and a second dispose or a dispose on a default value does not throw.
 */
using System.Collections.Generic;
using ElbeRio.CSLog;
using ElbeRio.ObjPool;
using Xunit;

public class ListPooledTests
{
    [Fact]
    public void PooledListIsEmptiedOnDispose()
    {
        var list = new List<int> { 1, 2 };
        using (var pooled = new ListPooled<int>(list))
        {
            pooled.Add(3);
            pooled.AddRange(new[] { 4 });
            Assert.Equal(4, pooled.Count);
            Assert.Equal(4, pooled.Last());
            Assert.Equal(3, pooled[2]);
            Assert.True(pooled.Contains(2));
            Assert.Equal(1, pooled.FindIndex(e => e == 2));
            Assert.Same(list, pooled.GetList());
        }
        // Dispose clears the caller's own list.
        Assert.Empty(list);

        var twice = new ListPooled<int>(new List<int>());
        twice.Dispose();
        twice.Dispose();
        Assert.Null(twice.GetList());
        // A default value holds no list, and Dispose must still not throw.
        default(ListPooled<int>).Dispose();
    }
}

public class CSLogBaseTests
{
    class CountingLog : CSLogBase
    {
        public int clears;
        public override string GetLogType() => "test";
        public override void Clear() => clears++;
        public override void Dispose() { }
        public override void AddData(string key, int val) { }
        public override void AddData(string key, string val) { }
        public override void AddData(string key, bool val) { }
        public override void AddData(string key, ulong val) { }
        public override void AddData(string key, float val) { }
        public override void AddData(string key, float val, int digits) { }
        public override void AddData(string key, double val) { }
    }

    [Fact]
    public void FlushedFlagAndFlush()
    {
        var log = new CountingLog();
        IFlushable flushable = log;
        Assert.False(flushable.GetFlushed());
        // Every call to SetFlushed runs Clear, whether it sets or unsets the flag; Flush clears
        // once more and leaves the flag true, which gives counts of 1, 2 and 3.
        flushable.SetFlushed(true);
        Assert.True(flushable.GetFlushed());
        Assert.Equal(1, log.clears);
        flushable.Flush();
        Assert.True(flushable.GetFlushed());
        Assert.Equal(2, log.clears);
        flushable.SetFlushed(false);
        Assert.False(flushable.GetFlushed());
        Assert.Equal(3, log.clears);
    }
}
