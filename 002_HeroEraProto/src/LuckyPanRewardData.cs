/*
 * Carries one lucky-pan reward's item id and count. They are copied from a LuckyZhuanPan_Award
 * message, or left at 0 and 0 by the parameterless constructor so the setters can fill them.
 */
using UnityEngine;
using HeroEraProto;

public class LuckyPanRewardData
{
    private int m_RewardID = 0;
    private int m_RewardNum = 0;

    public LuckyPanRewardData(LuckyZhuanPan_Award data)
    {
        m_RewardID = data.item_id;
        m_RewardNum = data.item_num;
    }

    public LuckyPanRewardData()
    {

    }


    public int RewardID
    {
        get { return m_RewardID; }
        set { m_RewardID = value; }
    }

    public int RewardNum
    {
        get { return m_RewardNum; }
        set { m_RewardNum = value; }
    }
} 
