/*
 * Measures named sequences of steps. start opens a list for a name, check stamps a step with the
 * current time, and end removes the list, returns it and can log a table of durations. Calls for a
 * name that was not started are ignored, and end then returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LunaBattleLib;

public class StepTime
{
    public struct Data
    {
        public string step;
        public DateTime startTime;

        public Data(string s, DateTime t)
        {
            step = s;
            startTime = t;
        }
    }

    public static Dictionary<string, List<Data>> steptimeTable = new Dictionary<string, List<Data>>();

    public static void start(string name)
    { 
        // Calling start for a name that is already open keeps its recorded steps.
        if (!steptimeTable.ContainsKey(name))
            steptimeTable.Add(name, new List<Data>());
    }

    public static void check(string name, string step)
    { 
        if (!steptimeTable.ContainsKey(name))
            return;

        var now = DateTime.Now;
        steptimeTable[name].Add(new Data(step, now));
    }

    public static List<Data> end(string name, bool logToLogger)
    {
        if (!steptimeTable.ContainsKey(name))
            return null;

        var endTime = DateTime.Now;
        var temp = steptimeTable.Get(name);
        steptimeTable.Remove(name);

        if (logToLogger)
            Logger.Log(makeTableString(name, temp, endTime));

        return temp;
    }

    public static string makeTableString(string name, List<Data> temp, DateTime endTime)
    {
        StringBuilder sb = new StringBuilder();

        sb.AppendLine($@"[{name}]");

        DateTime now = DateTime.Now;
        string prev = null;
        // Each step is timed up to the next check, and the last step up to endTime. For example,
        // checks "load" at 0 ms and "parse" at 40 ms with end at 100 ms print "load : 40" and
        // "parse : 60". The initial now is replaced before it is used.
        foreach (var e in temp)
        {
            if (prev != null)
            {
                int elapsed = (int)(e.startTime - now).TotalMilliseconds;
                sb.AppendLine($@"{prev} : {elapsed}");
            }
            prev = e.step;
            now = e.startTime;
        }

        if (prev != null)
        {
            int elapsed = (int)(endTime - now).TotalMilliseconds;
            sb.AppendLine($@"{prev} : {elapsed}");
        }

        return sb.ToString();
    }
}
