using com.zalvevex.conquer.model.helper;
using System;
using UnityEngine;

/// <summary>
/// One tab of the activity window (Activity_Gift table). Its opening comes from the server time
/// windows named by TimeID; a first TimeID of 0 or less means always open.
/// </summary>
public class ActivityTabBtn
{
    private ActiveType m_Type = ActiveType.Active_1;
    private int m_ID;
    private int[] m_TimeID = new int[] { 0 };
    private int[] m_TextPos = new int[3];
    private string m_Name = string.Empty;
    private string m_Icon = string.Empty;
    private string m_TextColor = string.Empty;
    /// <summary>The seconds left of the open time window; -1 while none was found open, so nothing counts down.</summary>
    private int m_TimeValue = -1;
    private UILabel m_TimeLabel;
    public bool IsSelect = false;

    public ActivityTabBtn(Property data)
    {
        m_ID = data.GetProperty<int>(PID.Id);
        // The table Id doubles as the activity type.
        m_Type = (ActiveType)m_ID;
        m_Name = data.GetProperty<string>(PID.Name, string.Empty);
        m_Icon = data.GetProperty<string>(PID.Icon, string.Empty);
        m_TextColor = data.GetProperty<string>(PID.Color, string.Empty);
        int[] time = data.GetProperty<int[]>(PID.Time);
        if (time != null && time.Length > 0)
        {
            m_TimeID = time;
        }
        int[] pos = data.GetProperty<int[]>(PID.Pos);
        if (pos != null)
        {
            m_TextPos = pos;
        }
    }

    public ActiveType Type
    {
        get { return m_Type; }
    }

    public int ID
    {
        get { return m_ID; }
    }

    public int[] TimeID
    {
        get { return m_TimeID; }
    }

    public int[] TextPos
    {
        get { return m_TextPos; }
    }

    public string Name
    {
        get { return m_Name; }
    }

    public string Icon
    {
        get { return m_Icon; }
    }

    /// <summary>
    /// Open when the first time id is 0 or less, else when any of its time windows is open; the
    /// open window's end sets the countdown. Free energy's windows are the hours its energy is
    /// taken in (GiftPanel.SetPrepareEnemy), and its tab stays open outside them.
    /// </summary>
    public bool ActiveIsOpen()
    {
        if (m_TimeID[0] <= 0)
        {
            return true;
        }
        for (int i = 0; i < m_TimeID.Length; i++)
        {
            object[] serverOpenTime = MonoSingleton<ShopUIManage>.instance.TimeControl(m_TimeID[i], 0);
            if ((bool)serverOpenTime[0])
            {
                m_TimeValue = (int)((double)serverOpenTime[2] - MonoSingleton<CGameTimer>.instance.ServerCurTime);
                return true;
            }
        }
        return m_Type == ActiveType.Active10;
    }

    public UILabel TimeLabel
    {
        get { return m_TimeLabel; }
        set
        {
            m_TimeLabel = value;
            ShowTime();
        }
    }

    /// <summary>
    /// Counts the time left down by a second; reaching zero calls back so that the caller rechecks
    /// which activities are open.
    /// </summary>
    public void UpdateTime(Action Callback)
    {
        if (m_TimeID[0] > 0 && m_TimeValue >= 0)
        {
            m_TimeValue -= 1;
            ShowTime();
            if (m_TimeValue <= 0)
            {
                Callback();
            }
        }
    }

    private void ShowTime()
    {
        if (m_TimeLabel != null && m_TimeValue >= 0)
        {
            TimeSpan span = new TimeSpan(0, 0, 0, m_TimeValue);
            m_TimeLabel.text = string.Format(Config.instance.GetTextById(48801), m_TextColor, span.Days, span.Hours, span.Minutes, span.Seconds);
        }
    }
}
