using System.Collections.Generic;

/// <summary>
/// The battle's bonuses of a unit: formation position (heroPosPRM), league skills and equipment.
/// Bonus codes are the bond table's (as AttributeCompute reads them): 101 HP, 102 attack, 103
/// defence as flat values, 309 HP, 310 attack, 311 defence as percentages.
/// </summary>
public static partial class CUtilityFunction
{
    /// <summary>
    /// The formation bonus of a position for a branch (heroPosPRM's row of both): attack, HP and
    /// defence are multiplied by its factors, the damage changes added.
    /// </summary>
    public static void UpdateDataByWuJiangPos(ref float attack, ref float hp, ref float defense, ref float damageAdd, ref float damageSub, int pos, int branch)
    {
        Property row = Config.instance.GetRow(Config.Table.heroPosPRM, pos, branch);
        if (row == null)
        {
            return;
        }
        attack *= row.GetProperty<float>(PID.PRM_ATT, 1f);
        defense *= row.GetProperty<float>(PID.PRM_DEF, 1f);
        hp *= row.GetProperty<float>(PID.PRM_HP, 1f);
        damageAdd += row.GetProperty<float>(PID.PRM_DMGUp, 0f);
        damageSub += row.GetProperty<float>(PID.PRM_DMGDown, 0f);
    }

    /// <summary>
    /// The league skills' bonus: each skill's row gives its bonus code (Type) and its value is the
    /// skill's Addition; percentages scale the values given.
    /// </summary>
    public static void GetAttributeByUnion(List<LeagueSkill> skills, bool isHero, int teamIndex, int series, ref float attack, ref float defense, ref float damageAdd, ref float damageSub, ref float hp)
    {
        if (skills == null)
        {
            return;
        }
        foreach (LeagueSkill skill in skills)
        {
            if (skill.SkillData != null)
            {
                AddBonus(skill.SkillData.GetProperty<int>(PID.Type, 0), skill.SkillValue, ref attack, ref defense, ref hp);
            }
        }
    }

    /// <summary>
    /// The equipment's bonus to a unit: the attributes of each piece the player's level has
    /// unlocked, added to the values given.
    /// </summary>
    public static void GetEquipeAttributeForTypeUnit(List<EquipEntity> equips, int level, bool isHero, int teamIndex, int series, ref float attack, ref float defense, ref float damageAdd, ref float damageSub, ref float hp)
    {
        if (equips == null)
        {
            return;
        }
        foreach (EquipEntity equip in equips)
        {
            if (equip.equipUnlockLevel > level)
            {
                continue;
            }
            foreach (PropertyEntity attr in equip.allAtrr)
            {
                AddBonus(attr.id, attr.value, ref attack, ref defense, ref hp);
            }
        }
    }

    static void AddBonus(int code, float value, ref float attack, ref float defense, ref float hp)
    {
        switch (code)
        {
            case 101: hp += value; break;
            case 102: attack += value; break;
            case 103: defense += value; break;
            case 309: hp *= 1f + value / 100f; break;
            case 310: attack *= 1f + value / 100f; break;
            case 311: defense *= 1f + value / 100f; break;
        }
    }
}
