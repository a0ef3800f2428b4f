/*
 * Tracks a player's daily-gift state: the amount recharged so far and a receive type. These start
 * at 0 and 1, since the constructor sets nothing.
 */
using UnityEngine;

public class DailyGiftsPlayerData
{
    private int m_AlreadyRechargeNum = 0;
    private int m_ReceiveType = 1;

    public DailyGiftsPlayerData()
    {
    }

    public int AlreadyRechargeNum
    {
        get { return m_AlreadyRechargeNum; }
        set { m_AlreadyRechargeNum = value; }
    }

    public int ReceiveType
    {
        get { return m_ReceiveType; }
        set { m_ReceiveType = value; }
    }
} 
