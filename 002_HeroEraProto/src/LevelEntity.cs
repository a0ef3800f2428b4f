/*
 * Builds one stage's display data from its config Property: limits, energy cost, monster icon and
 * a reward list. Reward ids come from the drop group, the fixed reward group and the currency
 * columns of the chapter_map row. These ids become ItemEntity objects, are marked when they appear
 * in the first-clear list, and are sorted. Remaining challenges and state come from the caller,
 * with defaults 0 and 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelEntity {
    private int buyTimes;
    private int chapterId;
    private int energyCost;
    private string icon;
    private bool isBoss;
    private int levelId;
    private int limitLevel;
    private int maxChanllengeTimes;
    private int monsterId;
    private string name;
    private int remainChanllengeTimes;
    private int state;
    private List<ItemEntity> rewardShow = new List<ItemEntity>();

    private List<int[]> m_WillFallReward;
    private int m_LevelType;
    public LevelEntity()
    {
    }
    public List<int[]> WillFallReward
    {
        get { return m_WillFallReward; }
        set { m_WillFallReward = value; }
    }
    public LevelEntity(Property data, int remainChanllengeTimes = 0, int state=2)
    {
        int mapId = data.GetProperty<int>(PID.Map_Id);
        LevelId = data.GetProperty<int>(PID.Id);
        ChapterId = data.GetProperty<int>(PID.Map_Id);
        LimitLevel = data.GetProperty<int>(PID.Level_Limit);
        MaxChanllengeTimes = data.GetProperty<int>(PID.Num_Limit);
        EnergyCost = data.GetProperty<int>(PID.Vit_Cost);
        Name = data.GetProperty<string>(PID.Name);
        MonsterId = data.GetProperty<int>(PID.Monster_Id);
        LevelType = data.GetProperty<int>(PID.Type);

        // RewardFirst may be null; the marking loop below checks for that before using it.
        this.WillFallReward = data.GetProperty<List<int[]>>(PID.RewardFirst);

        Property prop = Config.Instance.GetRow(Config.Table.monster, MonsterId);
        Icon = prop.GetProperty<string>(PID.Icon);
        //掉落奖励
        List<int> rewardIdList = new List<int>();
        int rewardId = data.GetProperty<int>(PID.Reward); 
        // A reward id of 0 or less means no drop group. Otherwise each id in the group's
        // Goods_List is added once, in listed order.
        if (rewardId > 0)
        {
            Property reward = Config.Instance.GetRow(Config.Table.reward, rewardId);
            int[] goods1 = reward.GetProperty<int[]>(PID.Goods_List);
            for (int i = 0; i < goods1.Length; i++)
            {
                if (!rewardIdList.Contains(goods1[i]))
                {
                    rewardIdList.Add(goods1[i]);
                }
            }
        }

        //关卡固定奖励
        int reward_certain = data.GetProperty<int>(PID.Reward_certain);
        // Fixed rewards merge into the same list and skip ids already present; for example, drops
        // [101,102] then fixed [102,103] give [101,102,103].
        if (reward_certain > 0)
        {
            Property reward = Config.Instance.GetRow(Config.Table.reward, reward_certain);
            int[] goods1 = reward.GetProperty<int[]>(PID.Goods_List);
            for (int i = 0; i < goods1.Length; i++)
            {
                if (!rewardIdList.Contains(goods1[i]))
                {
                    rewardIdList.Add(goods1[i]);
                }
            }
        }

        //添加货币奖励
        Property prop1 = Config.Instance.GetRow(Config.Table.chapter_map, LevelId);
        if (prop1 != null)
         {
             // pids and ctypes are parallel arrays: each non-zero currency column adds the
             // CurrencyType at the same index as an item id. These ids are added without the
             // duplicate check used above.
             PID[] pids = new PID[]{PID.Reward_EXPRole1,PID.Reward_EXPHero, PID.Reward_EXPSoldier, PID.Reward_Gold,  PID.Reward_Herb, PID.Reward_Arms, PID.Reward_Mineral};
             CurrencyType[] ctypes = new CurrencyType[]{CurrencyType.PlayerExp, CurrencyType.GeneralExp,CurrencyType.SoilderExp, CurrencyType.Gold,CurrencyType.FoodCurrency, CurrencyType.EquipCurrency, CurrencyType.MineralCurrency};
             for (int i = 0; i < pids.Length; i++)
             {
                 if (prop1.GetProperty<float>(pids[i]) != 0)
                 {
                    rewardIdList.Add((int)ctypes[i]);
                }
             }
         }
        // Each id becomes a full ItemEntity, so every reward triggers its own config lookup.
        for (int i = 0; i < rewardIdList.Count; i++)
        {
            RewardShow.Add(new ItemEntity(rewardIdList[i]));
        }

        //首通掉落提示出血！！！
        int warningIdex = 0;
        // Each WillFallReward entry starts with an item id. FindIndex marks only the first shown
        // reward with that id, and ids that are not shown are ignored.
        if (this.WillFallReward != null)
        {
            for (int i = 0; i < WillFallReward.Count; i++)
            {
                warningIdex = RewardShow.FindIndex(x => x.Id == this.WillFallReward[i][0]);
                if (warningIdex >= 0)
                    RewardShow[warningIdex].IsWillFall = true;
            }
        }
        // Marked first-clear items come first, then items are ordered by ascending id within each
        // group. Example: ids 5 (marked), 2 and 9 (marked) end up as 5, 9, 2.
        RewardShow.Sort((ItemEntity data_a, ItemEntity data_b) => {

            if (data_a.IsWillFall == data_b.IsWillFall)
            {
                return data_a.Id.CompareTo(data_b.Id);
            } 
            return data_b.IsWillFall.CompareTo(data_a.IsWillFall);
        });
        // Only Challenge_Type 1 marks a boss stage; every other value leaves IsBoss false.
        if (data.GetProperty<int>(PID.Challenge_Type) == 1)
        {
             IsBoss=true;
        }else
        {
            IsBoss=false;
        }

         RemainChanllengeTimes=remainChanllengeTimes;
         State=state;
    }
    public int BuyTimes
    {
        set { buyTimes = value; }
        get { return buyTimes; }
    }

    public int ChapterId
    {
        set { chapterId = value; }
        get { return chapterId; }
    }

    public int EnergyCost
    {
        set { energyCost = value; }
        get { return energyCost; }
    }


    public string Icon
    {
        set { icon = value; }
        get { return icon; }
    }

    public bool IsBoss
    {
        set { isBoss = value; }
        get { return isBoss; }
    }

    public int LevelId
    {
        set { levelId = value; }
        get { return levelId; }
    }
    public int LevelType
    {
        set { m_LevelType = value; }
        get { return m_LevelType; }
    }
    public int LimitLevel
    {
        set { limitLevel = value; }
        get { return limitLevel; }
    }

    public int MaxChanllengeTimes
    {
        set { maxChanllengeTimes = value; }
        get { return maxChanllengeTimes; }
    }

    public int MonsterId
    {
        set { monsterId = value; }
        get { return monsterId; }
    }

    public string Name
    {
        set { name = value; }
        get { return name; }
    }

    public int RemainChanllengeTimes
    {
        set { remainChanllengeTimes = value; }
        get { return remainChanllengeTimes; }
    }

    public List<ItemEntity> RewardShow
    {
        set { rewardShow = value; }
        get { return rewardShow; }
    }

    public int State
    {
        set { state = value; }
        get { return state; }
    }
}
