/*
 * Keeps per-name text logs that record only while a name is enabled. toggle switches a name on or
 * off, start clears its list and writes "Start", and log appends formatted lines. end optionally
 * sends the lines to Logger under a <<name>> header, then clears them. All state lives in one
 * static dictionary with no locking.
 */
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Text;

public class StepLog
{
    public static Dictionary<string, List<string>> logTable = new Dictionary<string, List<string>>();

    public static bool toggle(string name)
    {
        if (logTable.ContainsKey(name))
            logTable.Remove(name);
        else
            logTable.Set(name, new List<string>());

        // Returns whether the name is enabled after the switch.
        return logTable.ContainsKey(name);
    }

    public static void start(string name)
    {
        if (!logTable.ContainsKey(name))
            return;

        var templog = logTable.Get(name);
        templog.Clear();
        templog.Add("Start");
    }

    public static void log(string name, string fmt, params object[] args)
    {
        var templog = logTable.Get(name);
        if (templog.IsEmpty())
            return;

        var logstr = string.Format(fmt, args);
        templog.Add(logstr);
    }

    public static void end(string name, bool logToLogger)
    {
        var templog = logTable.Get(name);
        if (templog == null)
            return;

        if (logToLogger)
            Logger.Log(makeTableString(name, templog));

        // Clearing keeps the name enabled for the next run.
        templog.Clear();
    }

    public static string makeTableString(string name, List<string> list)
    {
        StringBuilder sb = new StringBuilder();

        sb.AppendLine($@"<<{name}>>");
        foreach(var e in list)
        {
            sb.AppendLine(e);
        }

        return sb.ToString();
    }
}
