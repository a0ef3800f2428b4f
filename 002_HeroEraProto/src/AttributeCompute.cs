using com.zalvevex.conquer.model.helper;
using System.Collections.Generic;

/// <summary>
/// Works out heroes' and soldiers' stats and fight power from their table rows, levels and bonuses.
/// A stat grows by its growth per level above 1; a hero's growth rises by its Growth_Add per
/// strengthen level above 1; strength adds to attack and stamina to defence. Bonus codes are those
/// of the bond table: 101 HP, 102 attack, 103 defence, 104 strength, 105 stamina as flat values,
/// 309 HP, 310 attack, 311 defence as percentages.
/// </summary>
public static class AttributeCompute
{
    /// <summary>
    /// Stats of hero ID (the owned hero if there is one, else its table row) or of TempData at
    /// level Lv and strengthen level StrLv, with its bonds and food. IsCurrent writes the result's
    /// fight power into the hero, a preview (false) leaves the hero as it is.
    /// </summary>
    public static void ComputeGeneralAttribute(int ID, JL_Hero TempData, int Lv, int StrLv, bool IsCurrent,
        ref float Str, ref float Sta, ref float Att, ref float Def, ref float Hp,
        ref float HpGrowth, ref float StrGrowth, ref float StaGrowth, ref float DamageReduction, ref float AmplifyDamage)
    {
        JL_Hero hero = TempData != null ? TempData : FindHero(ID);
        if (hero == null)
        {
            return;
        }
        ComputeHero(hero, Lv, StrLv, 0, 0, ref Str, ref Sta, ref Att, ref Def, ref Hp, ref HpGrowth, ref StrGrowth, ref StaGrowth, ref DamageReduction, ref AmplifyDamage);
        if (IsCurrent)
        {
            hero.Hero_FightATT = FightPower(Att, Def, Hp, Str, Sta);
        }
    }

    /// <summary>
    /// Stats of hero ID after eating the bag food FoodUID: the food's attribute (code, value) is
    /// added once to the hero's food bonuses.
    /// </summary>
    public static void ComputeFoodGeneralAttribute(int ID, long FoodUID,
        ref float Str, ref float Sta, ref float Att, ref float Def, ref float Hp,
        ref float HpGrowth, ref float StrGrowth, ref float StaGrowth, ref float DamageReduction, ref float AmplifyDamage,
        int Lv, int StrLv)
    {
        JL_Hero hero = FindHero(ID);
        if (hero == null)
        {
            return;
        }
        int code = 0;
        int value = 0;
        BagItem food = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(FoodUID);
        if (food != null && food.FoodAttr != null && food.FoodAttr.Length >= 2)
        {
            code = food.FoodAttr[0];
            value = food.FoodAttr[1];
        }
        ComputeHero(hero, Lv, StrLv, code, value, ref Str, ref Sta, ref Att, ref Def, ref Hp, ref HpGrowth, ref StrGrowth, ref StaGrowth, ref DamageReduction, ref AmplifyDamage);
    }

    /// <summary>
    /// Fight power of hero ID with the stats of every equipment added.
    /// </summary>
    public static int ComputeEquipGeneralAttribute(int ID)
    {
        JL_Hero hero = FindHero(ID);
        if (hero == null)
        {
            return 0;
        }
        float att = hero.Hero_ATT;
        float def = hero.Hero_DEF;
        float hp = hero.Hero_HP;
        float str = hero.Hero_Str;
        float sta = hero.Hero_Sta;
        float attPct = 0f;
        float defPct = 0f;
        float hpPct = 0f;
        List<EquipEntity> equips = MonoSingleton<EquipDataManager>.instance.EquipList;
        for (int i = 0; i < equips.Count; i++)
        {
            for (int j = 0; j < equips[i].allAtrr.Count; j++)
            {
                PropertyEntity attr = equips[i].allAtrr[j];
                AddBonus(attr.id, attr.value, ref hp, ref att, ref def, ref str, ref sta, ref hpPct, ref attPct, ref defPct);
            }
        }
        return FightPower(att * (1f + attPct / 100f), def * (1f + defPct / 100f), hp * (1f + hpPct / 100f), str, sta);
    }

    /// <summary>
    /// Attack, defence and HP of soldier ID (its table row) or of TempSoldier's row at level Lv and
    /// training level DrillLv: each training level counts as one more level of growth. IsCurrent
    /// writes the fight power into the owned soldier; it, or TempSoldier, also takes the training
    /// row's damage bonus and reduction at DrillLv (0 without a row).
    /// </summary>
    public static void ComputeSoldierAttribute(int ID, BaseSoldier TempSoldier, ref float Att, ref float Def, ref float Hp, int Lv, int DrillLv, bool IsCurrent)
    {
        Property row = TempSoldier != null ? TempSoldier.SoldierConfigData : Config.instance.GetRow(Config.Table.soldier, ID);
        if (row == null)
        {
            return;
        }
        int steps = (Lv > 1 ? Lv - 1 : 0) + (DrillLv > 0 ? DrillLv : 0);
        Att = row.GetProperty<float>(PID.Atk, 0f) + row.GetProperty<float>(PID.Atk_Growth, 0f) * steps;
        Def = row.GetProperty<float>(PID.Def, 0f) + row.GetProperty<float>(PID.Def_Growth, 0f) * steps;
        Hp = row.GetProperty<float>(PID.Hp, 0f) + row.GetProperty<float>(PID.Hp_Growth, 0f) * steps;
        BaseSoldier soldier = TempSoldier;
        if (IsCurrent)
        {
            ShiBingDataManage manage = MonoSingleton<ShiBingDataManage>.instance;
            if (manage != null && manage.ShiBingData.TryGetValue(ID, out soldier))
            {
                soldier.ShiBing_FightATT = FightPower(Att, Def, Hp, 0f, 0f);
            }
        }
        if (soldier != null)
        {
            Property training = Config.instance.GetRow(Config.Table.training, DrillLv);
            soldier.ShiBing_ATT_ADD = training != null ? training.GetProperty<float>(PID.Amplify_Damage, 0f) : 0f;
            soldier.ShiBing_ATT_DEL = training != null ? training.GetProperty<float>(PID.Damage_Reduction, 0f) : 0f;
        }
    }

    /// <summary>
    /// Fight power: attack and defence count whole, HP a tenth, strength and stamina double.
    /// </summary>
    public static int FightPower(float Att, float Def, float Hp, float Str, float Sta)
    {
        return (int)(Att + Def + Hp / 10f + (Str + Sta) * 2f);
    }

    private static JL_Hero FindHero(int ID)
    {
        HeroDataManager manage = MonoSingleton<HeroDataManager>.instance;
        if (manage != null)
        {
            for (int i = 0; i < manage.MyHeroDataList.Count; i++)
            {
                if (manage.MyHeroDataList[i].ID == ID)
                {
                    return manage.MyHeroDataList[i];
                }
            }
            return manage.GetGeneralDataIn_ID(ID);
        }
        return null;
    }

    private static void ComputeHero(JL_Hero hero, int Lv, int StrLv, int FoodCode, int FoodValue,
        ref float Str, ref float Sta, ref float Att, ref float Def, ref float Hp,
        ref float HpGrowth, ref float StrGrowth, ref float StaGrowth, ref float DamageReduction, ref float AmplifyDamage)
    {
        int lvSteps = Lv > 1 ? Lv - 1 : 0;
        int strSteps = StrLv > 1 ? StrLv - 1 : 0;
        StrGrowth = hero.Hero_BaseStrGrowth + hero.Hero_StrGrowth_Add * strSteps;
        StaGrowth = hero.Hero_BaseStaGrowth + hero.Hero_StaGrowth_Add * strSteps;
        HpGrowth = hero.Hero_BaseHpGrowth + hero.Hero_HpGrowth_Add * strSteps;

        float str = hero.Hero_BaseStr + StrGrowth * lvSteps + hero.Hero_Str_Food;
        float sta = hero.Hero_BaseSta + StaGrowth * lvSteps + hero.Hero_Sta_Food;
        float hp = hero.Hero_BaseHP + HpGrowth * lvSteps + hero.Hero_RelationHP + hero.Hero_HP_Food;
        float att = hero.Hero_BaseATT + hero.Hero_RelationATT + hero.Hero_ATT_Food;
        float def = hero.Hero_BaseDEF + hero.Hero_DefGrowth_Add * strSteps + hero.Hero_RelationDEF + hero.Hero_DEF_Food;
        float hpPct = hero.Hero_RelationPCTHP;
        float attPct = hero.Hero_RelationPCTATT;
        float defPct = hero.Hero_RelationPCTDEF;
        AddBonus(FoodCode, FoodValue, ref hp, ref att, ref def, ref str, ref sta, ref hpPct, ref attPct, ref defPct);

        Str = str;
        Sta = sta;
        Att = (att + str) * (1f + attPct / 100f);
        Def = (def + sta) * (1f + defPct / 100f);
        Hp = hp * (1f + hpPct / 100f);
        DamageReduction = hero.Hero_BaseDamageReduction + hero.Hero_RelationDamageReduction;
        AmplifyDamage = hero.Hero_BaseAmplifyDamage + hero.Hero_RelationAmplifyDamage;
    }

    private static void AddBonus(int Code, float Value, ref float Hp, ref float Att, ref float Def, ref float Str, ref float Sta, ref float HpPct, ref float AttPct, ref float DefPct)
    {
        switch (Code)
        {
            case 101: Hp += Value; break;
            case 102: Att += Value; break;
            case 103: Def += Value; break;
            case 104: Str += Value; break;
            case 105: Sta += Value; break;
            case 309: HpPct += Value; break;
            case 310: AttPct += Value; break;
            case 311: DefPct += Value; break;
        }
    }
}
