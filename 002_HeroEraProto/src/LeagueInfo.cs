/*
 * Holds one league's profile for display: level, member counts, activity, rank, icon, names,
 * notice, application level limit and disband state. Several setters pull in derived data.
 * LeagueLv looks up the member cap through the shop price table, LeagueIconType resolves the icon
 * name from config, and NowMyActive also writes into the player's attribute data.
 * DestoryLeagueTime computes a remaining time on each read and updates DestoryLeague as a side
 * effect.
 */
using UnityEngine;

public class LeagueInfo
{
    private bool _IsApply;
    private int _LeagueID;
    private int _LeagueLv;
    private int _LeagueNowNum;
    private int _LeagueMaxNum;
    private int _LeagueaAllAtive;
    private int _LeagueaTodayAtive;
    private int _NowMyActive;
    private int _NowRank;
    private int _NowLeagueActive;
    private int _LeagueIconType;
    private string _LeagueIcon = "null";
    private string _LeagueName;
    private string _LeagueLeaderName;
    private string _LeagueNotice;
    private int _ApplyLeaguelvLimit;
    private int _LeagueOccupyNum;
    private bool _DestoryLeague;
    private int _DestoryLeagueTime;
    //------------------------------------------------
    public bool IsApply
    {
        set{_IsApply = value;}
        get{return _IsApply;}
    }

    public int LeagueID
    {
        set{_LeagueID = value;}
        get{return _LeagueID;}
    }

    public int LeagueLv
    {
        set
        {
            // The member cap is read as the price entry for ID 241 at this level, so LeagueMaxNum
            // is overwritten every time the level is set.
            LeagueMaxNum = ShopUIManage.instance.GetBuyPrice(241, value);
            _LeagueLv = value;
        }
        get{return _LeagueLv;}
    }

    public int LeagueNowNum
    {
        set{_LeagueNowNum = value;}
        get{return _LeagueNowNum;}
    }

    public int LeagueMaxNum
    {
        set{ _LeagueMaxNum = value; }
        get{ return _LeagueMaxNum; }
    }

    public int LeagueaAllAtive
    {
        set{_LeagueaAllAtive = value;}
        get{return _LeagueaAllAtive;}
    }

    public int LeagueaTodayAtive
    {
        set{_LeagueaTodayAtive = value;}
        get{return _LeagueaTodayAtive;}
    }

    public int NowMyActive
    {
        set
        {
            _NowMyActive = value;
            // Keeps the player's FactionActive in step, so this setter changes shared player data
            // beyond this object.
            CPlayerDataManger.instance.AttributeData.FactionActive = _NowMyActive;
        }
        get{return _NowMyActive;}
    }

    public int NowRank
    {
        set{_NowRank = value;}
        get{return _NowRank;}
    }

    public int NowLeagueActive
    {
        set{_NowLeagueActive = value;}
        get{return _NowLeagueActive;}
    }

    public int LeagueIconType
    {
        set
        {
            _LeagueIconType = value;
            // Overwrites any icon name assigned directly through LeagueIcon.
            LeagueIcon = Config.instance.GetLeagueIconInId(_LeagueIconType);
        }
        get{return _LeagueIconType;}
    }

    public string LeagueIcon
    {
        set { _LeagueIcon = value; }
        get { return _LeagueIcon; }
    }

    public string LeagueName
    {
        set { _LeagueName = value; }
        get { return _LeagueName; }
    }

    public string LeagueLeaderName
    {
        set { _LeagueLeaderName = value; }
        get { return _LeagueLeaderName; }
    }

    public string LeagueNotice
    {
        set { _LeagueNotice = value; }
        get { return _LeagueNotice; }
    }

    public int ApplyLeaguelvLimit
    {
        set { _ApplyLeaguelvLimit = value; }
        get { return _ApplyLeaguelvLimit; }
    }

    public int LeagueOccupyNum
    {
        set { _LeagueOccupyNum = value;}
        get { return _LeagueOccupyNum; }
    }

    public bool DestoryLeague
    {
        set { _DestoryLeague = value; }
        get { return _DestoryLeague; }
    }

    public int DestoryLeagueTime
    {
        set { _DestoryLeagueTime = value; }
        get
        {
            // The deadline is the stored timestamp plus one day, and the result is the seconds
            // from now to it, negative once passed. Example: a timestamp set exactly one day ago
            // gives about 0. DestoryLeague is only current after this getter has been read.
            if (_DestoryLeagueTime > 0)
            {
                double a = CGameTimer.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(_DestoryLeagueTime + C_GameTimer.OneDaySeconds).ToLocalTime());  //结算时间
                double b = CGameTimer.instance.ServerCurTime;//当前服务器时间时间戳
                DestoryLeague = true;
                return (int)(a - b);
            }
            else
            {
                DestoryLeague = false;
                return 0;
            }
        }
    }
}
