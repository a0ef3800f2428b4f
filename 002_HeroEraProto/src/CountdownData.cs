using System;

/// <summary>
/// One countdown run by C_GameTimer: the seconds left, the label that shows them and the call made
/// when they run out. IsOver is called once a second and counts one second off.
/// </summary>
public class CountdownData
{
    private int m_TimeOnlyID;
    private int m_IndexTime;
    private UILabel m_TimeLabel;
    private Action m_Callback;
    private bool m_IsFinish;

    /// <summary>
    /// Counts down to the end of the Time table period TimeID.
    /// </summary>
    public CountdownData(int TimeID, UILabel timeLabel, GameTimeType timeType, Action callback)
    {
        object[] _timeControl = MonoSingleton<C_GameTimer>.instance.TimeControl(TimeID, timeType);
        Init((int)(Convert.ToDouble(_timeControl[2]) - MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(timeType)), timeLabel, callback);
    }

    /// <summary>
    /// Counts the seconds from beginTime to endTime.
    /// </summary>
    public CountdownData(double beginTime, double endTime, UILabel timeLabel, Action callback)
    {
        Init((int)(endTime - beginTime), timeLabel, callback);
    }

    /// <summary>
    /// Counts the seconds left from nowTime to endTime of a period that began at beginTime.
    /// </summary>
    public CountdownData(double beginTime, double nowTime, double endTime, UILabel timeLabel, Action callback)
    {
        Init((int)(endTime - Math.Max(beginTime, nowTime)), timeLabel, callback);
    }

    private void Init(int seconds, UILabel timeLabel, Action callback)
    {
        m_TimeOnlyID = C_GameTimer.GetTimeOnlyID;
        m_IndexTime = seconds > 0 ? seconds : 0;
        m_TimeLabel = timeLabel;
        m_Callback = callback;
    }

    public int TimeOnlyID
    {
        get { return m_TimeOnlyID; }
    }

    public int IndexTime
    {
        get { return m_IndexTime; }
        set { m_IndexTime = value; }
    }

    public UILabel TimeLabel
    {
        get { return m_TimeLabel; }
        set { m_TimeLabel = value; }
    }

    public Action Callback
    {
        get { return m_Callback; }
        set { m_Callback = value; }
    }

    public bool IsFinish
    {
        get { return m_IsFinish; }
        set { m_IsFinish = value; }
    }

    /// <summary>
    /// Takes one second off; at zero the countdown finishes and its callback runs once.
    /// </summary>
    public bool IsOver()
    {
        if (m_IsFinish)
            return true;
        if (m_IndexTime > 0)
            m_IndexTime--;
        if (m_IndexTime <= 0)
        {
            m_IsFinish = true;
            if (m_Callback != null)
                m_Callback();
            return true;
        }
        return false;
    }
}
