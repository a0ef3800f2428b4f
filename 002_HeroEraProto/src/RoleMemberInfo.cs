/*
 * Holds one league member's row for the member list: level, VIP, activity counts, icon, position,
 * fight power and last login. Three setters derive display values. RoleIconType resolves the icon
 * name from config, RolePosType builds the position icon name, and RoleLoganTime builds the
 * last-online text and the days-offline count. Setting RoleIcon, RolePos or RoleLogonTimeName
 * directly overrides the derived value until the source property is set again.
 */
using UnityEngine;

public class RoleMemberInfo
{
    private bool _IsSelect;
    private bool _IsShowFunctionBtn;
    private int _RoleID;
    private int _RoleLv;
    private int _RoleVIP;
    private string _RoleName;
    private int _RoleaAllAtive;
    private int _RoleaTodayAtive;
    private int _RoleaWeekAtive;
    private int _RoleaMouthAtive;
    private int _RoleIconType;
    private string _RoleIcon;
    private int _OfficiaType = -1;
    private int _RolePosType;
    private string _RolePos;
    private int _RoleFightAtt;
    private int _RoleLoganTime;
    /// <summary>
    /// Initial text shown until RoleLoganTime is set.
    /// </summary>
    private string _RoleLogonTimeName = "在线";
    //不用存储
    private int m_LastOlineTime;
    //-----------------------------------------
    public bool IsSelect
    {
        set { _IsSelect = value; }
        get { return _IsSelect; }
    }

    public bool IsShowFunctionBtn
    {
        set { _IsShowFunctionBtn = value; }
        get { return _IsShowFunctionBtn; }
    }

    public int RoleID
    {
        set { _RoleID = value; }
        get { return _RoleID; }
    }

    public int RoleLv
    {
        set { _RoleLv = value; }
        get { return _RoleLv; }
    }

    public int RoleVIP
    {
        set { _RoleVIP = value; }
        get { return _RoleVIP; }
    }

    public string RoleName
    {
        set { _RoleName = value; }
        get { return _RoleName; }
    }

    public int RoleaAllAtive
    {
        set { _RoleaAllAtive = value; }
        get { return _RoleaAllAtive; }
    }

    public int RoleaTodayAtive
    {
        set { _RoleaTodayAtive = value; }
        get { return _RoleaTodayAtive; }
    }

    public int RoleaWeekAtive
    {
        set { _RoleaWeekAtive = value; }
        get { return _RoleaWeekAtive; }
    }

    public int RoleaMouthAtive
    {
        set { _RoleaMouthAtive = value; }
        get { return _RoleaMouthAtive; }
    }

    public int RoleIconType
    {
        set
        {
            _RoleIcon = Config.instance.GetRoleIconInId(value);
            _RoleIconType = value;
        }
        get { return _RoleIconType; }
    }

    public string RoleIcon
    {
        set { _RoleIcon = value; }
        get { return _RoleIcon; }
    }

    public int LeagueFightOfficiaType
    {
        set
        {
            _OfficiaType = value;
        }
        get
        {
           return _OfficiaType;
        }
    }

    public int RolePosType
    {
        set {
            _RolePosType = value;
            // Positions 4 and above share one icon. Example: 6 gives LianMeng_JobIcon_4, while 2
            // gives LianMeng_JobIcon_2.
            if (_RolePosType >= 4)
            {
                _RolePos = "LianMeng_JobIcon_" + 4;
            }
            else
            {
                _RolePos = "LianMeng_JobIcon_" + _RolePosType;
            }
        }
        get{ return _RolePosType; }
    }

    public string RolePos
    {
        set { _RolePos = value; }
        get { return _RolePos; }
    }

    public int RoleFightAtt
    {
        set { _RoleFightAtt = value; }
        get { return _RoleFightAtt; }
    }

    public int RoleLoganTime
    {
        set 
        {
            _RoleLoganTime = value;
            // -1 gets its own fixed text. Any other value is treated as a login timestamp and
            // compared with the game timer's current UTC time.
            if (_RoleLoganTime == -1)
            {
                _RoleLogonTimeName = Config.instance.GetTextById(4063);
            }
            else
            {
                // The cast applies to the difference, then integer division by 60 gives whole
                // minutes. Example: 7200 seconds gives 120 minutes and 0 days.
                int MinTime = (int)(C_GameTimer.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_Normal) - _RoleLoganTime) / 60;
                m_LastOlineTime = MinTime / 60 / 24;
                // Buckets: up to 60 minutes shows minutes, at least 1; up to 1440 shows whole
                // hours; up to 15 days shows whole days; anything longer gets a fixed text.
                // Example: 3000 minutes lands in the days bucket as 3000/60/24 = 2.
                if (MinTime <= 60)
                {
                    _RoleLogonTimeName = string.Format(Config.instance.GetTextById(4064), MinTime > 1 ? MinTime : 1);
                }
                else if (MinTime <= 1440)
                {
                    _RoleLogonTimeName = string.Format(Config.instance.GetTextById(4065), MinTime / 60);
                }
                else if (MinTime <= 60 * 24 * 15)
                {
                    _RoleLogonTimeName = string.Format(Config.instance.GetTextById(4066), MinTime / 60 / 24);
                }
                else
                {
                    _RoleLogonTimeName = Config.instance.GetTextById(4067);
                }
            }
        }
        get{ return _RoleLoganTime; }
    }

    public string RoleLogonTimeName
    {
        set { _RoleLogonTimeName = value; }
        get { return _RoleLogonTimeName; }
    }

    public int LastOlineTime
    {
        set{ m_LastOlineTime = value; }
        get{ return m_LastOlineTime;}
    }
}
