/*
 * Describes one reward entry read from a Property config record: a description, a turn count, an
 * id and a list of int-array rewards. The constructor fills these through the property setters.
 * RewardType is never read from the record and stays 0 until a caller sets it.
 */
using System.Collections.Generic;
using UnityEngine;

public class LuckyZhuanPanReward
{
    private int m_TurnNum = 0;                          //rotate tern
    private int m_RewardType = 0;                       //reward type 1 normal reward  2.improve reward
    private int m_RewardID = 0;                         //reward id
    private string m_Description = string.Empty;                 //reward description
    /// <summary>
    /// The constructor always replaces this empty list with the value read under PID.Reward.
    /// </summary>
    private List<int[]> m_RewardArr = new List<int[]>();//reward array list

    /// <summary>
    /// init reward data by configbin data
    /// </summary>
    /// <param name="data"></param>
    public LuckyZhuanPanReward(Property data)
    {
        Description = data.GetProperty<string>(PID.Description);
        TurnNum = data.GetProperty<int>(PID.Num);
        RewardArr = data.GetProperty<List<int[]>>(PID.Reward);
        RewardID = data.GetProperty<int>(PID.Id);
    }

    public string Description
    {
        get { return m_Description; }
        set { m_Description = value; }
    }

    public int TurnNum
    {
        get { return m_TurnNum; }
        set { m_TurnNum = value; }
    }

    public List<int[]> RewardArr
    {
        get { return m_RewardArr; }
        set { m_RewardArr = value; }
    }

    public int RewardType
    {
        get { return m_RewardType; }
        set { m_RewardType = value; }
    }
    public int RewardID
    {
        get { return m_RewardID; }
        set { m_RewardID = value; }
    }
} 
