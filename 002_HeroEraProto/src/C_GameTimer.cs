/*
 * Keeps a clock anchored to the server's time and drives on-screen countdowns. InitDateTime
 * stores, for each GameTimeType, the server time minus Unity's realtimeSinceStartup, so later
 * reads add the current realtime back and keep advancing without new server messages. All values
 * are seconds since DateTime.MinValue in local time. Init schedules UpdateTime every 0.02 s, but
 * UpdateTime runs at most once a second; it refreshes both countdown lists' labels, drops finished
 * entries, applies a pending ClearData request and then ticks several data managers. TimeControl
 * turns a Time table row into an active flag plus a window start and end on the same seconds
 * scale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class C_GameTimer : MonoSingleton<C_GameTimer>
{
    public static readonly DateTime OriginalTime = new DateTime(1970, 1, 1);     //起始时间
    public static readonly int OneDaySeconds = 24*60*60;     //一天的秒数
    private bool IsDeleteData = false;             //是否要清理数据
    private bool IsClearData = false;             //是否要清理数据
    private float m_TimeCounter = 0;            //时间叠加器
    /// <summary>
    /// Indexed by (int)GameTimeType, so each clock type has its own slot, and only type values 0
    /// and 1 fit in these arrays.
    /// </summary>
    private double[] m_ServerOriginalTimeArr = new double[2];    //服务器记载初始时间
    /// <summary>
    /// Holds the server seconds minus realtimeSinceStartup at sync time, so adding the current
    /// realtime gives the live server time.
    /// </summary>
    private double[] m_ServerTimeArr = new double[2];  //服务器记载初始时间
    private double[] m_ClientTimeArr = new double[2];    //客户端记载初始时间
    /// <summary>
    /// The list keeps tick order and the dictionary below holds the same entries keyed by
    /// TimeOnlyID for lookups and duplicate checks, so entries must be added to and removed from
    /// both together.
    /// </summary>
    private List<CountdownData> m_BackstageRunList = new List<CountdownData>();      //处于后台运行的列表
    private Dictionary<int, CountdownData> m_BackstageRunDictionary = new Dictionary<int, CountdownData>();      //处于后台运行的列表
    /// <summary>
    /// Entries here are not in the dictionary, so they can't be reached by ID, and they are dropped
    /// as soon as their label is null.
    /// </summary>
    private List<CountdownData> m_ShortRunList = new List<CountdownData>();      //UI时段运行的列表

    private static int m_OnlyID = 0;        //唯一ID
    /// <summary>
    /// Each read increments the static counter before returning it, so the first read gives 1 and
    /// no two reads give the same value.
    /// </summary>
    public static int GetTimeOnlyID { get { return m_OnlyID += 1; } }
    protected override void Init()
    {
        IsClearData = false;
        m_TimeCounter = 0.0f;
        // The normal clock starts on CGameTimer's time (the client's until the server's is synced).
        InitDateTime(MonoSingleton<CGameTimer>.instance.ServerUtcTime);
        // CancelInvoke comes first so that running Init again doesn't leave two repeating
        // UpdateTime calls.
        CancelInvoke();
        InvokeRepeating("UpdateTime",0,0.02f);
    }

    //初始化时间
    public void InitDateTime(double serverTime, GameTimeType timeType = GameTimeType.GameTime_Normal)
    {
        DateTime _time = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(serverTime);
        // OriginalTime has an unspecified kind, which ToLocalTime treats as UTC, so a server value
        // counted in seconds since 1970 UTC becomes local wall time before it is converted to
        // seconds since DateTime.MinValue.
        m_ServerOriginalTimeArr[(int)timeType] = DateTimeToSeconds(OriginalTime.AddSeconds(serverTime).ToLocalTime());
        // Subtracting the realtime now lets GetServerRegisterNowTime rebuild the live value by
        // adding realtime later; for example, base 1000 at realtime 10 stores 990, which reads
        // 1015 at realtime 25.
        m_ServerTimeArr[(int)timeType] = m_ServerOriginalTimeArr[(int)timeType] - UnityEngine.Time.realtimeSinceStartup;
        // The client offset is built the same way from the device clock, so client and server
        // readings can be compared.
        m_ClientTimeArr[(int)timeType] = DateTimeToSeconds(DateTime.Now) - UnityEngine.Time.realtimeSinceStartup;
        // The game's clock (CGameTimer) runs on the same server time.
        if (timeType == GameTimeType.GameTime_Normal)
        {
            MonoSingleton<CGameTimer>.instance.SyncServerTime(serverTime);
        }
    }

    //修正一条倒计时数据
    public void ReviseTime(int onlyID, int TimeId, GameTimeType timeType)
    {
        CountdownData _timeData = null;
        if (m_BackstageRunDictionary.TryGetValue(onlyID, out _timeData))
        {
            object[] _timeControl = TimeControl(TimeId, timeType, false);
            _timeData.IndexTime = (int)(Convert.ToDouble(_timeControl[2]) - GetServerRegisterNowTime(timeType));
            Debug.LogError(_timeData.IndexTime.ToString());
        }
    }
	
    //时间更新
    void UpdateTime()
    {
        // m_TimeCounter starts at 0, so the first pass runs only after one second of realtime, and
        // each later pass runs once realtime is at least one second past the last pass.
        if ( UnityEngine.Time.realtimeSinceStartup - m_TimeCounter < 1.0f)
            return;
        // The counter is set to the present moment rather than incremented, so a late tick doesn't
        // trigger catch-up ticks.
        m_TimeCounter = UnityEngine.Time.realtimeSinceStartup;
        //后台运行信息
        for (int i = 0; i < m_BackstageRunList.Count; )
        {
            // The finished state is read before the label is written, so an entry that ends on
            // this tick still shows its last value once before it is removed.
            IsDeleteData = m_BackstageRunList[i].IsOver();

            if (m_BackstageRunList[i].TimeLabel != null)
            {
                TimeSpan _timeSpan = new TimeSpan(0, 0,m_BackstageRunList[i].IndexTime);

                // From one day upward the label adds a day field: 90061 seconds shows 01:01:01:01,
                // while 3725 seconds shows 01:02:05.
                if (m_BackstageRunList[i].IndexTime >= OneDaySeconds)
                    m_BackstageRunList[i].TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}:{3:00}", _timeSpan.Days, _timeSpan.Hours,_timeSpan.Minutes, _timeSpan.Seconds);
                else
                    m_BackstageRunList[i].TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", _timeSpan.Hours, _timeSpan.Minutes, _timeSpan.Seconds);
            }

            if (IsDeleteData )
            {
                // The entry is removed from the dictionary before RemoveAt, because its ID is read
                // from the list by index. i is not advanced, since the next entry moves into slot
                // i.
                m_BackstageRunDictionary.Remove(m_BackstageRunList[i].TimeOnlyID);
                m_BackstageRunList.RemoveAt(i);
            }
            else
                ++i;
        }
        //UI运行信息
        for (int i=0; i < m_ShortRunList.Count;)
        {
            IsDeleteData = m_ShortRunList[i].IsOver();

            if (m_ShortRunList[i].TimeLabel != null)
            {
                TimeSpan _timeSpan = new TimeSpan(0,0, m_ShortRunList[i].IndexTime);

                if (m_ShortRunList[i].IndexTime >= OneDaySeconds)
                    m_ShortRunList[i].TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}:{3:00}", _timeSpan.Days, _timeSpan.Hours, _timeSpan.Minutes, _timeSpan.Seconds);
                else
                    m_ShortRunList[i].TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", _timeSpan.Hours, _timeSpan.Minutes, _timeSpan.Seconds);
            }
         
            // Unlike background entries, UI entries are also dropped when their label is gone.
            if (m_ShortRunList[i].TimeLabel == null || IsDeleteData)
                m_ShortRunList.RemoveAt(i);
            else
                ++i;
        }

        // Clearing happens after both loops so a request made during the tick never empties a list
        // mid-iteration. IsClearData is reset once the lists have been emptied, so it clears only
        // once per request.
        if (IsClearData)
        {
            IsClearData = false;
            m_BackstageRunList.Clear();
            m_ShortRunList.Clear();
            m_BackstageRunDictionary.Clear();
        }
        // The managers tick at the same once-a-second pace, after the countdowns and after any
        // clearing.
        MonoSingleton<ActivityDataManage>.instance.UpdateData();
        MonoSingleton<OpearteActManager>.instance.UpdateData();
        MonoSingleton<CGameTimer>.instance.UpdateData();
        MonoSingleton<MysteryTreeDataManage>.instance.UpdateData();
        MonoSingleton<WordBoosDataManage>.instance.UpdateData();
        MonoSingleton<LootFoodDataManage>.instance.UpdateDate();
        MonoSingleton<HeroDataManager>.instance.UpdateData();
    }

    //清理全部的倒计时数据
    public void ClearData()
    {
        // This only sets a flag; the lists are emptied at the end of the next UpdateTime pass.
        IsClearData = true;
    }

    //增加一条倒计时数据
    public void AddCountdownData(CountdownData timeData,bool IsBackstageRun = true)
    {
        // Background entries are de-duplicated by TimeOnlyID: a second add with an existing ID
        // keeps the stored entry and only takes the new label. UI entries are appended without any
        // check.
        if (IsBackstageRun)
        {
            CountdownData _timeData = null;
            if (!m_BackstageRunDictionary.TryGetValue(timeData.TimeOnlyID,out _timeData))
            {
                m_BackstageRunList.Add(timeData);
                m_BackstageRunDictionary.Add(timeData.TimeOnlyID,timeData);
            }else
            {
                _timeData.TimeLabel = timeData.TimeLabel;
            }
        }else
        {
            m_ShortRunList.Add(timeData);
        }
    }

    //更新一条倒计时数据
    public void UpdateCountdownData(int onlyID,UILabel timelabel, Action callback)
    {
        CountdownData _timeData = null;
        // Unknown IDs and UI-only entries are ignored.
        if (m_BackstageRunDictionary.TryGetValue(onlyID,out _timeData))
        {
            _timeData.TimeLabel = timelabel;
            _timeData.Callback = callback;
        }
    }

    //完成一条倒计时数据
    public int FinishCountdownData(int onlyID)
    {
        CountdownData _timeData = null;
        if (m_BackstageRunDictionary.TryGetValue(onlyID,out _timeData))
        {
            // Any exception from the callback, including one from a null Callback, is caught and
            // discarded. The caller always gets 0, and the entry stays in the lists until
            // UpdateTime removes it.
            try
            {
                _timeData.IsFinish = true;
                _timeData.Callback();    
            }catch
            {
                
            }
            
        }
        return 0;
    }

    //时间段活动控制
    public object[] TimeControl(int TimeID,GameTimeType timeType = GameTimeType.GameTime_Normal,bool IsAddPeriod = false)
    {
        object[] TimeControlSb = new object[]{ true,0,0};
        if (TimeID <= 0)
            return TimeControlSb;

        Property _prop = Config.instance.GetRow(Config.Table.Time,TimeID);
        if (_prop != null)
        {
            // BeginTime and EndTime are minutes from the cycle's base point, and the value read
            // into ResetCycleType picks that base.
            int ResetCycleType = _prop.GetProperty<int>(PID.Time);
            int[] StandardTime = _prop.GetProperty<int[]>(PID.StandardTime);
            int BeginTime = _prop.GetProperty<int>(PID.BeginTime);
            int EndTime = _prop.GetProperty<int>(PID.EndTime);

            DateTime _date = new DateTime();
            switch (ResetCycleType)
            {
                case 0:     //不重置（只有固定时间段活动可以选这个选项）
                    {
                        // The base is midnight of the StandardTime date, given as year, month and
                        // day.
                        _date = new DateTime(StandardTime[0],StandardTime[1],StandardTime[2]);
    
                        double _seconds = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(_date);
    
                        // Although named in seconds, this value is minutes since the base,
                        // compared against the minute bounds below. For example, BeginTime 600 and
                        // EndTime 720 make the window 10:00 to 12:00 of that date, inclusive at
                        // both ends.
                        double curSeconds = (GetServerRegisterNowTime(timeType) - _seconds) / 60f;
                        DateTime _beginDate = MonoSingleton<CGameTimer>.instance.SecondsToDateTime(_seconds + BeginTime * 60);
                        DateTime _nowDate = MonoSingleton<CGameTimer>.instance.SecondsToDateTime(GetServerRegisterNowTime(timeType));
                        DateTime _endDate = MonoSingleton<CGameTimer>.instance.SecondsToDateTime(_seconds + EndTime * 60);
                        string[] array = new string[] 
                        {
                            TimeID.ToString(),
                            string.Concat(new object[]
                            {
                                _beginDate.Year,
                                "年",
                                _beginDate.Month,
                                "月",
                                _beginDate.Day,
                                "日",
                                _beginDate.Hour,
                                "时",
                                _beginDate.Minute,
                                "分"
                            }),
                        string.Concat(new object[]
                        {
                            _nowDate.Year,
                            "年",
                            _nowDate.Month,
                            "月",
                            _nowDate.Day,
                            "日",
                            _nowDate.Hour,
                            "时",
                            _nowDate.Minute, "分"
                        }),
                        string.Concat(new object[]
                        {
                            _endDate.Year,
                            "年",
                            _endDate.Month,
                            "月",
                            _endDate.Day,
                            "日",
                            _endDate.Hour,
                            "时",
                            _endDate.Minute, "分"
                        })
                    };

                    TimeControlSb[1] = (_seconds + BeginTime * 60);
                    TimeControlSb[2] = (_seconds + EndTime * 60);

                    Debug.Log(string.Format("一次性活动==>ID:{0}||开始时间:{1}||当前时间:{2}||结束时间:{3}", array));

                    if (curSeconds >= BeginTime && curSeconds <= EndTime)
                        TimeControlSb[0] = true;
                    else
                        TimeControlSb[0] = false;
                    return TimeControlSb;
                }
            case 1:     //每天
                    {
                        // The base is today's midnight from CGameTimer's current date, so the
                        // window repeats daily.
                        _date = MonoSingleton<CGameTimer>.instance.ServerCurDate;
                        DateTime timeZero = new DateTime(_date.Year,_date.Month,_date.Day);
                        double _seconds = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(timeZero);

                        double curSeconds = (GetServerRegisterNowTime(timeType) - _seconds) / 60f;

                        TimeControlSb[1] = (_seconds + BeginTime * 60);
                        TimeControlSb[2] = (_seconds + EndTime * 60);

                        if (curSeconds >= BeginTime && curSeconds <= EndTime)
                            TimeControlSb[0] = true;
                        else
                            TimeControlSb[0] = false;

                        // IsAddPeriod shifts start and end by one day after the active flag is
                        // decided, giving the next day's window while the flag still describes
                        // today's.
                        if (IsAddPeriod)
                        {
                            TimeControlSb[1] = (double)TimeControlSb[1] + OneDaySeconds;
                            TimeControlSb[2] = (double)TimeControlSb[2] + OneDaySeconds;
                        }

                        return TimeControlSb;
                    }
                case 2:     //每周
                    {
                        _date = new DateTime(StandardTime[0], StandardTime[1], StandardTime[2]);
                        double _seconds = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(_date);
                         
                        int weekSeconds = MonoSingleton<CGameTimer>.instance.SECONDDAY * 7;
                        // Counts whole weeks elapsed since the StandardTime date, truncated toward
                        // zero. At 2.5 weeks past it gives 2, so the base moves to the start of
                        // the current weekly cycle; before the start date it gives 0.
                        int multitudeWeek = (int)((GetServerRegisterNowTime(timeType) - _seconds) / weekSeconds);

                        _seconds = _seconds + (weekSeconds * multitudeWeek);

                        double curSeconds = (GetServerRegisterNowTime(timeType) - _seconds) / 60f;

                        TimeControlSb[1] = (_seconds + BeginTime * 60);
                        TimeControlSb[2] = (_seconds + EndTime * 60);
                        if (curSeconds >= BeginTime && curSeconds <= EndTime)
                            TimeControlSb[0] = true;
                        else
                            TimeControlSb[0] = false;

                        if (IsAddPeriod)
                        {
                            TimeControlSb[1] = (double)TimeControlSb[1] + (OneDaySeconds * 7);
                            TimeControlSb[2] = (double)TimeControlSb[2] + (OneDaySeconds * 7);
                        }

                        return TimeControlSb;
                    }
            }
            // Reached for any reset type other than 0, 1 or 2; the window is reported inactive
            // with a start and end of 0.
            Logger.LogError("商品、商店时间控制表'重置周期:Time字段'读取错误");
            TimeControlSb[0] = false;
            return TimeControlSb;
        }
        Logger.LogError("商品、商店时间控制表读取错误，没有发现时间ID："+TimeID);
        TimeControlSb[0] = false;
        return TimeControlSb;
    }

    //注册客户端时间
    public double GetClientRegisterTime(GameTimeType timeType = GameTimeType.GameTime_Normal)
    {
        return m_ClientTimeArr[(int)timeType];
    }

    //获取注册客户端当前时间
    public double GetClientRegisterNowTime(GameTimeType timeType = GameTimeType.GameTime_Normal)
    {
        return GetClientRegisterTime(timeType) + UnityEngine.Time.realtimeSinceStartup;
    }

    //注册服务器时间
    public double GetServerRegisterTime(GameTimeType timeType = GameTimeType.GameTime_Normal)
    {
        // Returns the stored base from the last sync without adding realtime, so it stays fixed
        // until the next InitDateTime.
        return m_ServerOriginalTimeArr[(int)timeType];
    }

    /// <summary>
    /// 获取服务器当前时间
    /// </summary>
    /// <returns></returns>
    public double GetServerRegisterNowTime(GameTimeType timeType = GameTimeType.GameTime_Normal)
    {
        return m_ServerTimeArr[(int)timeType] + UnityEngine.Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 服务器Utc(Universal Time Coordinated)  科学史上的"格林尼治时间"
    /// 转本地时间
    /// </summary>
    /// <param name="serverTime"></param>
    /// <returns></returns>	
    public DateTime ConvertUtcToLocalTime(double serverTime)
    {
        return OriginalTime.AddSeconds(serverTime).ToLocalTime();
    }

    /// <summary>
    /// 本地时间转Utc
    /// </summary>
    /// <returns></returns>
	public double ConvertLocalToUtcTime(GameTimeType timeType)
    {
        // Subtracting the epoch's local seconds leaves the count of seconds since 1970, on the
        // same scale the server sends.
        return GetServerRegisterNowTime(timeType) - DateTimeToSeconds(OriginalTime.ToLocalTime());
    }

    /// <summary>
    /// DateTime格式转秒
    /// </summary>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public double DateTimeToSeconds(DateTime dateTime)
    {
        // Every seconds value in this class is measured from DateTime.MinValue rather than from
        // 1970; SecondsToDateTime reverses this.
        return (dateTime - DateTime.MinValue).TotalSeconds;
    }

    /// <summary>
    /// 服务器时间转本地时间
    /// </summary>
    /// <param name="serverTime"></param>
    /// <returns></returns>
    public double ServerTimeToLocalTime(double serverTime)
    {
        return DateTimeToSeconds(ConvertUtcToLocalTime(serverTime));
    }

    /// <summary>
    /// 秒转DateTime格式
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public DateTime SecondsToDateTime( double seconds)
    {
        return DateTime.MinValue.AddSeconds(seconds);
    }
    

    /// <summary>
    /// 根据服务器时间得到当前时间秒数间隔
    /// </summary>
    /// <param name="servetTime"></param>
    /// <returns></returns>
    public int GetTimeInterval(int servetTime, GameTimeType timeType)
    {
        // Takes the absolute difference between the live server clock and a server timestamp,
        // truncated to whole seconds, so past and future times both give a positive count.
        return (int)Math.Abs(GetServerRegisterNowTime(timeType)-DateTimeToSeconds(ConvertUtcToLocalTime(servetTime)));
    }

    //获取本周周一
    private DateTime GetEveryWeekMonday(DateTime today)
    {
        // DayOfWeek counts Sunday as 0, so Wednesday (3) adds -2 days and Sunday steps back 6; the
        // time of day is kept.
        if (today.DayOfWeek != DayOfWeek.Sunday)
            return (today.AddDays(1 - (int)today.DayOfWeek));
        else
            return today.AddDays(-6);
    }

    //获取每月月初
    private DateTime GetMonthZeroTime(DateTime today)
    {
        return new DateTime(today.Year, today.Month, 1, 0, 0, 0);
    }

    //获取活动的时间周期
    public int GetTimePeriod(int ActiveType)
    {
        var config = Config.instance.GetRow(Config.Table.WorldBossConfig, ActiveType);
        if (config != null)
        {
            // Only the first Time ID in the row is used, and that Time row's reset cycle field is
            // returned. The method returns 0 when either row is missing or the list is empty.
            int[] time = config.GetProperty<int[]>(PID.Time);

            if (time.Length > 0)
            {
                var timeProp = Config.instance.GetRow(Config.Table.Time, time[0]);
                if (timeProp != null)
                {
                    return timeProp.GetProperty<int>(PID.Time);
                }
            }
        }
        return 0;
    }

    public int GetTimeWeek()
    {
        DateTime _date = MonoSingleton<CGameTimer>.instance.ServerCurDate;
        DateTime timenow = new DateTime(_date.Year, _date.Month, _date.Day);

        int week = (int)timenow.DayOfWeek;
        // Maps Sunday from 0 to 7, so the week runs from Monday as 1 to Sunday as 7.
        if (week == 0)
            week = 7;

        return week;
    }
}
