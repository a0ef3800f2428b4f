/*
 * Offers VIP helpers that read the player's level from the player data manager and look up rows in
 * the VipExp, privileges, package and price tables. The distance methods turn the VipExp
 * difference between two levels into a cost by multiplying by kExpRate and rounding up. The single
 * Instance keeps a list of levels whose gift was received, which HasRecivedGift and CanReviceGift
 * check.
 */
using UnityEngine;
using System.Collections.Generic;

public class Vip
{
    /// <summary>
    /// Scales an experience difference into a cost; e.g. 705 experience gives 70.5, rounded up to
    /// 71.
    /// </summary>
    public const float kExpRate = 0.1f;

    public enum RewardType
    {
        /// <summary>
        /// Sent as its integer value in the reward request's type field.
        /// </summary>
        kGiftBag = 1,
        kDailyRewards = 2
    }

    #region Reward Info
    public static int MaxLevel
    {
        get
        {
            // The row count of VipExp is used as the highest level, so rows must run from 1 to the
            // top with no gaps.
            return Config.instance.GetTable(Config.Table.VipExp).Count;
        }
    }

    private int lastReqDay;
    private int expireLevelReqInfo;
    private List<int> giftReviced = new List<int>();
    public bool hasDailyRewReviced = true;

    public void TryRequestRewardInfo(VoidCallback callback)
    {
    }

    /// <summary>
    /// Private, so Instance is the only object of this class.
    /// </summary>
    private Vip()
    {
        expireLevelReqInfo = 0;
    }

    public void RequestRewardInfo(VoidCallback callback)
    {
    }

    public void RequestReceiveReward(RewardType type, int level)
    {
        HeroEraProto.FetchVipRewardRequest op = new HeroEraProto.FetchVipRewardRequest();
        op.type = (int)type;
        op.lvl = level;
    }

    public bool HasRecivedGift(int vipLv)
    {
        // Linear search; a level counts as received once it appears anywhere in the list.
        return giftReviced.FindIndex((int check)=>{ return vipLv == check; }) >= 0;
    }

    public bool HasRevicedDaily(int level)
    {
        // True only when the level is the current one, the daily flag is set and MonthlyCardExpiry
        // is above zero.
        return VipLevel == level && hasDailyRewReviced && MonthlyCardExpiry > 0;
    }

    public bool CanReviceGift(int level)
    {
        // True once the player has reached the level and it is not in the received list.
        return VipLevel >= level && !HasRecivedGift(level);
    }
    #endregion // Reward Info

    public static readonly Vip Instance = new Vip();

    #region Cache Static
    public static int VipLevel
    {
        get
        {
            return MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        }
    }

    public static int VipExp
    {
        get
        {
            return MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        }
    }

    public static int VGratisLevel
    {
        get
        {
            return MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        }
    }

    public static int VGratisExpiry
    {
        get
        {
            return MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        }
    }

    public static int MonthlyCardExpiry
    {
        get
        {
            // Subtracts the seconds since game start, truncated to an int, from the player value.
            return MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel - (int)TimeMgr.Instance.GameStartPassLength;
        }
    }

    public static int GetReviveCost(int vipLv)
    {
        Property cfg = GetPrivilCfg(vipLv);
        // The privileges row gives a price ID, and the Price table's Price column for that ID is
        // the cost, 0 if missing.
        int priceId = cfg.GetProperty<int>(PID.RelivePrice);
        return Config.instance.GetColumn<int>(Config.Table.Price, priceId, 0, PID.Price, 0);
    }
    #endregion // Cache Static

    public static int DistanceNextLevel()
    { 
        return DistanceLevel(VipLevel + 1);
    }

    public static int DistanceLevel(int to)
    {
        // At or above the top level the distance is 0, before any table lookup.
        if (VipLevel >= MaxLevel) {
            return 0;
        }
        // A target below the current level is raised to it and one above MaxLevel is lowered to
        // it.
        to = Mathf.Clamp(to, VipLevel, MaxLevel);
        int toExp = GetExpCfg(to).GetProperty<int>(PID.VipExp);
        return Mathf.CeilToInt((toExp - VipExp) * kExpRate);
    }

    public static int DistanceNextLevel(int from, int to)
    {
        // Only the target is capped; e.g. from 3 to 5 with 300 and 1000 experience gives (1000 -
        // 300) × 0.1 = 70, and from ≥ to gives 0.
        to = Mathf.Min(to, MaxLevel);
        if (from >= to) {
            return 0;
        }
        int fromExp = GetExpCfg(from).GetProperty<int>(PID.VipExp);
        int toExp = GetExpCfg(to).GetProperty<int>(PID.VipExp);
        return Mathf.CeilToInt((toExp - fromExp) * kExpRate);
    }

    public static Property GetExpCfg(int level)
    {
        // Levels above the top are capped to MaxLevel; there is no lower bound, so 0 or negative
        // levels go to GetRow unchanged.
        level = level <= MaxLevel ? level : MaxLevel;
        return Config.Instance.GetRow(Config.Table.VipExp, level);
    }

    public static Property GetPrivilCfg(int level)
    {
        return Config.Instance.GetRow(Config.Table.VipPrivileges, level);
    }

    public static Property GetPackCfg(int level)
    {
        return Config.Instance.GetRow(Config.Table.VIPPackage, level);
    }
}
