using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server clock and the countdowns on it. Times are seconds since DateTime.MinValue in local
/// time (DateTimeToSeconds), as the managers compute them; the server's own stamps are Unix seconds
/// (ConvertUtcToLocalTime). SyncServerTime sets the clock from the server; until then it runs on
/// the client's clock. A scheduler runs its callback once the server time reaches its end;
/// UpdateData (each second, from C_GameTimer) checks them.
/// </summary>
public partial class CGameTimer : MonoSingleton<CGameTimer>
{
    public enum EActiveState
    {
        ActiveNoShow,
        ActiveNoStart,
        ActiveStarting,
    }

    public static readonly DateTime ORIGINTIME = new DateTime(1970, 1, 1);

    public readonly int SECONDDAY = 24 * 60 * 60;

    class TimeScheduler
    {
        public double endTime;
        public Action onEnd;
        public List<UILabel> labels = new List<UILabel>();
    }

    private Dictionary<int, TimeScheduler> m_Schedulers = new Dictionary<int, TimeScheduler>();
    private int m_NextID = 0;
    private double m_ServerUtcAtSync = -1;
    private float m_SyncRealTime;

    /// <summary>The server's open time, seconds on this clock's scale.</summary>
    public double LaunchServerTime { get; set; }

    protected override void Init()
    {
        m_Schedulers.Clear();
    }

    /// <summary>Sets the clock from the server's Unix seconds.</summary>
    public void SyncServerTime(double serverUtcSeconds)
    {
        m_ServerUtcAtSync = serverUtcSeconds;
        m_SyncRealTime = Time.realtimeSinceStartup;
    }

    /// <summary>The server's current Unix seconds.</summary>
    public double ServerUtcTime
    {
        get
        {
            if (m_ServerUtcAtSync < 0)
            {
                return (DateTime.UtcNow - ORIGINTIME).TotalSeconds;
            }
            return m_ServerUtcAtSync + (Time.realtimeSinceStartup - m_SyncRealTime);
        }
    }

    /// <summary>The server's current time, seconds on this clock's scale.</summary>
    public double ServerCurTime
    {
        get { return DateTimeToSeconds(ConvertUtcToLocalTime(ServerUtcTime)); }
    }

    public DateTime ServerCurDate
    {
        get { return SecondsToDateTime(ServerCurTime); }
    }

    /// <summary>Today's midnight (server date), seconds on this clock's scale.</summary>
    public double gameCurDayZeroTime
    {
        get { return DateTimeToSeconds(ServerCurDate.Date); }
    }

    public DateTime ConvertUtcToLocalTime(double serverTime)
    {
        return ORIGINTIME.AddSeconds(serverTime).ToLocalTime();
    }

    public double DateTimeToSeconds(DateTime dateTime)
    {
        return (dateTime - DateTime.MinValue).TotalSeconds;
    }

    public DateTime SecondsToDateTime(double seconds)
    {
        return DateTime.MinValue.AddSeconds(seconds);
    }

    /// <summary>A countdown of that many seconds from now; returns its id.</summary>
    public int AddTimeScheduler(double seconds, Action onEnd)
    {
        return Add(ServerCurTime + seconds, onEnd);
    }

    /// <summary>A countdown to that local time; returns its id.</summary>
    public int AddTimeScheduler(DateTime endTime, Action onEnd)
    {
        return Add(DateTimeToSeconds(endTime), onEnd);
    }

    int Add(double endTime, Action onEnd)
    {
        m_NextID++;
        m_Schedulers[m_NextID] = new TimeScheduler { endTime = endTime, onEnd = onEnd };
        return m_NextID;
    }

    public void RemoveTimeScheduler(int id)
    {
        m_Schedulers.Remove(id);
    }

    /// <summary>Seconds left on a countdown; 0 when it has ended or does not exist.</summary>
    public double GetTimeScheduler(int id)
    {
        TimeScheduler scheduler;
        if (!m_Schedulers.TryGetValue(id, out scheduler))
        {
            return 0;
        }
        return Math.Max(0, scheduler.endTime - ServerCurTime);
    }

    /// <summary>
    /// Shows a countdown's time left (hh:mm:ss) on the label at target, updated each second until
    /// it ends. format is the caller's layout choice; every layout shows hh:mm:ss.
    /// </summary>
    public void AddSchedulerLabel(Transform target, int id, int format = 0)
    {
        TimeScheduler scheduler;
        UILabel label = target == null ? null : target.GetComponent<UILabel>();
        if (label == null || !m_Schedulers.TryGetValue(id, out scheduler))
        {
            return;
        }
        if (!scheduler.labels.Contains(label))
        {
            scheduler.labels.Add(label);
        }
        ShowLeft(label, GetTimeScheduler(id));
    }

    static void ShowLeft(UILabel label, double seconds)
    {
        if (label == null)
        {
            return;
        }
        long left = (long)Math.Ceiling(seconds);
        label.text = string.Format("{0:00}:{1:00}:{2:00}", left / 3600, left / 60 % 60, left % 60);
    }

    /// <summary>Ends the countdowns whose time has come, calling their callbacks; updates their labels.</summary>
    public void UpdateData()
    {
        double now = ServerCurTime;
        List<int> ended = new List<int>();
        foreach (var pair in m_Schedulers)
        {
            foreach (UILabel label in pair.Value.labels)
            {
                ShowLeft(label, Math.Max(0, pair.Value.endTime - now));
            }
            if (pair.Value.endTime <= now)
            {
                ended.Add(pair.Key);
            }
        }
        foreach (int id in ended)
        {
            TimeScheduler scheduler;
            if (!m_Schedulers.TryGetValue(id, out scheduler))
            {
                continue;
            }
            m_Schedulers.Remove(id);
            if (scheduler.onEnd != null)
            {
                scheduler.onEnd();
            }
        }
    }
}
