using com.zalvevex.conquer.model.helper;
using System.Collections.Generic;

/// <summary>
/// One tier of the daily recharge activity (DailyCharge table); Id is the tier's 1-based number.
/// </summary>
public class RechargeData
{
    private int m_Id;
    private List<int[]> m_Reward = new List<int[]>();
    private bool m_IsSelect;

    public RechargeData(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_Reward = data.GetProperty<List<int[]>>(PID.Reward) ?? new List<int[]>();
    }

    public int Id
    {
        get { return m_Id; }
    }

    public List<int[]> Reward
    {
        get { return m_Reward; }
    }

    public bool IsSelect
    {
        get { return m_IsSelect; }
        set { m_IsSelect = value; }
    }
}
