/*
 * Holds one private chat entry: sender id, icon, VIP level, names, message text and selection
 * flags. The chat time can be set only through the full constructor, and its private setter also
 * derives the display string and a seconds value used for sorting; the parameterless constructor
 * leaves both at their defaults.
 */
using System;

public class SecretChatData
{
    #region  选中刷新

    public bool IsSelectRole = false;

    public bool IsSelectChat = false;
    #endregion


    #region 角色头像
    public int RoleIcon;
    #endregion

    #region 角色编号
    public int RoleID;
    #endregion

    public int VipLv;
    public string ChatTimeStr = string.Empty;

    private int _ChatTime;

    /// 聊天时间
    /// <summary>
    /// 聊天时间
    /// </summary>
    public int ChatTime
    {
        get { return _ChatTime; }
        // SortTimeData comes from converting the stored time to local time and back to seconds,
        // while ChatTimeStr comes from the mail manager's conversion of the raw value.
        private set 
        {
            _ChatTime = value;
            DateTime ChatTiem = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(_ChatTime);
            ChatTimeStr = MonoSingleton<JL_EmailDataManage>.instance.TimeConversion(_ChatTime);
            SortTimeData = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(ChatTiem);
        }
    }
    /// 聊天时间的秒数  排序用
    public double SortTimeData;

    /// <summary>
    /// 角色名字
    /// </summary>
    public string RoleName = string.Empty;

    /// <summary>
    /// 显示的角色名字单 可能有变化  如VIP的红字
    /// </summary>
    public string ShowRoleName = string.Empty;


    /// <summary>
    /// 聊天信息
    /// </summary>
    public string ChatInfo = string.Empty;



    /// <summary>
    /// 保密聊天记录初始化
    /// </summary>
    public SecretChatData()
    {

    }
    /// <summary>
    /// 保密聊天记录初始化
    /// </summary>
    /// <param name="iD">角色ID</param>
    /// <param name="roleIcon">头像</param>
    /// <param name="time">聊天时间</param>
    /// <param name="chatInfo">聊天信息</param>
    public SecretChatData(int iD, int roleIcon, int vipLv, int time, string chatInfo,string roleName,string showRoleName)
    {
        this.RoleID = iD;
        this.RoleIcon = roleIcon;
        this.ChatTime = time;
        this.ChatInfo = chatInfo;
        this.VipLv = vipLv;
        this.RoleName = roleName;
        this.ShowRoleName = showRoleName;
    }
}
