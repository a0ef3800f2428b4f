/*
 * Holds one friend entry's display data, keeping raw values alongside the strings shown for them.
 * Several setters fill a text field as a side effect: the icon type fills the icon path, the
 * officer value fills the officer name, the ladder score fills the ladder name, and the logon time
 * fills a relative-time label. Field initializers and these setters call Config.instance, so the
 * config must be loaded before an instance is created.
 */
using UnityEngine;

public class BaseFriendData
{
    #region 角色上下线
    private LineFriendData _LineData = new LineFriendData();
    /// <summary>
    /// 角色上下线
    /// </summary>
    public LineFriendData LineData
    {
        get { return _LineData; }
        set { _LineData = value; }
    }
    #endregion


    #region 角色名字
    private string _RoleName = string.Empty;
    /// <summary>
    /// 角色名字
    /// </summary>
    public string RoleName
    {
        get { return _RoleName; }
        set { _RoleName = value; }
    }
    #endregion

    #region 角色头像
    private string _RoleIcon = string.Empty;
    /// <summary>
    /// 角色头像
    /// </summary>
    public string RoleIcon
    {
        // Read-only; it changes only when RoleIconType is assigned, so it stays empty until that
        // setter runs even though the type defaults to 1.
        get { return _RoleIcon; }
    }
    private int _RoleIconType = 1;
    public int RoleIconType
    {
        get { return _RoleIconType; }
        set
        {
            this._RoleIcon = Config.instance.GetRoleIconInId(value);
            this._RoleIconType = value;
        }
    }
    #endregion

    #region 所属联盟
    private string _RoleLeague = Config.instance.GetTextById(4020);
    /// <summary>
    /// 所属联盟
    /// </summary>
    public string RoleLeague
    {
        // Falls back to config text 4020 whenever the stored value is empty, so assigning an empty
        // string reads back the same as the initial value.
        get { return _RoleLeague == string.Empty ? Config.instance.GetTextById(4020) : _RoleLeague; ; }
        set { _RoleLeague = value; }
    }
    #endregion

    #region 战队等级
    private int _RoleLv = 1;
    /// <summary>
    /// 战队等级
    /// </summary>
    public int RoleLv
    {
        get { return _RoleLv; }
        set { _RoleLv = value; }
    }
    #endregion

    #region 角色编号
    private int _RoleID = 1;
    /// <summary>
    /// 角色编号
    /// </summary>
    public int RoleID
    {
        get { return _RoleID; }
        set { _RoleID = value; }
    }
    #endregion

    #region VIP
    private int _RoleVIP;
    /// <summary>
    /// VIP 
    /// </summary>
    public int RoleVIP
    {
        get { return _RoleVIP; }
        set { _RoleVIP = value; }
    }
    #endregion

    #region 总战斗力
    private int _RoleFightAtt = 5;
    /// <summary>
    /// 总战斗力
    /// </summary>
    public int RoleFightAtt
    {
        get { return _RoleFightAtt; }
        set { _RoleFightAtt = value; }
    }
    #endregion

    #region 角色军衔
    private int _RoleOfficer = 5;
    /// <summary>
    /// 角色军衔
    /// </summary>
    public int RoleOfficer
    {
        get { return _RoleOfficer; }
        set
        {
            Property property = null;
            Property truePost = null;
            // Looks up the rank entry for this value; when none is found, RoleOfficerName keeps
            // its previous value, initially the default below.
            Utils.GetPostByFame(value, out property, out truePost);            
            if (property != null)
            {
                this.RoleOfficerName = property.GetProperty<string>(PID.Officer, string.Empty);
            }
            _RoleOfficer = value;
        }
    }
    #endregion

    #region 角色军衔名字
    private string _RoleOfficerName = "平民";
    /// <summary>
    /// 角色军衔
    /// </summary>
    public string RoleOfficerName
    {
        get { return _RoleOfficerName; }
        set { _RoleOfficerName = value; }
    }
    #endregion

    #region 天梯积分
    private int _RoleTianTi;
    /// <summary>
    /// 天梯积分
    /// </summary>
    public int RoleTianTi
    {
        get { return _RoleTianTi; }
        set
        {
            _RoleTianTi = value;
            // A role found in the ladder ranking gets a name built from its list position instead
            // of a stair name, so index 2 gives 王者3名. Matching is by RoleName, so that must be set
            // first, and the early return skips the stair lookup.
            for (int i = 0; i < MonoSingleton<PvpDataManager>.instance.RankList_TianTi.Count; i++)
            {
                RankingListData item = MonoSingleton<PvpDataManager>.instance.RankList_TianTi[i];
                if (item.RoleName == this.RoleName)
                {
                    RoleTianTiName = "王者" + (i + 1) + "名";
                    return;
                }
            }//天梯积分
            Property stair;
            Property nextStair;
            Utils.GetStairByScore(_RoleTianTi, out stair, out nextStair);
            // With no stair for the score, RoleTianTiName keeps its previous value.
            if (stair != null)
            {
                RoleTianTiName = stair.GetProperty<string>(PID.Stair_grading);
            }
        }
    }
    #endregion

    #region 天梯积分名字
    private string _RoleTianTiName = "青铜I";
    /// <summary>
    /// 天梯积分
    /// </summary>
    public string RoleTianTiName
    {
        get { return _RoleTianTiName; }
        set { _RoleTianTiName = value; }
    }
    #endregion

    #region 最后登录时间
    private string _RoleLogonTimeName = Config.instance.GetTextById(4063);
    private int _RoleLogonTime;
    /// <summary>
    /// 玩家最后登录时间
    /// </summary>
    public int RoleLogonTime
    {
        get { return _RoleLogonTime; }
        set
        {
            _RoleLogonTime = value;
            // -1 selects a fixed config text instead of an elapsed time.
            if (_RoleLogonTime == -1)
            {
                _RoleLogonTimeName = Config.instance.GetTextById(4063);
            }
            else
            {
                // The difference from the current UTC time is divided by 60 and compared with 60,
                // 1440 and 21600, i.e. minutes up to an hour, a day and 15 days. Example: a
                // difference of 7200 gives 120 minutes, so the hours text is formatted with 2.
                int time = (int)(MonoSingleton<C_GameTimer>.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_Normal) - _RoleLogonTime);
                time = time / 60;
                if (time <= 60)
                {
                    // Clamps to at least 1, so a zero or negative difference still shows 1.
                    _RoleLogonTimeName = string.Format(Config.instance.GetTextById(4064), time > 1 ? time : 1);
                }
                else if (time <= 1440)
                {
                    _RoleLogonTimeName = string.Format(Config.instance.GetTextById(4065), time / 60);
                }
                else if (time <= 21600)
                {
                    // Example: 3000 minutes gives 50 hours, truncated to 2 days.
                    _RoleLogonTimeName = string.Format(Config.instance.GetTextById(4066), time / 60 / 24);
                }
                else
                {
					_RoleLogonTimeName = Config.instance.GetTextById(4067);
                }
            }
        }
    }
    /// <summary>
    /// 玩家最后登录时间转换字符串
    /// </summary>
    public string RoleLogonTimeName
    {
        get { return _RoleLogonTimeName; }
        set { _RoleLogonTimeName = value; }
    }
    #endregion

    #region 领取体力
    private int _RoleGetFetch;
    /// <summary>
    /// 领取体力
    /// </summary>
    public int RoleGetFetch
    {
        get { return _RoleGetFetch; }
        set { _RoleGetFetch = value; }
    }
    #endregion

    #region 赠送体力
    private int _RoleGiveFetch;
    /// <summary>
    /// 赠送体力
    /// </summary>
    public int RoleGiveFetch
    {
        get { return _RoleGiveFetch; }
        set { _RoleGiveFetch = value; }
    }
    #endregion

}
