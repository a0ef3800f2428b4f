/*
 * Holds one config row's ID, level, team ID array and reward list, read in the constructor, plus a
 * separately set pass flag.
 */
using System.Collections.Generic;

public class RewardOpen
{
    private int m_Id;
    private int m_Level;
    private int[] m_TeamId;
    private List<int[]> m_Reward;
    /// <summary>
    /// 是否通关
    /// </summary>
    private bool m_IsPass;

    /// <summary>
    /// Each value is assigned through its property with no default argument, so whatever
    /// GetProperty returns for a missing column is stored.
    /// </summary>
    public RewardOpen(Property data)
    {
        Id = data.GetProperty<int>(PID.Id);
        Level = data.GetProperty<int>(PID.Level);
        TeamId = data.GetProperty<int[]>(PID.Team);
        Reward = data.GetProperty<List<int[]>>(PID.Reward);
    }

    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }
    public int Level
    {
        get { return m_Level; }
        set { m_Level = value; }
    }
    public int[] TeamId
    {
        get { return m_TeamId; }
        set { m_TeamId = value; }
    }
    public List<int[]> Reward
    {
        get { return m_Reward; }
        set { m_Reward = value; }
    }
    /// <summary>
    /// Not read from the row; it starts false.
    /// </summary>
    public bool IsPass
    {
        get { return m_IsPass; }
        set { m_IsPass = value; }
    }
}
