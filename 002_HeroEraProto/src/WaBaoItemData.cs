/*
 * Holds one record entry from a WabaoRecordUnit message: the actor's name, an item id, and the
 * reward item's id and count. The constructor copies award_id and award_num into the reward
 * fields, and every value can be replaced afterwards.
 */
using UnityEngine;
using HeroEraProto;

public class WaBaoItemData
{
    private string m_ActorName = string.Empty;
    private int m_ItemID = 0;
    private int m_RewardItemID = 0;
    private int m_RewardItemNum = 0;

    public WaBaoItemData(WabaoRecordUnit data)
    {
        m_ActorName = data.actor_name;
        m_ItemID = data.item_id;
        m_RewardItemID = data.award_id;
        m_RewardItemNum = data.award_num;
    }

    public string ActorName
    {
        get { return m_ActorName; }
        set { m_ActorName = value; }
    }

    public int ItemID
    {
        get { return m_ItemID; }
        set { m_ItemID = value; }
    }

    public int RewardItemID
    {
        get { return m_RewardItemID; }
        set { m_RewardItemID = value; }
    }

    public int RewardItemNum
    {
        get { return m_RewardItemNum; }
        set { m_RewardItemNum = value; }
    }
} 
