/*
 * Plain record of level, index, team ID, lookup ID and a button flag, with get/set properties and
 * no logic.
 */
using System;
using DataManage;

/// <summary>
/// 海盗船数据
/// </summary>
public class RewardData
{
    //副本ID
    private int m_Level;
    /// <summary>
    /// MapID
    /// </summary>
    private int m_Index;
    /// <summary>
    /// 是否可以领取
    /// </summary>
    public bool m_IsShowBtn;
    /// <summary>
    /// 关卡ID
    /// </summary>
    private int m_TeamId = 1;
    /// <summary>
    /// 根据关卡ID获取关卡
    /// </summary>
    private int m_GetId = 1;

    public int Level
    {
        get { return m_Level; }
        set { m_Level = value; }
    }
    /// <summary>
    /// TeamId and GetId start at 1, while Level and Index start at 0.
    /// </summary>
    public int TeamId
    {
        get { return m_TeamId; }
        set { m_TeamId = value; }
    }
    public int GetId
    {
        get { return m_GetId; }
        set { m_GetId = value; }
    }
    public int Index
    {
        get { return m_Index; }
        set { m_Index = value; }
    }
    /// <summary>
    /// Wraps the public field m_IsShowBtn, so writing either one changes the same value.
    /// </summary>
    public bool IsShowBtn
    {
        get { return m_IsShowBtn; }
        set { m_IsShowBtn = value; }
    }
}
