/*
 * Decides whether a prompt should be shown for many game features: buildings, heroes, soldiers,
 * equipment, shops, arena and ladder, mail, sign-in, league, activities and seven-day tasks. Each
 * check reads current state from other singletons (player attributes, bag, hero, soldier, equip,
 * shop, league and activity managers) and from config tables through Config. Most checks return as
 * soon as one entry qualifies. Group checks such as CheckWuJiang, CheckShiBing and
 * CheckDianJiangPrompt run per-feature checks in a fixed order. A few checks write shared state:
 * CheckAchivementPrompt updates task progress, UnionSkillPro sets per-skill flags and
 * CheckUnionActivityPrompt overwrites reward fields on UnionDataManager.
 */
using System;
using System.Collections.Generic;
using HeroEraProto;

/// <summary>
/// Used as a singleton and declares no fields, so every answer is recomputed from the managers at
/// call time and is only as current as their data.
/// </summary>
public class PromptManager : MonoSingleton<PromptManager>
{
    /// <summary>
    /// 建筑提示
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private bool CheckBuildPrompt(int id)
    {
        // Linear search of the build manager's BuildRewardList for the given id; a match means
        // that building has a pending prompt, and an empty list gives false. The wrappers further
        // down pass fixed ids, and CheckWuJiang, CheckShiBing and CheckCreateFoodPrompt start with
        // ids 10, 11 and 9.
        for (int i = 0; i < MonoSingleton<JL_BuildDataManage>.instance.BuildRewardList.Count; i++)
        {
            if (MonoSingleton<JL_BuildDataManage>.instance.BuildRewardList[i] == id)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckHeroShangZhen()//武将上阵提示
    {
        int heroNum = MonoSingleton<HeroDataManager>.instance.HeroFormationStandPosList.Count;
        // The formation limit starts at 1 and is read from the LeaguePrestige row for the player's
        // level only when that level is above 0. A missing row ends the check with false, and a
        // row without HeroMax falls back to 1.
        int shangZhenMaxNum = 1;
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level > 0)
        {
            Property leaguePrestige = Config.instance.GetRow(Config.Table.LeaguePrestige, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
            if (leaguePrestige == null) return false;
            shangZhenMaxNum = leaguePrestige.GetProperty<int>(PID.HeroMax, 1);
        }
        // Prompts when a formation place is free and the player owns at least as many heroes as
        // the limit. Example: 2 placed, limit 3, 5 owned gives 2 < 3 and 5 >= 3, so true. With
        // only 2 heroes owned the result is false even though a place is free.
        if ((heroNum < shangZhenMaxNum) && (MonoSingleton<HeroDataManager>.instance.MyHeroDataList.Count >= shangZhenMaxNum))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks the fielded soldier slots 1, 2 and 3 in turn, each against its own list: _B, _G and
    /// _Q. A slot prompts when its list holds a soldier with a different ID and a strictly higher
    /// ShiBing_Class than the fielded one, so a soldier of equal class never prompts.
    /// </summary>
    public bool CheckShiBingShangZhen()
    {
        //战车
        BaseSoldier tmpSolider = MonoSingleton<ShiBingDataManage>.Instance().GetShangZhenShiBingBaseSolider(1);
        // A missing fielded soldier here returns false for the whole method, so slots 2 and 3 are
        // not examined. The null tests for slots 2 and 3 end the method in the same way.
        if (tmpSolider == null) return false;
        List<BaseSoldier> TypeSoldiers = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_B;
        int _class = tmpSolider.ShiBing_Class;
        int _ShiBing_ID = tmpSolider.ShiBing_ID;
        for (int i = 0; i < TypeSoldiers.Count; i++)
        {
            if ((TypeSoldiers[i].ShiBing_ID != _ShiBing_ID) &&
            (TypeSoldiers[i].ShiBing_Class > _class))
            {
                return true;
            }
        }

        //步兵
        tmpSolider = MonoSingleton<ShiBingDataManage>.Instance().GetShangZhenShiBingBaseSolider(2);

        if (tmpSolider == null) return false;
        TypeSoldiers = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_G;
        _class = tmpSolider.ShiBing_Class;
        _ShiBing_ID = tmpSolider.ShiBing_ID;
        for (int i = 0; i < TypeSoldiers.Count; i++)
        {
            if ((TypeSoldiers[i].ShiBing_ID != _ShiBing_ID) &&
            (TypeSoldiers[i].ShiBing_Class > _class))
            {
                return true;
            }
        }

		//弓兵
		tmpSolider = MonoSingleton<ShiBingDataManage>.Instance().GetShangZhenShiBingBaseSolider(3);

		if (tmpSolider == null) return false;
		TypeSoldiers = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_Q;
		_class = tmpSolider.ShiBing_Class;
		_ShiBing_ID = tmpSolider.ShiBing_ID;
		for (int i = 0; i < TypeSoldiers.Count; i++)
		{
			if ((TypeSoldiers[i].ShiBing_ID != _ShiBing_ID) &&
				(TypeSoldiers[i].ShiBing_Class > _class))
			{
				return true;
			}
		}
		return false;
    }

    public bool CheckHeroPatrol()//武将巡逻提示
    {
        // The patrol cap defaults to 5 and is replaced by the LeaguePrestige row's PatrolMax for
        // the player's level when that row exists. Unlike CheckHeroShangZhen, a missing row keeps
        // the default instead of ending the check.
        int max = 5;
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.LeaguePrestige);
        if (table.ContainsKey(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level))
        {
            max = table[MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level].GetProperty<int>(PID.PatrolMax, 5);
        }
        List<JL_Hero> heroList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
        int patrolNum = 0;
        int all = 0;
        // Counts non-null heroes and, among them, those with Hero_IsPatrol of 1 or more. Null
        // entries are left out of both counts.
        for (int i = 0; i < heroList.Count; i++)
        {
            JL_Hero _hero = heroList[i];
            if (_hero != null)
            {
                all++;
                if (_hero.Hero_IsPatrol >= 1)
                {
                    patrolNum++;
                }
            }
        }
        // Prompts when the patrol cap is not reached and at least one hero is idle. Example: cap 5
        // with 3 of 4 heroes patrolling gives 3 < 5 and 4 > 3, so true. With all 4 patrolling the
        // result is false.
        if (patrolNum < max && all > patrolNum)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 武器强化判定0槽
    /// </summary>
    /// <returns></returns>
    public bool CheckEquipe0LevelUp()
    {
        // Each CheckEquipeN method tests the equipment at one fixed index of EquipList. The index
        // test comes first and && short-circuits, so a list shorter than index + 1 returns false
        // before EquipList[index] is read. The slot must also be unlocked at the player's current
        // level.
        int index = 0;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            // An upgrade needs the item below its own maxLevel and below the player's level, plus
            // gold of at least upgradeCostNum. Example: player level 30, equip level 30, max 50
            // gives false because 30 < 30 fails.
            if (equipEntity.equipLevel < equipEntity.maxLevel && equipEntity.equipLevel < level)
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold >= equipEntity.upgradeCostNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 武器淬炼判定0槽位
    /// </summary>
    /// <returns></returns>
    public bool CheckEquipe0Crack()
    {
        int index = 0;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            // Refining is considered only once the slot has reached maxLevel. That is the opposite
            // of the level-up condition, so the level-up and refine checks for one slot are never
            // both true.
            if (equipEntity.equipLevel >= equipEntity.maxLevel)
            {
                // Refine level must be below 10. Each consumable's Count is compared with the bag
                // and any shortfall returns false. Gold must then cover crackGold and
                // MineralCurrency must reach crackMineral. An empty consumable list goes straight
                // to the currency checks.
                if (equipEntity.crackLevel < 10)
                {
                    int i, goodId, goodNum, bagHave;
                    for (i = 0; i < equipEntity.crackConsumable.Count; i++)
                    {
                        goodId = equipEntity.crackConsumable[i].Id;
                        goodNum = equipEntity.crackConsumable[i].Count;
                        bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(goodId);
                        if (goodNum > bagHave)
                            return false;
                    }
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < equipEntity.crackGold)
                        return false;
                    int rune = equipEntity.crackMineral;
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency >= rune)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same level-up rule as slot 0, applied to EquipList[1].
    /// </summary>
    public bool CheckEquipe1LevelUp()
    {
        int index = 1;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel < equipEntity.maxLevel && equipEntity.equipLevel < level)
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold >= equipEntity.upgradeCostNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same refine rule as slot 0, applied to EquipList[1]; the only true result comes from the
    /// final MineralCurrency comparison.
    /// </summary>
    public bool CheckEquipe1Crack()
    {
        int index = 1;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel >= equipEntity.maxLevel)
            {
                if (equipEntity.crackLevel < 10)
                {
                    int i, goodId, goodNum, bagHave;
                    for (i = 0; i < equipEntity.crackConsumable.Count; i++)
                    {
                        goodId = equipEntity.crackConsumable[i].Id;
                        goodNum = equipEntity.crackConsumable[i].Count;
                        bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(goodId);
                        if (goodNum > bagHave)
                            return false;
                    }
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < equipEntity.crackGold)
                        return false;
                    int rune = equipEntity.crackMineral;
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency >= rune)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same level-up rule as slot 0, applied to EquipList[2].
    /// </summary>
    public bool CheckEquipe2LevelUp()
    {
        int index = 2;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel < equipEntity.maxLevel && equipEntity.equipLevel < level)
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold >= equipEntity.upgradeCostNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same refine rule as slot 0, applied to EquipList[2].
    /// </summary>
    public bool CheckEquipe2Crack()
    {
        int index = 2;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel >= equipEntity.maxLevel)
            {
                if (equipEntity.crackLevel < 10)
                {
                    int i, goodId, goodNum, bagHave;
                    for (i = 0; i < equipEntity.crackConsumable.Count; i++)
                    {
                        goodId = equipEntity.crackConsumable[i].Id;
                        goodNum = equipEntity.crackConsumable[i].Count;
                        bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(goodId);
                        if (goodNum > bagHave)
                            return false;
                    }
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < equipEntity.crackGold)
                        return false;
                    int rune = equipEntity.crackMineral;
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency >= rune)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same level-up rule as slot 0, applied to EquipList[3].
    /// </summary>
    public bool CheckEquipe3LevelUp()
    {
        int index = 3;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel < equipEntity.maxLevel && equipEntity.equipLevel < level)
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold >= equipEntity.upgradeCostNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same refine rule as slot 0, applied to EquipList[3].
    /// </summary>
    public bool CheckEquipe3Crack()
    {
        int index = 3;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel >= equipEntity.maxLevel)
            {
                if (equipEntity.crackLevel < 10)
                {
                    int i, goodId, goodNum, bagHave;
                    for (i = 0; i < equipEntity.crackConsumable.Count; i++)
                    {
                        goodId = equipEntity.crackConsumable[i].Id;
                        goodNum = equipEntity.crackConsumable[i].Count;
                        bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(goodId);
                        if (goodNum > bagHave)
                            return false;
                    }
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < equipEntity.crackGold)
                        return false;
                    int rune = equipEntity.crackMineral;
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency >= rune)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same level-up rule as slot 0, applied to EquipList[4].
    /// </summary>
    public bool CheckEquipe4LevelUp()
    {
        int index = 4;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel < equipEntity.maxLevel && equipEntity.equipLevel < level)
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold >= equipEntity.upgradeCostNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same refine rule as slot 0, applied to EquipList[4].
    /// </summary>
    public bool CheckEquipe4Crack()
    {
        int index = 4;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel >= equipEntity.maxLevel)
            {
                if (equipEntity.crackLevel < 10)
                {
                    int i, goodId, goodNum, bagHave;
                    for (i = 0; i < equipEntity.crackConsumable.Count; i++)
                    {
                        goodId = equipEntity.crackConsumable[i].Id;
                        goodNum = equipEntity.crackConsumable[i].Count;
                        bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(goodId);
                        if (goodNum > bagHave)
                            return false;
                    }
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < equipEntity.crackGold)
                        return false;
                    int rune = equipEntity.crackMineral;
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency >= rune)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same level-up rule as slot 0, applied to EquipList[5].
    /// </summary>
    public bool CheckEquipe5LevelUp()
    {
        int index = 5;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel < equipEntity.maxLevel && equipEntity.equipLevel < level)
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold >= equipEntity.upgradeCostNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same refine rule as slot 0, applied to EquipList[5].
    /// </summary>
    public bool CheckEquipe5Crack()
    {
        int index = 5;
        int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        if (index < MonoSingleton<EquipDataManager>.instance.EquipList.Count && level >= MonoSingleton<EquipDataManager>.instance.EquipList[index].equipUnlockLevel)
        {
            var equipEntity = MonoSingleton<EquipDataManager>.instance.EquipList[index];
            if (equipEntity.equipLevel >= equipEntity.maxLevel)
            {
                if (equipEntity.crackLevel < 10)
                {
                    int i, goodId, goodNum, bagHave;
                    for (i = 0; i < equipEntity.crackConsumable.Count; i++)
                    {
                        goodId = equipEntity.crackConsumable[i].Id;
                        goodNum = equipEntity.crackConsumable[i].Count;
                        bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(goodId);
                        if (goodNum > bagHave)
                            return false;
                    }
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < equipEntity.crackGold)
                        return false;
                    int rune = equipEntity.crackMineral;
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency >= rune)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 竞技商店战绩与声望提示
    /// </summary>
    public bool CheckArenaZhanJiShengWang()
    {
        // Runs only while PvpDataManager's arena prompt flag is set; otherwise it returns false
        // without reading the shop.
        if (MonoSingleton<PvpDataManager>.instance.IsAreanPrompt)
        {
            int count = MonoSingleton<ShopDataManager>.instance.ArenaShopData.Count;
            for (int i = 0; i < count; i++)
            {
                ShopItemEntity data = MonoSingleton<ShopDataManager>.instance.ArenaShopData[i];
                // For the arena shop RemainNum counts the item's buys so far, so an item bought
                // already is skipped. Only items not yet bought are then priced against prestige
                // and currency.
                if (data.RemainNum > 0)
                {
                    continue;
                }//是否有剩余
                // Prestige gates the item. An item the player cannot afford in prestige is passed
                // over and the loop moves on to the next one.
                int ArenaPrestige = data.ArenaPrestige;
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige >= ArenaPrestige)
                {
                    //可以购买
                    int num = data.Price;
                    // Only GeneralCurrency and Gold prices are compared. An item priced in any
                    // other currency type never produces a prompt here.
                    if (data.CurrencyEntity.CurrencyType == CurrencyType.GeneralCurrency)
                    {
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralCurrency >= num)
                        {
                            return true;
                        }
                    }
                    else if (data.CurrencyEntity.CurrencyType == CurrencyType.Gold)
                    {
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold >= num)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 天梯商店提示
    /// </summary>
    /// <returns></returns>
    public bool CheckStairsRewardPrompt()
    {
        // Gated on IsStairPrompt. Reads the goods of shop 106 and walks them in list order.
        if (MonoSingleton<PvpDataManager>.instance.IsStairPrompt)
        {
            List<ShopItem> _shopItemlist = new List<ShopItem>();
            _shopItemlist = MonoSingleton<ShopDataManager>.instance.GetShopGoodsByShopID(AllShopType.ShopType_106);
            if (_shopItemlist == null)
            {
                return false;
            }
            for (int i = 0; i < _shopItemlist.Count; i++)
            {
                // Items without GoodsBuyPermission are skipped. For a permitted item, order
                // matters: if StairsCurrency is below its discounted price the whole check returns
                // false, even if a later item is cheaper. Otherwise the item prompts when the
                // per-player limit still has room. Example: limit 3 with 3 bought gives 0, so the
                // loop continues.
                if (_shopItemlist[i].GoodsBuyPermission)
                {
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsCurrency < _shopItemlist[i].GoodsDiscountPrice)
                    {
                        return false;
                    }
                    if (_shopItemlist[i].GoodsSingleLimited - _shopItemlist[i].GoodsSingleLimitedNum > 0)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 竞技点赛季奖励提示
    /// </summary>
    /// <returns></returns>
    public bool CheckArenaReward()
    {
        // True while the season award flag is 0; any other value means no prompt.
        return MonoSingleton<PvpDataManager>.instance.AwardFlag == 0;
    }

    public bool CheckStairDailyPromt()
    {
        // Prompts when any ladder reward entry has its daily or season reward flagged; an empty
        // list gives false.
        List<RewardEntity> mStairsRewardList = MonoSingleton<PvpDataManager>.Instance().StairsRewardList;
        for (int i = 0; i < mStairsRewardList.Count; i++)
        {
            RewardEntity item = mStairsRewardList[i];
            if (item.dailyReward || item.seasonReward)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckStairBtnPrompt()
    {
        // Combines CheckStairDailyPromt and CheckStairsRewardPrompt. Reward flags are tested
        // first, then the same shop-106 walk runs, including its early false on an unaffordable
        // permitted item.
        List<RewardEntity> mStairsRewardList = MonoSingleton<PvpDataManager>.Instance().StairsRewardList;
        for (int i = 0; i < mStairsRewardList.Count; i++)
        {
            RewardEntity item = mStairsRewardList[i];
            if (item.dailyReward || item.seasonReward)
            {
                return true;
            }
        }
        if (MonoSingleton<PvpDataManager>.instance.IsStairPrompt)
        {
            List<ShopItem> _shopItemlist = new List<ShopItem>();
            _shopItemlist = MonoSingleton<ShopDataManager>.instance.GetShopGoodsByShopID(AllShopType.ShopType_106);
            if (_shopItemlist == null)
            {
                return false;
            }
            for (int i = 0; i < _shopItemlist.Count; i++)
            {
                if (_shopItemlist[i].GoodsBuyPermission)
                {
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsCurrency < _shopItemlist[i].GoodsDiscountPrice)
                    {
                        return false;
                    }
                    if (_shopItemlist[i].GoodsSingleLimited - _shopItemlist[i].GoodsSingleLimitedNum > 0)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool CheckLevelPrompt()
    {
        // Compares current Energy with the Energy value held in VipPower. An equal amount counts
        // as a prompt.
        return MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Energy >= MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy;
    }
    /// <summary>
    /// 签到提示
    /// </summary>
    /// <returns></returns>
    public bool CheckUISiginPrompt()
    {
        // Prompts when any sign-in entry is in the CanSignIn state; an empty list gives false.
        List<SignInData> tmp = MonoSingleton<JL_SignInDataManage>.instance.SignInDataList;
        for (int i = 0; i < tmp.Count; i++)
        {
            SignInData data = tmp[i];
            if (data.DignChange == DignInChange.CanSignIn)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 七日签到提示
    /// </summary>
    /// <returns></returns>
    public bool SevenDaySiginPrompt()
    {
        // Prompts while today's seven-day reward has not been taken.
        return !MonoSingleton<JL_SignInDataManage>.instance.TodayReward_isGet;
    }

    /// <summary>
    /// 邮件提示
    /// </summary>
    /// <returns></returns>
    public bool CheckEmailPrompt()
    {
        // A mail prompts if it is unread (Mail_IsRead of 0) or still carries attachments, so a
        // read mail with unclaimed items also counts.
        List<JL_BaseMail> tmp = MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit;
        for (int i = 0; i < tmp.Count; i++)
        {
            JL_BaseMail mail = tmp[i];
            if (mail.Mail_IsRead == 0)
            {
                //未读
                return true;
            }
            if (mail.Mail_AttachList.Count > 0)
            {
                //没领过奖
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 武将界面上阵武将可升级提示
    /// </summary>
    /// <returns></returns>
    public bool CheckShangZhenWuJiangLevelUp()
    {
        // Only heroes with Hero_ShangZheng of 1 or more are checked. CheckHeroLevelUp repeats that
        // test, so it also returns false when called directly with a hero that is not fielded.
        List<JL_Hero> _heroLsit = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
        for (int i = 0; i < _heroLsit.Count; i++)
        {
            JL_Hero hero = _heroLsit[i];
            if (hero.Hero_ShangZheng >= 1)
            {
                if (CheckHeroLevelUp(hero))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 武将可升级提示
    /// </summary>
    /// <param name="HeroData"></param>
    /// <returns></returns>
    public bool CheckHeroLevelUp(JL_Hero HeroData)
    {
        if (HeroData.Hero_ShangZheng == 0)
        {
            return false;
        }
        // Level 100 stops the check early. Together with the next-level test below, a hero at
        // level 99 also gets false, because its target level of 100 is rejected.
        if (HeroData.Hreo_LV == 100)
        {
            return false;
        }
        int playerLevel = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        // A hero cannot go past the player's level. Example: hero level 20 with player level 20
        // gives false.
        if (HeroData.Hreo_LV >= playerLevel)
        {
            return false;
        }
        int _nextLvNum = HeroData.Hreo_LV + 1;
        if (_nextLvNum >= 100)
        {
            return false;
        }

        #region 升级消耗


        #region  武将强化消耗表 
        //ID 品质 等级
        //公共
        Property generalUpgradeTable = null;

        // The cost row is keyed by the target level (current + 1) in one of four quality tables,
        // for quality 1 to 4. Any other quality leaves the row null, and the check returns false.
        switch (HeroData.Hero_Quality)
        {
            case 1:
                generalUpgradeTable = Config.instance.GetRow(Config.Table.general_upgrade_green, _nextLvNum);
                break;
            case 2:
                generalUpgradeTable = Config.instance.GetRow(Config.Table.general_upgrade_blue, _nextLvNum);
                break;
            case 3:
                generalUpgradeTable = Config.instance.GetRow(Config.Table.general_upgrade_purple, _nextLvNum);
                break;
            case 4:
                generalUpgradeTable = Config.instance.GetRow(Config.Table.general_upgrade_orange, _nextLvNum);
                break;
        }
        if (generalUpgradeTable == null)
        {
            return false;
        }
        // Gold and the shared general experience pool must each cover the row's cost. A missing
        // Gold or Exp column reads as 0 and so never blocks the prompt.
        if (generalUpgradeTable.GetProperty<int>(PID.Gold, 0) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
        {
            return false;
        }
        if (generalUpgradeTable.GetProperty<int>(PID.Exp, 0) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralExp)
        {
            return false;
        }
        return true;
        #endregion
        #endregion


    }

    /// <summary>
    /// 武将强化提示
    /// </summary>
    /// <returns></returns>
    public bool CheckShangZhenWuJiangStrength()
    {
        List<JL_Hero> _heroLsit = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
        for (int i = 0; i < _heroLsit.Count; i++)
        {
            JL_Hero hero = _heroLsit[i];
            if (hero.Hero_ShangZheng >= 1)
            {
                if (CheckHeroStrength(hero))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    ///武将强化提示
    /// </summary>
    /// <param name="HeroData"></param>
    /// <returns></returns>
    public bool CheckHeroStrength(JL_Hero HeroData)
    {
        if (HeroData.Hero_ShangZheng == 0)
        {
            return false;
        }
        // Strength level 20 or more counts as maxed. Because of that test, the ternary below
        // always yields the current strength level, which is used as the row id for the next
        // step's cost.
        int _HeroStength = HeroData.Hreo_StrengLV;
        if (_HeroStength >= 20)
        {
            return false;
        }
        #region 强化消耗


        #region 表强化消耗表 
        //ID 兵种 等级
        int typeID = (HeroData.Hreo_StrengLV < 20) ? HeroData.Hreo_StrengLV : HeroData.Hreo_StrengLV - 1;
        Property generalStr = null;
        // Hero_Array values 1, 2 and 3 select the infantry, archer and cavalry cost tables. Other
        // values leave the row null and fall through to the final false.
        switch (HeroData.Hero_Array)
        {
            case 1:
                generalStr = Config.instance.GetRow(Config.Table.general_str_infantry, typeID);
                break;
            case 2:
                generalStr = Config.instance.GetRow(Config.Table.general_str_Archers, typeID);
                break;
            case 3:
                generalStr = Config.instance.GetRow(Config.Table.general_str_cavalry, typeID);
                break;

        }
        if (generalStr != null)
        {
            // Each Goods entry is an [id, count] pair checked against the bag; any shortfall
            // returns false.
            List<int[]> items = generalStr.GetProperty<List<int[]>>(PID.Goods);
            int i, needGoodId, needGoodNum, bagHave;
            for (i = 0; i < items.Count; i++)
            {
                needGoodId = items[i][0];
                needGoodNum = items[i][1];
                bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(needGoodId);
                if (needGoodNum > bagHave)
                    return false;
            }
            // Gold, Herb and Gem costs are compared only when positive. Herb is paid from
            // FoodCurrency and Gem from Diamond. Passing all three gives true.
            int num = generalStr.GetProperty<int>(PID.Gold, 0);
            if (num > 0 && num > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
            {
                return false;
            }
            num = generalStr.GetProperty<int>(PID.Herb, 0);
            if (num > 0 && num > MonoSingleton<CPlayerDataManger>.instance.AttributeData.FoodCurrency)
            {
                return false;
            }
            num = generalStr.GetProperty<int>(PID.Gem, 0);
            if (num > 0 && num > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond)
            {
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        return false;
    }

    /// <summary>
    /// 武将未食材提示
    /// </summary>
    /// <returns></returns>
    public bool CheckShangZhenWuJiangWeiShi()
    {
        // Scans fielded heroes and prompts if any of them can still eat a food the bag holds.
        List<JL_Hero> _heroLsit = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
        for (int i = 0; i < _heroLsit.Count; i++)
        {
            JL_Hero hero = _heroLsit[i];
            if (hero.Hero_ShangZheng >= 1)
            {
                if (CheckHeroCanWeiShi(hero))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 武将未食材提示
    /// </summary>
    /// <param name="HeroData"></param>
    /// <returns></returns>
    public bool CheckHeroCanWeiShi(JL_Hero HeroData)
    {
        if (HeroData.Hero_ShangZheng == 0)
        {
            return false;
        }
        List<BagItem> _foods = MonoSingleton<BagDataManager>.Instance().GetBagGoods(BagGoodsType.JL_Food);
        for (int i = 0; i < _foods.Count; i++)
        {
            BagItem _food = _foods[i];
            int HeroCanMei = 0;
            // ItemType 1, 2 or 3 selects a slot of Hero_Food_Limit and its matching eaten count,
            // and the remaining capacity is capped by the stack size. Example: limit 10, eaten 7,
            // 5 held gives min(3, 5) = 3, so true. Other item types leave capacity at 0 and never
            // prompt.
            switch (_food.ItemType)
            {
                case 1:
                    HeroCanMei = HeroData.Hero_Food_Limit[0] - HeroData.Hero_FoodLimitOne;
                    break;
                case 2:
                    HeroCanMei = HeroData.Hero_Food_Limit[1] - HeroData.Hero_FoodLimitTwo;
                    break;
                case 3:
                    HeroCanMei = HeroData.Hero_Food_Limit[2] - HeroData.Hero_FoodLimitThree;
                    break;
            }
            HeroCanMei = HeroCanMei < _food.ItemNowNum ? HeroCanMei : _food.ItemNowNum;
            if (HeroCanMei > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 武将提示
    /// </summary>
    /// <returns></returns>
    public bool CheckWuJiang()
    {
        // Checks run in this order: building id 10, then feeding, strengthening and levelling of
        // fielded heroes. The first true wins and the later checks are not run.
        if (CheckBuildPrompt(10))
        {
            return true;
        }
        if (CheckShangZhenWuJiangWeiShi())
        {
            return true;
        }
        if (CheckShangZhenWuJiangStrength())
        {
            return true;
        }
        if (CheckShangZhenWuJiangLevelUp())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 士兵升级提示
    /// </summary>
    /// <returns></returns>
    public bool CheckShiBingLevelUp()
    {
        // Prompts if any soldier in the full list passes CheckSoliderLevelUp; an empty list gives
        // false.
        List<BaseSoldier> _soliderList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_All;
        for (int i = 0; i < _soliderList.Count; i++)
        {
            BaseSoldier data = _soliderList[i];
            if (CheckSoliderLevelUp(data))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 单兵升级提示
    /// </summary>
    /// <returns></returns>
    public bool CheckSoliderLevelUp(BaseSoldier data)
    {

        //是否满级
        if (data.ShiBing_Lv >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level)
        {
            return false;
        }
        // A soldier at or above the player's level has already been rejected above; here a soldier
        // at its own Soldier_MaxLv is rejected. After both tests the ternary below resolves to
        // ShiBing_Lv, so the cost row is keyed by class and current level.
        if (data.ShiBing_Lv >= data.Soldier_MaxLv)
        {
            return false;
        }
        Property costTab = Config.instance.GetRow(Config.Table.soldier_upgrade, data.ShiBing_Class, data.ShiBing_Lv < data.Soldier_MaxLv ? data.ShiBing_Lv : data.Soldier_MaxLv - 1);
        if (costTab == null) return false;
        // Missing Gold or Exp columns default to 99999, so a row without them needs at least that
        // much of the resource. Soldier experience comes from its own pool, SoldierExp.
        if (costTab.GetProperty<int>(PID.Gold, 99999) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
        {
            return false;
        }
        if (costTab.GetProperty<int>(PID.Exp, 99999) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.SoldierExp)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 士兵进化提示
    /// </summary>
    /// <returns></returns>
    public bool CheckShiBingEvo()
    {
        // Evolution candidates come from three lists, _B, _G and _Q, walked in that order. The
        // first candidate that passes CheckSoliderEvo ends the scan.
        List<SoldierEvolutionData>[] list = new List<SoldierEvolutionData>[3];
        list[0] = MonoSingleton<ShiBingDataManage>.instance.SoldierEvolution_B;
        list[1] = MonoSingleton<ShiBingDataManage>.instance.SoldierEvolution_G;
        list[2] = MonoSingleton<ShiBingDataManage>.instance.SoldierEvolution_Q;
        for (int i = 0; i < 3; i++)
        {
            List<SoldierEvolutionData> item = list[i];
            for (int j = 0; j < item.Count; j++)
            {
                SoldierEvolutionData data = item[j];
                if (CheckSoliderEvo(data))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 单个士兵提示
    /// </summary>
    /// <returns></returns>
    public bool CheckSoliderEvo(SoldierEvolutionData data)
    {
        BaseSoldier temp = null;
        // 判断未解锁的是否满足解锁条件
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(data.NowID, out temp))
        {
            // Only soldiers found in ShiBingData and not yet obtained (ShiBing_IsGet below 1) are
            // candidates. Ids missing from ShiBingData give false.
            if (temp.ShiBing_IsGet >= 1)
            {
                return false;
            }
            int ParentID = data.ParentID;
            int NowID = data.NowID;
            //条件
            Property tbSoldier = Config.instance.GetRow(Config.Table.soldier, NowID);
            // The soldier row's Evolve column selects the soldier_evolve row. The first entry of
            // its Condition list holds the required level at index 1. That level is checked
            // against the parent soldier's level, not the candidate's.
            Property tbEvolve = Config.instance.GetRow(Config.Table.soldier_evolve, tbSoldier.GetProperty<int>(PID.Evolve, 0));
            List<int[]> condition = tbEvolve.GetProperty<List<int[]>>(PID.Condition);
            BaseSoldier tempSoldier = MonoSingleton<ShiBingDataManage>.instance.ShiBingData[ParentID];
            //等级
            if (tempSoldier.ShiBing_Lv < condition[0][1])
            {
                return false;
            }
            //道具
            List<int[]> items = tbEvolve.GetProperty<List<int[]>>(PID.Goods);
            // Goods are [id, count] pairs checked against the bag. Gold is then compared with gold
            // and Rune with EquipCurrency; a missing Gold or Rune column reads as 0.
            int i, needGoodId, needGoodNum, bagHave;
            for (i = 0; i < items.Count; i++)
            {
                needGoodId = items[i][0];
                needGoodNum = items[i][1];
                bagHave = MonoSingleton<BagDataManager>.instance.GetPropNum(needGoodId);
                if (needGoodNum > bagHave)
                    return false;
            }
            //金钱
            int num = tbEvolve.GetProperty<int>(PID.Gold, 0);
            if (num > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold)
                return false;
            //符文
            int rune = tbEvolve.GetProperty<int>(PID.Rune, 0);
            if (rune > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.EquipCurrency)
                return false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 士兵提示
    /// </summary>
    /// <returns></returns>
    public bool CheckShiBing()
    {
        // Checks run in this order: building id 11, then soldier level-up, then evolution. The
        // first true ends the check.
        if (CheckBuildPrompt(11))
        {
            return true;
        }
        if (CheckShiBingLevelUp())
        {
            return true;
        }
        if (CheckShiBingEvo())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 科技升级物资提示
    /// </summary>
    /// <returns></returns>
    public bool CheckRearchPrompt()
    {
        List<ResearchData> _researchDataList = MonoSingleton<ResearchDataManage>.instance.ResearchDataList;
        for (int i = 0; i < _researchDataList.Count; i++)
        {
            ResearchData _data = _researchDataList[i];
            int ResearchType = _data.ResearchType;
            // The target level is the next level while below the cap. Cost type and price are read
            // before the maxed test, so a maxed entry still reads config before the continue skips
            // it. Missing cost columns default to type 1 and price 99999.
            int ResearchLv = _data.ResearchLv < _data.ResearchMaxLv ? _data.ResearchLv + 1 : _data.ResearchMaxLv;
            int price = Config.instance.GetColumn<int>(Config.Table.research, _data.ResearchType, ResearchLv, PID.CostType, 1);
            int priceNum = Config.instance.GetColumn<int>(Config.Table.research, _data.ResearchType, ResearchLv, PID.Price, 99999);
            if (_data.ResearchLv >= _data.ResearchMaxLv)
            {
                continue;
            }
            // Both the unlock limits of the target level and the cost must pass. The cost goes
            // through Utils.CheckCostCondition with a CurrencyEntity built from the looked-up type
            // and price.
            if (CheckRearchPromptInner(ResearchType, ResearchLv) && Utils.CheckCostCondition(new CurrencyEntity(price, priceNum), false))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 科技升级物资详细检测
    /// </summary>
    /// <param name="Type"></param>
    /// <param name="NowLv"></param>
    /// <returns></returns>
    private bool CheckRearchPromptInner(int Type, int NowLv)
    {
        // Limits are read for the target level, and a missing column defaults to 1, so it counts
        // as a real limit rather than being skipped. Fame_limit is compared with ArenaPrestige,
        // Chapter_map_limit with CurrentMaxLevelId, VipLevel_limit with VipLevel and Level_Limit
        // with player level. Any non-zero Wild_map_limit counts as met. Example: limits 0,0,5,0,10
        // with chapter 7 and level 8 gives chapter met, level unmet, so false.
        PID[] _pidArr = {
            PID.Fame_limit,
            PID.Wild_map_limit,
            PID.Chapter_map_limit,
            PID.VipLevel_limit,
            PID.Level_Limit
        };
        bool TempBool = false;
        bool AnyUnmet = false;
        // Every non-zero limit must be met. If every limit is 0 the result is false.
        for (int i = 0; i < _pidArr.Length; i++)
        {
            int tmp = Config.instance.GetColumn<int>(Config.Table.research, Type, NowLv, _pidArr[i], 1);
            if (tmp == 0)
            {
                continue;
            }
            switch (i)
            {
                case 0:
                    TempBool = tmp > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.ArenaPrestige ? false : true;
                    break;
                case 1:
                    TempBool = true;
                    break;
                case 2:
                    TempBool = tmp > MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId ? false : true;
                    break;
                case 3:
                    TempBool = tmp > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipLevel ? false : true;
                    break;
                case 4:
                    TempBool = tmp > MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level ? false : true;
                    break;
            }
            if (!TempBool) AnyUnmet = true;
        }
        return TempBool && !AnyUnmet;
    }

    /// <summary>
    /// 钻石免费抽奖提示
    /// </summary>
    /// <returns></returns>
    public bool CheckDiamondFreeLotteryPrompt()
    {
        // Returns the hero manager's free gem lottery flag directly.
        return MonoSingleton<HeroDataManager>.instance.IsFreeLottery_Gem;
    }

    /// <summary>
    /// 点将台时间物品兑换提示
    /// </summary>
    /// <returns></returns>
    public bool CheckDianJiangExChange()
    {
        // Exchange entries already taken are skipped. The rest are tested by Utils.CheckCondition
        // against the exchange table with the listed limits, and the first entry whose result is
        // true prompts.
        List<HeroTemplateInfo> _tmpHTIList = MonoSingleton<HeroDataManager>.instance.exchangeList;
        for (int i = 0; i < _tmpHTIList.Count; i++)
        {
            HeroTemplateInfo _hti = _tmpHTIList[i];
            if (_hti.isGet)
            {
                continue;
            }
            bool result;
            string desc;
            Utils.CheckCondition(_hti.id, Config.Table.exchange, out result, out desc, 0, new PID[]{
                PID.Fame_limit,//威望
                PID.Level_Limit,//玩家等级
                PID.Wild_map_limit,//babyTy_0028
                PID.Chapter_map_limit,//babyTy_009
                PID.VipLevel_limit,//vip等级
                PID.Pay_limit});//充值数量
            if (result == true)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 点将提示
    /// </summary>
    /// <returns></returns>
    public bool CheckDianJiangPrompt()
    {
        // Exchange availability is checked first, then the free gem lottery.
        if (CheckDianJiangExChange())
        {
            return true;
        }
        if (CheckDiamondFreeLotteryPrompt())
        {
            return true;
        }
        return false;
    }

    public bool CheckTreeMoneyCanGetRewardPrompt()
    {
        // Returns the money tree manager's CanGetReward flag directly.
        return MonoSingleton<MoneyTreeDataManager>.instance.CanGetReward;
    }

    /// <summary>
    /// 吕布界面制作馆提示
    /// </summary>
    /// <returns></returns>
    public bool CheckCreateFoodPrompt()
    {
        // Building id 9 is checked first, then every cookbook entry through
        // CheckCreateFoodPromptInner. Dictionary order decides which recipe is tested first but
        // does not change the result.
        if (CheckBuildPrompt(9))
        {
            return true;
        }
        Dictionary<int, JL_CreatFood> _foodList = MonoSingleton<FoodPanalDataManage>.instance.CookbookDataDictionary;
        foreach (KeyValuePair<int, JL_CreatFood> item in _foodList)
        {
            if (CheckCreateFoodPromptInner(item.Value))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 仙人奇术提示
    /// </summary>
    /// <returns></returns>
    public bool CheckMysteryTreePrompt()
    {
        // The result comes straight from GetFriendData on the mystery tree manager.
        return MonoSingleton<MysteryTreeDataManage>.instance.GetFriendData();
    }


    /// <summary>
    /// 静态图建筑提示
    /// </summary>
    /// <returns></returns>
    public bool CheckStaticBuildPrompt()
    {
        return CheckBuildPrompt(2);
    }

    /// <summary>
    /// 兵营建筑提示
    /// </summary>
    /// <returns></returns>
    public bool CheckArmsBuildPrompt()
    {
        return CheckBuildPrompt(3);
    }

    /// <summary>
    /// 制造局建筑提示
    /// </summary>
    /// <returns></returns>
    public bool CheckForgeBuildPrompt()
    {
        return CheckBuildPrompt(5);
    }

    /// <summary>
    /// 同盟建筑提示
    /// </summary>
    /// <returns></returns>
    public bool CheckAlliancePrompt()
    {
        return CheckBuildPrompt(6);
    }

    /// <summary>
    /// 骑兵训练
    /// </summary>
    /// <returns></returns>
    public bool CheckQTrainBuildPrompt()
    {
        return CheckBuildPrompt(8);
    }

    /// <summary>
    /// 流民换粮
    /// </summary>
    /// <returns></returns>
    public bool CheckFoodBuildPrompt()
    {
        // Uses the same id 9 that CheckCreateFoodPrompt tests first, so a pending reward for that
        // building makes both checks true.
        return CheckBuildPrompt(9);
    }

    /// <summary>
    /// 酒馆建筑
    /// </summary>
    /// <returns></returns>
    public bool CheckGeneralBuildPrompt()
    {
        return CheckBuildPrompt(10);
    }

    /// <summary>
    /// 士兵建筑提示
    /// </summary>
    /// <returns></returns>
    public bool CheckSoliderPrompt()
    {
        return CheckBuildPrompt(11);
    }

    /// <summary>
    /// 步兵训练
    /// </summary>
    /// <returns></returns>
    public bool CheckSTrainBuildPrompt()
    {
        return CheckBuildPrompt(12);
    }

    /// <summary>
    /// 弓兵训练
    /// </summary>
    /// <returns></returns>
    public bool CheckMetrailBuildPrompt()
    {
        return CheckBuildPrompt(13);
    }

    /// <summary>
    /// 点将建筑
    /// </summary>
    /// <returns></returns>
    public bool CheckDJTBuildPrompt()
    {
        return CheckBuildPrompt(14);
    }

    /// <summary>
    /// 检测制作祭坛食物提示
    /// </summary>
    /// <param name="FoodData"></param>
    /// <returns></returns>
    private bool CheckCreateFoodPromptInner(JL_CreatFood FoodData)
    {
        int i, goodNum, bagHave;
        // Each material is an [id, count] pair, and the bag must hold at least count of that id.
        for (i = 0; i < FoodData.FoodCreatMaterial.Count; i++)
        {
            goodNum = FoodData.FoodCreatMaterial[i][1];
            bagHave = MonoSingleton<BagDataManager>.Instance().GetPropNum(FoodData.FoodCreatMaterial[i][0]);
            if (bagHave < goodNum)
                return false;
        }
        int gold = FoodData.FoodCreatGold;
        int gem = FoodData.FoodCreatGem;
        // A recipe with a positive gem cost is checked against diamonds only, and its gold cost is
        // not checked. Otherwise gold must cover FoodCreatGold.
        if (gem <= 0)
        {
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold < gold)
                return false;
        }
        else
        {
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < gem)
                return false;
        }
        return true;

    }

    public bool CheckJunLingRequestPrompt()
    {
        // A server-sent tip of this type, when present and not marked out, decides the answer on
        // its own. Without it, the local friend list decides, prompting when any friend has
        // RoleGetFetch of 1.
        PromptTipData mPromptTipData = MonoSingleton<UserDataManager>.Instance().GetPromptTipData(Tips_Type.tips_type_friend_tili);
        if (mPromptTipData != null && !mPromptTipData.isOut)
        {
            return mPromptTipData.ServerTipData;
        }
        Dictionary<int, BaseFriendData> list = MonoSingleton<JL_FriendDatamanage>.Instance().MyAllFriendsDictionary;
        foreach (var item in list)
        {
            BaseFriendData data = item.Value;
            if (data.RoleGetFetch == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 好友请求 提示
    /// </summary>
    /// <returns></returns>
    public bool CheckFriendRequestPrompt()
    {
        // Uses the same server-tip precedence. The fallback prompts when any friend application is
        // pending.
        PromptTipData mPromptTipData = MonoSingleton<UserDataManager>.Instance().GetPromptTipData(Tips_Type.tips_type_friend_req);
        if (mPromptTipData != null && !mPromptTipData.isOut)
        {
            return mPromptTipData.ServerTipData;
        }
        return MonoSingleton<JL_FriendDatamanage>.Instance().FriendsApplyList.Count > 0;
    }

    /// <summary>
    /// 日常任务提示
    /// </summary>
    /// <returns></returns>
    public bool CheckDailyQuestPrompt()
    {
        // Prompts for any of today's tasks with TaskIsFinish of 2, or any active-reward entry
        // whose IsOpen is 1.
        List<DayGuide> tmpTo = MonoSingleton<DayGuideDataManager>.instance.ToDayTaskList;
        for (int i = 0; i < tmpTo.Count; i++)
        {
            DayGuide tmp = tmpTo[i];
            if (tmp.TaskIsFinish == 2)
            {
                return true;
            }
        }
        foreach (int item in MonoSingleton<DayGuideDataManager>.instance.TaskActiveDictionary.Keys)
        {
            if (MonoSingleton<DayGuideDataManager>.instance.TaskActiveDictionary[item].IsOpen == 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 成就任务提示
    /// </summary>
    /// <returns></returns>
    public bool CheckAchivementPrompt()
    {
        // Walks achievement tasks and, for task types 8 and 12, recomputes progress before testing
        // it. TaskNowTimes is written back onto the shared task object, so calling this check
        // updates the progress that other code sees.
        List<DayGuide> _tmp = MonoSingleton<DayGuideDataManager>.instance.AchievementTaskList;
        for (int i = 0; i < _tmp.Count; i++)
        {
            DayGuide data = _tmp[i];
            //刷新淬炼任务进度
            if (data._NowTaskType == NowTaskType._Achievement)
            {
                if (data.TaskType == 8 ||
                    data.TaskType == 12)
                {
                    // The required refine level is the last two digits of TaskTimes: 1205 gives 5.
                    // Type 8 counts equipment at that refine level and type 12 counts heroes;
                    // reaching Completion prompts.
                    int crackLevel = data.TaskTimes % 100;
                    if (data.TaskType == 8)
                    {
                        data.TaskNowTimes = MonoSingleton<EquipDataManager>.instance.GetEquipCrackLevelNum(crackLevel);
                        if (data.TaskNowTimes >= data.Completion)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        data.TaskNowTimes = MonoSingleton<HeroDataManager>.instance.GetHeroCrackLevelNum(crackLevel);
                        if (data.TaskNowTimes >= data.Completion)
                        {
                            return true;
                        }
                    }
                }
            }
            // A task already marked 2 prompts regardless of its type.
            if (data.TaskIsFinish == 2)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 当日军团贡献
    /// </summary>
    public bool CheckDayContribute()
    {
        // The server tip is checked first; otherwise the check prompts while today's donation flag
        // is 0.
        PromptTipData mPromptTipData = MonoSingleton<UserDataManager>.Instance().GetPromptTipData(Tips_Type.tips_type_contribution);
        if (mPromptTipData != null && !mPromptTipData.isOut)
        {
            return mPromptTipData.ServerTipData;
        }
        return MonoSingleton<LeagueDataManage>.instance.TodayIsDonate == 0;
    }

    /// <summary>
    /// 军团申请
    /// </summary>
    public bool CheckApplyUnionPrompt()
    {
        //先检测服务器下发
        PromptTipData mPromptTipData = MonoSingleton<UserDataManager>.Instance().GetPromptTipData(Tips_Type.tips_type_faction_req);
        if (mPromptTipData != null && !mPromptTipData.isOut)
        {
            return mPromptTipData.ServerTipData;
        }
        // The fallback needs the player's league position to differ from 4 and at least one
        // pending application.
        return MonoSingleton<LeagueDataManage>.instance.MyPos != 4 && MonoSingleton<LeagueDataManage>.instance.ApplyMyLeagueMemberList.Count > 0;
    }

    public bool CheckByUnionShopItem()
    {
        // Gated on the league prompt flag. Here a RemainNum above 0 marks an item still buyable,
        // which is the opposite of how CheckArenaZhanJiShengWang reads the same field. The item's
        // LeagueLevel must not exceed the player's league level.
        if (MonoSingleton<LeagueDataManage>.instance.IsLeaguePrompt)
        {
            List<ShopItemEntity> dataList = MonoSingleton<ShopDataManager>.instance.LeagueRewardShopData;
            for (int i = 0; i < dataList.Count; i++)
            {
                ShopItemEntity item = dataList[i];
                //未购买
                if (item.RemainNum > 0)
                {
                    //等级可购买
                    if (item.LeagueLevel > MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv)
                    {
                        continue;
                    }
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Sets IsShowPrompt on every league skill instead of returning a value. A skill is flagged
    /// only when its research level is ahead of its skill level and both FactionActive and gold are
    /// strictly greater than the next level's LearnCost and Price, so equal amounts do not qualify.
    /// Every other case clears the flag, so old flags are reset on each call.
    /// </summary>
    public void UnionSkillPro()
    {
        for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList.Count; i++)
        {
            LeagueSkill leave = MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList[i];
            if (leave.SkillResearchLv > leave.SkillLv)//当前科技等级 大于 军团技能等级 这时候才会升级技能
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.FactionActive > leave.NextSkillData.GetProperty<int>(PID.LearnCost))
                {
                    if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold > leave.NextSkillData.GetProperty<int>(PID.Price))
                    {
                        leave.IsShowPrompt = true;
                    }
                    else
                    {
                        leave.IsShowPrompt = false;
                    }
                }
                else
                {
                    leave.IsShowPrompt = false;
                }
            }
            else
            {
                leave.IsShowPrompt = false;
            }
        }
    }

    /// <summary>
    /// Uses the same conditions as UnionSkillPro but stops at the first qualifying skill and writes
    /// nothing.
    /// </summary>
    public bool CheckByUnionSkillPrompt()
    {
        for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList.Count; i++)
        {
            LeagueSkill leave = MonoSingleton<LeagueDataManage>.instance.LeagueSkillDataList[i];
            if (leave.SkillResearchLv > leave.SkillLv)//当前科技等级 大于 军团技能等级 这时候才会升级技能
            {
                if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.FactionActive > leave.NextSkillData.GetProperty<int>(PID.LearnCost))
                {
                    if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold > leave.NextSkillData.GetProperty<int>(PID.Price))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool CheckUnionBattlePrompt()
    {
        // Needs three things: the reward-available flag, at least one of the personal or league
        // rewards still at 0 or below, and a positive rank level for the player's league.
        if (MonoSingleton<LeagueFightDatamanage>.instance.IsGetReward)
        {
            if (MonoSingleton<LeagueFightDatamanage>.instance.IsGetMyReward <= 0 || MonoSingleton<LeagueFightDatamanage>.instance.IsGetLeagueReward <= 0)
            {
                if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankLv > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool CheckUnionActivityPrompt()
    {
        // Checks run in this order: offering not made, blessing not made, wine need below 1 once
        // the league reaches the clear level of UnionActivityList[2], then blessing rewards that
        // are ready but unclaimed.
        if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Iskits == 0)//没供奉 提示
        {
            return true;
        }
        if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless == 0)//没祈福过  提示
        {
            return true;
        }
        if (MonoSingleton<UnionDataManager>.instance.UnionActivityList[2].UnionActivityclearLevel <= MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv)
        {
            if (MonoSingleton<LeagueDataManage>.instance.LeagueActiveData.wine_num < 1)//当前军团需要的美酒小于1
            {
                return true;
            }
        }
        for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList.Count; i++)
        {
            // GetGoodsInfo must run first, because it loads this bless item's row into
            // UnionDataManager and the comparison below reads Completion from there. If the row is
            // missing, Completion keeps its value from the previous item or an earlier call.
            // JudgeBlessRewardArray is read at the same index as UnionBlessDataList.
            GetGoodsInfo(MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].GoodsId);
            if (MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[i].Pross >= MonoSingleton<UnionDataManager>.instance.Completion)//当前进度大于祈福完成需要进度
            {
                if (MonoSingleton<LeagueDataManage>.instance.JudgeBlessRewardArray[i] < 1)//没领奖
                {
                    return true;
                }
            }
        }
        return false;
    }

    private void GetGoodsInfo(int ID)
    {
        // Writes RewardId, Num and Completion from the LaternReward row for ID into the shared
        // UnionDataManager. Nothing is written when the row is absent.
        Property tab_LaternReward = Config.instance.GetRow(Config.Table.LaternReward, ID);
        if (tab_LaternReward != null)
        {
            MonoSingleton<UnionDataManager>.instance.RewardId = tab_LaternReward.GetProperty<int>(PID.Reward);
            MonoSingleton<UnionDataManager>.instance.Num = tab_LaternReward.GetProperty<int>(PID.Num);
            MonoSingleton<UnionDataManager>.instance.Completion = tab_LaternReward.GetProperty<int>(PID.Completion);
        }
    }

    /// <summary>
    /// 新服本检测
    /// </summary>
    /// <param name="activityList"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool CheckNewActPrompt(List<NewActivity> activityList, ActType type)
    {
        // Prompts when any activity of the given type has ConductNum at or above MeNum and is not
        // yet collected.
        bool tag = false;
        for (int i = 0; i < activityList.Count; i++)
        {
            if (activityList[i].ActiveType == (int)type)
            {
                tag = activityList[i].ConductNum >= activityList[i].MeNum && !activityList[i].IsGet;
                if (tag)
                {
                    return tag;
                }
            }

        }
        // For Active_6 the lucky-draw check replaces tag, since the loop above can only end with
        // tag false. When LuckyNum indexes a valid LuckyDataList entry, the result is whether
        // RechargeNum reaches that entry's Limit. Once LuckyNum is past the end of the list, the
        // result stays false.
        if (type == ActType.Active_6)
        {
            if (MonoSingleton<OpearteActManager>.instance.LuckyNum < MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count)
            {
                if (MonoSingleton<OpearteActManager>.instance.LuckyDataList[MonoSingleton<OpearteActManager>.instance.LuckyNum].Limit <= MonoSingleton<OpearteActManager>.instance.RechargeNum)
                {
                    tag = true;
                }
                else
                {
                    tag = false;
                }
            }
        }

        return tag;
    }

    /// <summary>
    /// 新版福利
    /// </summary>
    public bool CheckFuLiPrompt(ActivityTabBtn activityBtnData, ActiveType type)
    {
        bool tag = false;

        // btnData is fetched for every type and used by the final loop. The branches below handle
        // types 8 to 16 first; some of them return directly, and others only set tag.
        List<Activity> btnData = MonoSingleton<ActivityDataManage>.instance.ActivityDataDic[activityBtnData.Type];
        // Active8: an empty reward list gives false and any entry equal to 1 gives true.
        // Otherwise, including when IsGetReward is null, control falls through to the final loop.
        if (type == ActiveType.Active8 && MonoSingleton<ActivityDataManage>.instance.IsGetReward != null)
        {
            if (MonoSingleton<ActivityDataManage>.instance.IsGetReward.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.IsGetReward.Count; i++)
            {
                if (MonoSingleton<ActivityDataManage>.instance.IsGetReward[i] == 1)
                {
                    return true;
                }
            }
        }
        else if (type == ActiveType.Active9)
        {
            // Active9 is gated on the time-shop flag and looks only at the first item of shop 111,
            // since both inner branches return. With no server-wide limit (0) the personal limit
            // decides; otherwise the server-wide limit decides. An empty list falls through to the
            // final loop.
            if (MonoSingleton<ShopDataManager>.instance.IsTimeShopPrompt)
            {
                List<ShopItem> shopItemList = MonoSingleton<ShopDataManager>.instance.GetShopGoodsByShopID((AllShopType)111);
                for (int i = 0; i < shopItemList.Count; i++)
                {
                    if (shopItemList[i].GoodsServerLimited == 0)
                    {
                        tag = shopItemList[i].GoodsSingleLimited - shopItemList[i].GoodsSingleLimitedNum > 0;
                        return tag;
                    }
                    else
                    {
                        tag = shopItemList[i].GoodsServerLimited - shopItemList[i].GoodsServerLimitedNum > 0;
                        return tag;
                    }
                }
            }
        }
        else if (type == ActiveType.Active10)
        {
            for (int i = 0; i < activityBtnData.TimeID.Length; i++)
            {
                Property item = Config.instance.GetRow(Config.Table.Time, activityBtnData.TimeID[i]);
                if (item != null)
                {
                    // Active10 compares times as minutes after midnight, so 12:30 is 750. The
                    // current time must lie strictly between the row's BeginTime and EndTime. If
                    // PrepraTime falls on today, a prompt appears only when that time was outside
                    // the window; on any other day, being inside the window is enough. A
                    // non-positive current UTC time skips the row.
                    double utcTime = MonoSingleton<C_GameTimer>.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_Normal);
                    if (utcTime > 0)
                    {
                        DateTime current = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(utcTime);
                        DateTime pretra = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<ActivityDataManage>.instance.PrepraTime);
                        int beginTime = item.GetProperty<int>(PID.BeginTime);
                        int endTime = item.GetProperty<int>(PID.EndTime);
                        int currentTime = current.Hour * 60 + current.Minute;
                        int prepraTime = pretra.Hour * 60 + pretra.Minute;
                        if (pretra.Year == current.Year && pretra.Month == current.Month && pretra.Day == current.Day)
                        {
                            if (currentTime > beginTime && currentTime < endTime)
                            {
                                if (prepraTime < beginTime || prepraTime > endTime)
                                {
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            if (currentTime > beginTime && currentTime < endTime)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        else if (type == ActiveType.Active11)
        {
            DateTime wishTime = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<ActivityDataManage>.instance.WishTime);
            DateTime wishGetTime = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<ActivityDataManage>.instance.WishGetTime);
            DateTime current = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<C_GameTimer>.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_Normal));
            // Active11 prompts whenever the stored wish time's day of month differs from today's.
            // Only the Day fields are compared, so the same day number in another month counts as
            // today.
            if (wishTime.Day != current.Day && MonoSingleton<ActivityDataManage>.instance.WishTime > 0)
            {
                if (current.Day != wishGetTime.Day)
                {
                    return true;
                }
            }
            if (wishTime.Day != current.Day)
            {
                return true;
            }
        }//符文转盘
        else if (type == ActiveType.Active13)
        {
            // Types 13, 14 and 16 only set tag. The final loop's switch leaves tag unchanged for
            // these types, so the value is returned at the first btnData entry not yet collected.
            // With no such entry the result is false.
            tag = MonoSingleton<ActivityDataManage>.instance.LuckyPanNum > 0 || MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum > 0;
        }
        else if (type == ActiveType.Active14)
        {
            // Active14 prompts when the shovel data handler returns a non-empty list; a null list
            // gives false.
            var list = MonoSingleton<ActivityDataManage>.instance.WaBaoShovelDataHandle();
            if (list != null)
                tag = list.Count > 0;
            else
                tag = false;
        }
        else if (type == ActiveType.Active16)
        {
            tag = false;

            // Active16 finds the gift whose DayID equals GetTimeWeek's value. It prompts when the
            // recharge amount reaches that gift's RechargeNum and ReceiveType is still 0.
            int dayid = MonoSingleton<C_GameTimer>.instance.GetTimeWeek();
            DailyGiftsData giftsData = null;
            for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.DailyGiftsList.Count; i++)
            {
                if (MonoSingleton<ActivityDataManage>.instance.DailyGiftsList[i].DayID == dayid)
                {
                    giftsData = MonoSingleton<ActivityDataManage>.instance.DailyGiftsList[i];
                    break;
                }
            }

            if (giftsData != null)
            {
                if (MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.AlreadyRechargeNum >= giftsData.RechargeNum && MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.ReceiveType == 0)
                    tag = true;
                else
                    tag = false;
            }
        }
        // Per-item types 1 to 5 and 7 recompute tag for each entry, and the check prompts at the
        // first entry that passes and is not yet collected.
        for (int i = 0; i < btnData.Count; i++)
        {
            Activity item = btnData[i];
            switch (type)
            {
                case ActiveType.Active_1:
                    tag = MonoSingleton<ActivityDataManage>.instance.BuyMoenyNum >= item.JudgeValue;
                    break;
                case ActiveType.Active_2:
                    tag = MonoSingleton<ActivityDataManage>.instance.GemUseNum >= item.JudgeValue;
                    break;
                case ActiveType.Active_3:
                    tag = item.SevenActive == 1;
                    break;
                case ActiveType.Active_4:
                    tag = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= item.JudgeValue;
                    break;
                case ActiveType.Active_5:
                    // Active_5 inside the fund window: a player who has not bought prompts on any
                    // uncollected entry, while a player who has bought prompts only where their
                    // level reaches JudgeValue.
                    if (MonoSingleton<ActivityDataManage>.instance.IsAccessFund)//在风起云涌时间段
                    {
                        tag = ((MonoSingleton<ActivityDataManage>.instance.IsBuy && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= item.JudgeValue) || (!MonoSingleton<ActivityDataManage>.instance.IsBuy));
                    }
                    else
                    {
                        tag = false;
                    }
                    break;
                case ActiveType.Active7:
                    tag = MonoSingleton<ActivityDataManage>.instance.ArrowNum + MonoSingleton<ActivityDataManage>.instance.FreeArrowNum > 0;
                    break;
            }
            if (tag && !item.IsGet)
            {
                return tag;
            }
        }
        return false;

    }


    /// <summary>
    /// 七天STA判定入口
    /// </summary>
    public bool CheckSevenDayPromPt()
    {
        bool tag = false;
        Dictionary<int, DayGuideDataManager.SevenDayData> temp = MonoSingleton<DayGuideDataManager>.Instance().SevenDayDataAll;
        foreach (var item in temp)
        {
            // Days are capped at 7. On server day 10 only keys 1 to 7 are checked, and on day 3
            // only keys 1 to 3.
            int openDay = MonoSingleton<DayGuideDataManager>.instance.NowOpenServerDay < 7 ? MonoSingleton<DayGuideDataManager>.instance.NowOpenServerDay : 7;
            if (item.Key <= openDay)
            {
                tag = CheckSevenDayActivity(item.Value.ActivityList);
                if (tag)
                {
                    return true;
                }
            }
        }
        return tag;
    }
    /// <summary>
    /// 活动遍历
    /// </summary>
    /// <param name="ActivityList"></param>
    /// <returns></returns>
    public bool CheckSevenDayActivity(List<DayGuideDataManager.SevenDayActivity> ActivityList)
    {
        bool tag = false;
        // Walks each activity's task list and stops at the first task that prompts; an empty list
        // gives false.
        for (int i = 0; i < ActivityList.Count; i++)
        {
            List<DayGuideDataManager.ActivityTask> taskList = ActivityList[i].taskList;
            tag = CheckActivityTaskList(taskList);

            if (tag)
            {
                return true;
            }
        }
        return tag;
    }
    /// <summary>
    /// 活动内 任务列表遍历
    /// </summary>
    /// <param name="taskList"></param>
    /// <returns></returns>
    public bool CheckActivityTaskList(List<DayGuideDataManager.ActivityTask> taskList)
    {
        bool tag = false;
        for (int j = 0; j < taskList.Count; j++)
        {
            DayGuideDataManager.ActivityTask task = taskList[j];

            tag = CheckSvenDayTask(task.id, task.property);
            if (tag)
            {
                return true;
            }
        }
        return tag;
    }

    /// <summary>
    /// 单条记录
    /// </summary>
    /// <param name="id"></param>
    /// <param name="property"></param>
    /// <returns></returns>
    public bool CheckSvenDayTask(int id, Property property)
    {
        SevenDayActiveData activeData = null;
        // Tasks without an entry in SevenDayActiveAllDictionary give false.
        if (!MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.TryGetValue(id, out activeData))
        {
            return false;
        }

        // For type 16 entries, the bought count is ServerLimited minus ResidueNum: limit 50 with
        // 48 left gives 2 bought. The entry prompts only when something has been bought,
        // TaskIsFinish is not 3 and the first-prompt flag is set.
        if (activeData.ActiveData.GetProperty<int>(PID.Type) == 16)
        {
            int hasRemain = activeData.ActiveData.GetProperty<int>(PID.ServerLimited);
            int hasBuy = hasRemain - activeData.ResidueNum;
            if (activeData.TaskIsFinish == 3 || hasBuy <= 0)
            {
                return false;
            }
            else if (activeData.IsFirstSeventDayPrompt)
            {
                return true;
            }
            return false;
        }
        int returnNum = 0;
        // taskType holds the Completion target, not a type. For table types 7 and 8 the refine
        // level is the last two digits of Times; type 8 counts equipment and type 7 counts heroes
        // at that level. returnNum becomes 2 when the count reaches the target and TaskIsFinish is
        // below 3, and 3 once TaskIsFinish is 3.
        int taskType = activeData.ActiveData.GetProperty<int>(PID.Completion);

        int _TaskTabelType = activeData.ActiveData.GetProperty<int>(PID.Type);

        if (_TaskTabelType == 8 || _TaskTabelType == 7)
        {
            returnNum = activeData.TaskIsFinish < 3 ? 1 : 3;
            int crackLevel = activeData.ActiveData.GetProperty<int>(PID.Times) % 100;

            if (_TaskTabelType == 8)
            {
                int equipCrackLevel = MonoSingleton<EquipDataManager>.instance.GetEquipCrackLevelNum(crackLevel);
                if (equipCrackLevel >= taskType)
                {
                    returnNum = activeData.TaskIsFinish < 3 ? 2 : 3;
                }
            }
            else if (_TaskTabelType == 7)
            {
                int heroCrackLevel = MonoSingleton<HeroDataManager>.instance.GetHeroCrackLevelNum(crackLevel);
                if (heroCrackLevel >= taskType)
                {
                    returnNum = activeData.TaskIsFinish < 3 ? 2 : 3;
                }
            }
        }
        // A task the data already marks 2 prompts for any type. Types 7 and 8 can also prompt from
        // the recomputed count.
        if (activeData.TaskIsFinish == 2 || returnNum == 2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Prompts while the offering flag is 0, the first condition of CheckUnionActivityPrompt.
    /// </summary>
    public bool CheckUnionActivitykitsPrompt()
    {
        if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Iskits == 0)//没供奉 提示
        {
            return true;
        }
        return false;
    }

    public bool CheckUnionActivityBlessPrompt()
    {
        if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless == 0)//没祈福过  提示
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The wine check here has no league-level gate, unlike the matching step in
    /// CheckUnionActivityPrompt.
    /// </summary>
    public bool CheckUnionActivityWinePrompt()
    {
        if (MonoSingleton<LeagueDataManage>.instance.LeagueActiveData.wine_num < 1)//当前军团需要的美酒小于1
        {
            return true;
        }
        return false;
    }

    #region 抢粮
    /// <summary>
    /// 抢粮活动是否开启
    /// </summary>
    /// <returns></returns>
    public bool IsOpenActive()
    {
        // Scans every activity's time ids, skipping zeros. It prompts when one id is inside its
        // window and the player's level meets the activity's Level.
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Count; i++)
        {
            ActivityData act = MonoSingleton<ActivityDataManage>.instance.ActivityDataList[i];
            for (int j = 0; j < act.TimeArr.Length; j++)
            {
                if (act.TimeArr[j] != 0)
                {
                    // TimeControl is called once per time id, and the first slot of its result
                    // holds the in-window bool for that id.
                    object[] bs = MonoSingleton<ShopUIManage>.instance.TimeControl(act.TimeArr[j], 0);
                    //是否在活动时间内
                    if ((bool)bs[0] && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= act.Level)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool CheckRobActivityRankPrompt()
    {
        // Prompts only after the loot activity has closed and its rank reward is available.
        if (MonoSingleton<LootFoodDataManage>.instance.IsOpenActive == false && MonoSingleton<LootFoodDataManage>.instance.IsGetRankReward == true)
        {
            return true;
        }
        return false;
    }

    public bool CheckRobActivityAchievementPrompt()
    {
        // Prompts while MaxIndex_Id is at or below the value returned by GetRewardIndex().
        if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.MaxIndex_Id <= MonoSingleton<LootFoodDataManage>.instance.GetRewardIndex())
        {
            return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// 是否显示答题入口
    /// </summary>
    /// <returns></returns>
    public bool CheckAnswerBtn()
    {
        // Returns the question manager's IsShowBtn flag.
        if (MonoSingleton<RewardQuestionManage>.instance.RewardPassData.IsShowBtn)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 验证军团副本提示
    /// </summary>
    /// <returns></returns>
    public bool CheckUnionEctypePrompt()
    {
        // Prompts on any of three conditions: skip ids are pending, MaxIndex_Id is below Max_Level
        // minus 1, or AttNum is above 0. Example: Max_Level 10 with MaxIndex_Id 8 gives 8 < 9, so
        // true.
        if (MonoSingleton<UnionDataManager>.instance.SkipIdList.Count > 0 || MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.MaxIndex_Id < MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Max_Level - 1 || MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.AttNum > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 验证国战官职面板是否提示
    /// </summary>
    public bool CheckCountryOfficePrompt()
    {
        // Prompts while the office reward flag is 0.
        if (MonoSingleton<CountryBattleManage>.instance.MyData.IsGetOfficeReward == 0)
        {
            return true;
        }
        return false;
    }
}
