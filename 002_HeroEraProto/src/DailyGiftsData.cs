/*
 * Holds one day's daily-gift configuration copied from a Property record: the day id, an int-array
 * reward list and the recharge amount, each exposed as a read-write property.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyGiftsData
{
    /// <summary>
    /// The default of 1 never survives, because the only constructor overwrites it.
    /// </summary>
    private int m_DayID = 1;
    private System.Collections.Generic.List<int[]> m_RewardListArr;
    private int m_RechargeNum;//充值档额度

    public DailyGiftsData(Property data)
    {
        m_DayID = data.GetProperty<int>(PID.Id);
        m_RewardListArr = data.GetProperty<System.Collections.Generic.List<int[]>>(PID.Reward);
        m_RechargeNum = data.GetProperty<int>(PID.Charge);
    }

    public int DayID
    {
        get { return m_DayID; }
        set { m_DayID = value; }
    }

    public List<int[]> RewardListArr
    {
        get { return m_RewardListArr; }
        set { m_RewardListArr = value; }
    }

    public int RechargeNum
    {
        get { return m_RechargeNum; }
        set { m_RechargeNum = value; }
    }
} 
