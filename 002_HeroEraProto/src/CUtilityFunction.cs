using System;
using System.Collections.Generic;

/// <summary>Small shared functions of the framework.</summary>
public static class CUtilityFunction
{
    /// <summary>The non-empty parts of text between separators; null for no text.</summary>
    public static string[] SplitString(string text, char separator)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Adds the formation bonus of a team's generals' position (heroPosPRM row: position, branch)
    /// to the values: ATT, DEF and HP are factors around 1, DMGUp and DMGDown are added to the
    /// damage bonus and reduction.
    /// </summary>
    public static void UpdateDataByWuJiangPos(ref float attack, ref float hp, ref float defense, ref float damageAdd, ref float damageSub, int wuJiangPos, int branchType)
    {
        Property row = Config.Instance.GetRow(Config.Table.heroPosPRM, wuJiangPos, branchType);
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
    /// Adds the union skills learnt to the values: each skill's row Type names what it raises (1
    /// attack, 2 defence, 3 hp: by its Addition as a share; 4 damage bonus, 5 damage reduction: by
    /// its Addition).
    /// </summary>
    public static void GetAttributeByUnion(List<LeagueSkill> skills, bool isWuJiang, int teamIndex, int seriesType, ref float attack, ref float defense, ref float damageAdd, ref float damageSub, ref float hp)
    {
        if (skills == null)
        {
            return;
        }
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i] == null || skills[i].SkillLv <= 0 || skills[i].SkillData == null)
            {
                continue;
            }
            float value = skills[i].SkillValue;
            switch (skills[i].SkillData.GetProperty<int>(PID.Type, 0))
            {
                case 1: attack *= 1f + value; break;
                case 2: defense *= 1f + value; break;
                case 3: hp *= 1f + value; break;
                case 4: damageAdd += value; break;
                case 5: damageSub += value; break;
            }
        }
    }

    /// <summary>
    /// Adds the flat hp (101), attack (102) and defence (103) of every piece of equipment that the
    /// player's level has unlocked.
    /// </summary>
    public static void GetEquipeAttributeForTypeUnit(List<EquipEntity> equips, int level, bool isWuJiang, int teamIndex, int seriesType, ref float attack, ref float defense, ref float damageAdd, ref float damageSub, ref float hp)
    {
        if (equips == null)
        {
            return;
        }
        for (int i = 0; i < equips.Count; i++)
        {
            if (equips[i] == null || equips[i].equipUnlockLevel > level)
            {
                continue;
            }
            for (int j = 0; j < equips[i].allAtrr.Count; j++)
            {
                PropertyEntity attr = equips[i].allAtrr[j];
                switch (attr.id)
                {
                    case 101: hp += attr.value; break;
                    case 102: attack += attr.value; break;
                    case 103: defense += attr.value; break;
                }
            }
        }
    }
}
