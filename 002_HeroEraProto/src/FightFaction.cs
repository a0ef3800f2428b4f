/*
 * Tracks the counters for the food-raid mode. For refresh, attack and revenge it keeps a base
 * allowance, a purchased count and a remaining count, and it also holds rank, food totals,
 * challenge type and reward-node ids. The base allowances have private setters and change only
 * through SetInitData. The remaining counts are written from outside as base plus bought minus
 * used, so SetInitData must run before those values mean anything. Until then the field
 * initialisers supply the defaults.
 */
using UnityEngine;
/// <summary>
/// Js信息
/// </summary>
public class FightFaction

{
    private int buyNum;//购买量
    /// <summary>
    /// Base number of free list refreshes; the remaining refresh count is this value minus the used
    /// refreshes the server reports.
    /// </summary>
    private int freeNum = 10;//免费刷新次数
    private int nowRefreshNum = 10;//当前刷新次数

    private int buyAttNum;//挑战次数购买
    private int attNum = 10;//挑战次数
    private int nowAttNum = 10;//当前挑战次数

    private int buyRevenge;
    private int revenge = 10;
    private int nowRevengeNum = 10;

    private int nowRank;//当前排名
    /// <summary>
    /// Holds 555 until a list, result, record or rank reply overwrites it; food lost to raids is
    /// subtracted from it.
    /// </summary>
    private int foodNum = 555;//当期获得粮食
    private int foodLv = 666;//当前等级
    private int challengeType;//挑战类型
    /// <summary>
    /// Highest food total reported by the award-info reply; achievement lookups compare thresholds
    /// against it, not against FoodNum.
    /// </summary>
    private int max_FoodNum;//最高记录

    /// <summary>
    /// Reward-node id from the latest achievement claim reply.
    /// </summary>
    private int index;
    /// <summary>
    /// Highest claimed achievement id; every achievement whose Id is at or below it counts as
    /// claimed.
    /// </summary>
    private int maxindex;

    public int BuyNum
    {
        get
        {
            return buyNum;
        }

        set
        {
            buyNum = value;
        }
    }
    public int FreeNum//免费刷新
    {
        get
        {
            return freeNum;
        }

        // Private so that only SetInitData can change the base allowance; callers adjust
        // NowRefreshNum instead.
        private set
        {
            freeNum = value;
        }
    }
    public int NowRefreshNum
    {
        get
        {
            return nowRefreshNum;
        }

        set
        {
            nowRefreshNum = value;
        }
    }
    public int BuyAttNum
    {
        get
        {
            return buyAttNum;
        }

        set
        {
            buyAttNum = value;
        }
    }
    public int AttNum
    {
        get
        {
            return attNum;
        }

        private set
        {
            attNum = value;
        }
    }
    public int NowAttNum
    {
        get
        {
            return nowAttNum;
        }

        set
        {
            nowAttNum = value;
        }
    }
    public int BuyRevengeNum
    {
        get
        {
            return buyRevenge;
        }

        set
        {
            buyRevenge = value;
        }
    }
    public int RevengeNum
    {
        get
        {
            return revenge;
        }

        private set
        {
            revenge = value;
        }
    }
    public int NowRevengeNum
    {
        get
        {
            return nowRevengeNum;
        }

        set
        {
            nowRevengeNum = value;
        }
    }
    public int NowRank
    {
        get
        {
            return nowRank;
        }

        set
        {
            nowRank = value;
        }
    }
    public int FoodNum
    {
        get
        {
            return foodNum;
        }

        set
        {
            foodNum = value;
        }
    }
    public int FoodLv
    {
        get
        {
            return foodLv;
        }

        set
        {
            foodLv = value;
        }
    }
    public int ChallengeType
    {
        get
        {
            return challengeType;
        }

        set
        {
            challengeType = value;
        }
    }
    public int Max_FoodNum
    {
        get
        {
            return max_FoodNum;
        }

        set
        {
            max_FoodNum = value;
        }
    }
    /// <summary>
    /// 当前奖励节点
    /// </summary>
    public int Index_Id
    {
        get { return index; }
        set { index = value; }
    }

    public int MaxIndex_Id
    {
        get { return maxindex; }
        set { maxindex = value; }
    }



    /// <summary>
    /// The parameters share the property names, so each assignment needs this. to reach the
    /// property rather than reassign the parameter.
    /// </summary>
    public void SetInitData(int FreeNum,int AttNum,int RevengeNum)
    {
        this.FreeNum = FreeNum;
        this.AttNum = AttNum;
        this.RevengeNum = RevengeNum;
    }
}
