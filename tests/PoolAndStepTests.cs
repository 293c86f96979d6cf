/*
 * Checks three helpers: a pool of fixed-size send buffers that reuses the most recently released
 * buffer first, and two static, name-keyed tables. StepLog records lines only for names toggled on
 * and between start and end. StepTime times each checkpoint until the next one or the end. Each
 * test uses its own names, and toggles are switched back off, because the tables persist across
 * tests.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class SendBufferPoolTests
{
    [Fact]
    public void LastReleasedIsAllocatedFirst()
    {
        // 16 is the length every allocated buffer must have.
        var pool = new SendBufferPool(16);
        var a = pool.AllocSendBuffer();
        var b = pool.AllocSendBuffer();
        Assert.Equal(16, a.Length);
        Assert.NotSame(a, b);
        pool.ReleaseSendBuffer(a);
        pool.ReleaseSendBuffer(b);
        // b was released last, so it comes back first; once both are reused the pool is empty and
        // the next buffer must be new.
        Assert.Same(b, pool.AllocSendBuffer());
        Assert.Same(a, pool.AllocSendBuffer());
        var c = pool.AllocSendBuffer();
        Assert.NotSame(a, c);
        Assert.NotSame(b, c);
    }
}

public class StepLogTests
{
    [Fact]
    public void ToggledNameLogsBetweenStartAndEnd()
    {
        Assert.True(StepLog.toggle("load"));
        // The list kept here is the one the log appends to, so later lines show up in it, and end
        // with true empties it.
        var entries = StepLog.logTable["load"];
        StepLog.start("load");
        StepLog.log("load", "step {0}", 1);
        Assert.Equal(new[] { "Start", "step 1" }, entries);
        // The name goes in double angle brackets, followed by one line per entry, each ending in a
        // newline.
        Assert.Equal($"<<load>>{Environment.NewLine}Start{Environment.NewLine}step 1{Environment.NewLine}",
            StepLog.makeTableString("load", entries));
        StepLog.end("load", true);
        Assert.Empty(entries);
        Assert.False(StepLog.toggle("load"));
    }

    [Fact]
    public void NamesNotToggledOnOrNotStartedLogNothing()
    {
        StepLog.start("off");
        StepLog.log("off", "x");
        StepLog.end("off", true);
        // A name never toggled on gets no table entry at all, even after start, log and end.
        Assert.False(StepLog.logTable.ContainsKey("off"));

        StepLog.toggle("idle");
        StepLog.log("idle", "x");
        // Toggled on but not started, the log drops the line.
        Assert.Empty(StepLog.logTable["idle"]);
        StepLog.toggle("idle");
    }
}

public class StepTimeTests
{
    [Fact]
    public void CheckpointsAreTimedUntilTheNext()
    {
        StepTime.start("boot");
        StepTime.check("boot", "load");
        StepTime.check("boot", "parse");
        // The second end returns null because timing for the name already ended.
        var steps = StepTime.end("boot", true);
        Assert.Equal(new[] { "load", "parse" }, steps.ConvertAll(e => e.step));
        Assert.Null(StepTime.end("boot", false));

        var t = new DateTime(2024, 1, 1);
        var table = StepTime.makeTableString("boot",
            new List<StepTime.Data> { new("load", t), new("parse", t.AddMilliseconds(120)) }, t.AddMilliseconds(200));
        Assert.Equal($"[boot]{Environment.NewLine}load : 120{Environment.NewLine}parse : 80{Environment.NewLine}", table);
    }

    [Fact]
    public void CheckBeforeStartRecordsNothing()
    {
        // A check before start records nothing, and a repeated start neither fails nor adds steps,
        // so end returns an empty list.
        StepTime.check("late", "x");
        StepTime.start("late");
        StepTime.start("late");
        Assert.Empty(StepTime.end("late", false));
    }
}
