/*
 * Holds one stronghold in a league fight city: owning league and role, state, skill counts,
 * protection time and a UI label for a countdown. Setting StrongholProtectTime seeds a 120-second
 * countdown from the server clock. UpdateTime counts it down one second per call while the state
 * is 3, writing hh:mm:ss to TimeLabel; at zero it sets the state to 0 and invokes the callback.
 * IsProtectEnd checks the same 120-second window without touching the countdown.
 */
using UnityEngine;
using System;

public class LeagueFightData
{
    /// <summary>
    /// Countdown target; UpdateTime writes to it only when it is not null.
    /// </summary>
    public UILabel TimeLabel;
    /// <summary>
    /// Seconds left in the protection window, set when StrongholProtectTime is assigned and
    /// decremented by UpdateTime.
    /// </summary>
    private int NowTime;

    private LeagueFightCity _CityType;
    private bool _IsSelect;
    private int _StrongholdID;
    private int _StrongholdState;
    private int _OccupyLeagueID;
    private string _OccupyLeagueName = string.Empty;
    private int _OccupyRoleID;
    private int _OccupyRoleIconID;
    private string _OccupyRoleName = string.Empty;
    private int _OccupyRoleHP;
    private int _OccupyRoleFightAtt;
    private int _StrongholSkill_FireNum;
    private int _StrongholSkill_HelpNum;
    private int _StrongholProtectTime;

    public LeagueFightCity CityType
    {
        set{_CityType = value;}
        get{return _CityType;}
    }

    public bool IsSelect
    {
        set { _IsSelect = value; }
        get { return _IsSelect; }
    }

    public int StrongholdID
    {
        set { _StrongholdID = value; }
        get { return _StrongholdID; }
    }

    public int StrongholdState
    {
        set{_StrongholdState = value;}
        get{return _StrongholdState;}
    }

    public int OccupyLeagueID
    {
        set{_OccupyLeagueID = value;}
        get{return _OccupyLeagueID;}
    }

    public string OccupyLeagueName
    {
        set { _OccupyLeagueName = value; }
        get { return _OccupyLeagueName; }
    }

    public int OccupyRoleID
    {
        set { _OccupyRoleID = value; }
        get { return _OccupyRoleID; }
    }

    public int OccupyRoleIconID
    {
        set{_OccupyRoleIconID = value;}
        get{return _OccupyRoleIconID;}
    }

    public string OccupyRoleName
    {
        set { _OccupyRoleName = value; }
        get { return _OccupyRoleName; }
    }

    public int OccupyRoleHP
    {
        set { _OccupyRoleHP = value; }
        get { return _OccupyRoleHP; }
    }

    public int OccupyRoleFightAtt
    {
        set { _OccupyRoleFightAtt = value; }
        get { return _OccupyRoleFightAtt; }
    }

    public int StrongholSkill_FireNum
    {
        set{_StrongholSkill_FireNum = value;}
        get{return _StrongholSkill_FireNum;}
    }

    public int StrongholSkill_HelpNum
    {
        set{_StrongholSkill_HelpNum = value;}
        get{return _StrongholSkill_HelpNum;}
    }

    public int StrongholProtectTime
    {
        set
        {
            // value is seconds since ORIGINTIME, converted to local time and then to timer seconds
            // before being subtracted from server time. Example: assigned 30 seconds after that
            // moment, NowTime = 120 - 30 = 90.
            NowTime = 120 - (int)(CGameTimer.instance.ServerCurTime - CGameTimer.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(value).ToLocalTime()));
            _StrongholProtectTime = value;
        }
        get { return _StrongholProtectTime; }
    }
    //是否已经过了免保护CD.
    public bool IsProtectEnd()
    {
        // Returns true when no protection time is set or no league holds the stronghold; otherwise
        // true once 120 or more seconds have passed since the protection time.
        if (StrongholProtectTime > 0 && OccupyLeagueID > 0)
        {
            return CGameTimer.instance.ServerCurTime - CGameTimer.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(StrongholProtectTime).ToLocalTime()) >= 120;
        }
        else
        {
            return true;
        }
    }

    public void UpdateTime(Action cellback)
    {
        // Each call removes one second, so the call rate sets the countdown speed. Example:
        // NowTime 90 becomes 89 and shows 00:01:29.
        if(NowTime >= 0 && StrongholdState == 3 && TimeLabel != null)
        {
            NowTime -- ;
            TimeSpan temptime = new TimeSpan(0, 0, NowTime);
            TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", temptime.Hours, temptime.Minutes, temptime.Seconds); ;
            // Runs once per countdown, because state 0 stops further decrements.
            if(NowTime <= 0)
            {
                StrongholdState = 0;
                if (cellback != null)
                    cellback();
            }
        }
    }

}
