using System;
using UnityEngine;

/// <summary>
/// Times for the statistics: the client's and the server's current Unix seconds and how long the
/// game has run. ClearData starts it again.
/// </summary>
public class TimeMgr
{
    private static TimeMgr s_Instance;
    private float m_StartTime;

    public static TimeMgr Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new TimeMgr();
            }
            return s_Instance;
        }
    }

    private TimeMgr()
    {
        m_StartTime = Time.realtimeSinceStartup;
    }

    public static void ClearData()
    {
        s_Instance = null;
    }

    /// <summary>The client's Unix seconds.</summary>
    public long CurrentSecond
    {
        get { return (long)(DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds; }
    }

    /// <summary>The server's Unix seconds.</summary>
    public long CurrentServerSecond
    {
        get { return (long)MonoSingleton<CGameTimer>.instance.ServerUtcTime; }
    }

    /// <summary>Seconds since the game started.</summary>
    public float GameStartPassLength
    {
        get { return Time.realtimeSinceStartup - m_StartTime; }
    }
}
