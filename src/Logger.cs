/*
 * Writes log lines to standard output and errors to standard error.
 */
using System;

public static class Logger
{
    public static void Log(string msg)
    {
        Console.WriteLine(msg);
    }

    public static void Error(string msg)
    {
        Console.Error.WriteLine(msg);
    }
}
