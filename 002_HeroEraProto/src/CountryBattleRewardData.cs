/*
 * Wraps one reward item from a CrossItemUnit, copying item_id into Id and item_num into RewardNum.
 * The constructor never fills Reward, so it stays null.
 */
using UnityEngine;
using System.Collections.Generic;
using HeroEraProto;

public class CountryBattleRewardData
{
    int m_Id = 0;
    List<int[]> m_Reward;
    int m_RewardNum;

    public CountryBattleRewardData(CrossItemUnit data)
    {
        // A null unit logs nothing and leaves Id and RewardNum at 0.
        if (data != null)
        {
            Id = data.item_id;
            RewardNum = data.item_num;
        }
    }

    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }

    public List<int[]> Reward
    {
        set { m_Reward = value; }
        get { return m_Reward; }
    }

    public int RewardNum
    {
        set { m_RewardNum = value; }
        get { return m_RewardNum; }
    }
}
