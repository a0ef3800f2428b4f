using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's log: writes through the engine's Debug. Plain messages show only while isDegLog is
/// set; warnings and errors always show. The last MaxInfo lines shown are kept in LogInfoList.
/// </summary>
public static class Logger
{
    public const int MaxInfo = 100;

    public static bool isDegLog = true;

    public static List<string> LogInfoList = new List<string>();

    public static void Log(string msg, params object[] args)
    {
        if (!isDegLog)
        {
            return;
        }
        Debug.Log(Keep(Format(msg, args)));
    }

    public static void LogWarning(string msg, params object[] args)
    {
        Debug.LogWarning(Keep(Format(msg, args)));
    }

    public static void LogError(string msg, params object[] args)
    {
        Debug.LogError(Keep(Format(msg, args)));
    }

    /// <summary>An error that should never happen: logged with its stack.</summary>
    public static void LogBadError(string msg)
    {
        Debug.LogError(msg + "\n" + Environment.StackTrace);
    }

    public static void LogException(Exception e)
    {
        Debug.LogException(e);
    }

    static string Keep(string line)
    {
        LogInfoList.Add(line);
        if (LogInfoList.Count > MaxInfo)
        {
            LogInfoList.RemoveAt(0);
        }
        return line;
    }

    static string Format(string msg, object[] args)
    {
        if (args == null || args.Length == 0)
        {
            return msg;
        }
        try
        {
            return string.Format(msg, args);
        }
        catch (FormatException)
        {
            return msg + " " + string.Join(" ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString()));
        }
    }
}
