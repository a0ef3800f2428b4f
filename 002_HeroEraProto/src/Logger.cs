using System;
using UnityEngine;

/// <summary>
/// The game's log: writes through the engine's Debug. Plain messages show only while isDegLog is
/// set; warnings and errors always show.
/// </summary>
public static class Logger
{
    public static bool isDegLog = true;

    public static void Log(string msg, params object[] args)
    {
        if (!isDegLog)
        {
            return;
        }
        Debug.Log(Format(msg, args));
    }

    public static void LogWarning(string msg, params object[] args)
    {
        Debug.LogWarning(Format(msg, args));
    }

    public static void LogError(string msg, params object[] args)
    {
        Debug.LogError(Format(msg, args));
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
