/*
 * Holds one rank-reward row from a Property config record: two int values read under
 * PID.Rewardleft and PID.RewardRight, and a list of int-array rewards.
 */
using System.Collections.Generic;
using UnityEngine;

public class WaBaoRankReward
{
    /// <summary>
    /// Both defaults of 1 are always overwritten by the constructor.
    /// </summary>
    private int m_Rewardleft = 1;                      //reward left
    private int m_Rewardright = 1;                     //rward right
    private List<int[]> m_RewardList = new List<int[]>();//reward array list

    /// <summary>
    /// init reward data by configbin data
    /// </summary>
    /// <param name="data"></param>
    public WaBaoRankReward(Property data)
    {
        m_Rewardleft = data.GetProperty<int>(PID.Rewardleft);
        m_Rewardright = data.GetProperty<int>(PID.RewardRight);
        // This replaces the empty list the field starts with.
        RewardList = data.GetProperty<List<int[]>>(PID.Reward);
    }

    public int Rewardleft
    {
        get { return m_Rewardleft; }
        set { m_Rewardleft = value; }
    }

    public int Rewardright
    {
        get { return m_Rewardright; }
        set { m_Rewardright = value; }
    }

    public List<int[]> RewardList
    {
        get { return m_RewardList; }
        set { m_RewardList = value; }
    }
} 
