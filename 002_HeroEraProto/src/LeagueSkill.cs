/*
 * Wraps one league skill and its rows in the UnionSkill config table, keyed by skill ID and level.
 * Setting SkillLv loads the current and next level rows, the skill value and the open level.
 * Setting SkillResearchLv loads the research rows the same way. SkillID must be set first because
 * both setters look rows up by it; the two-argument constructor keeps that order and starts both
 * levels equal.
 */
using UnityEngine;

public class LeagueSkill
{
    private bool isShowPrompt;
    private int skillID;
    private int skillLv;
    private int skillResearchLv;
    private Property skillData;
    private float skillValue;
    private Property skillResearchData;
    private Property nextSkillData;
    private Property nextSkillResearchData;
    public int OpenLv = 1;//开启等级
    public bool IsSelect;

    public LeagueSkill() { }

    public LeagueSkill(int ID, int Lv)
    {
        SkillID = ID;
        SkillLv = Lv;
        SkillResearchLv = Lv;
    }

    /// <summary>
    /// 是否显示图标图片
    /// </summary>
    public bool IsShowPrompt
    {
        get
        {
            return isShowPrompt;
        }
        set
        {
            isShowPrompt = value;
        }
    }

    /// <summary>
    /// 联盟技能ID
    /// </summary>
    public int SkillID
    {
        get
        {
            return skillID;
        }
        private set
        {
            skillID = value;
        }
    }

    /// <summary>
    /// 联盟技能等级
    /// </summary>
    public int SkillLv
    {
        get
        {
            return skillLv;
        }
        set
        {
            skillLv = value;
            // The open level is always read from the level 1 row, whatever the current level.
            OpenLv = Config.instance.GetRow(Config.Table.UnionSkill, SkillID, 1).GetProperty<int>(PID.UnionLevel);
            SkillData = Config.instance.GetRow(Config.Table.UnionSkill, SkillID, skillLv);
            if (SkillData != null)
            {
                // When the row is missing, SkillValue keeps its previous value and only an error
                // is logged.
                SkillValue = SkillData.GetProperty<float>(PID.Addition);
            }
            else
                Logger.LogError("联盟技能表读取失败。");

            // GetRow can return null, as the check above assumes; for the next level no error is
            // logged in that case.
            NextSkillData = Config.instance.GetRow(Config.Table.UnionSkill, SkillID, skillLv + 1);
        }
    }

    /// <summary>
    /// 联盟技能研究等级
    /// </summary>
    public int SkillResearchLv
    {
        get
        {
            return skillResearchLv;
        }
        set
        {
            skillResearchLv = value;
            // Unlike SkillLv, this fetches the next row before the null check and leaves
            // SkillValue and OpenLv untouched.
            SkillResearchData = Config.instance.GetRow(Config.Table.UnionSkill, SkillID, skillResearchLv);
            NextSkillResearchData = Config.instance.GetRow(Config.Table.UnionSkill, SkillID, skillResearchLv + 1);
            if (SkillResearchData == null)
                Logger.LogError("联盟技能表读取失败。");
        }
    }

    /// <summary>
    /// 联盟技能数据
    /// </summary>
    public Property SkillData
    {
        get
        {
            return skillData;
        }
        private set
        {
            skillData = value;
        }
    }

    /// <summary>
    /// 联盟技能数值
    /// </summary>
    public float SkillValue
    {
        get
        {
            return skillValue;
        }
        private set
        {
            skillValue = value;
        }
    }

    /// <summary>
    /// 联盟技能研究数据
    /// </summary>
    public Property SkillResearchData
    {
        get
        {
            return skillResearchData;
        }
        private set
        {
            skillResearchData = value;
        }
    }

    /// <summary>
    /// 下级联盟技能数据
    /// </summary>
    public Property NextSkillData
    {
        get
        {
            return nextSkillData;
        }
        private set
        {
            nextSkillData = value;
        }
    }

    /// <summary>
    /// 下级联盟技能研究数据
    /// </summary>
    public Property NextSkillResearchData
    {
        get
        {
            return nextSkillResearchData;
        }
        private set
        {
            nextSkillResearchData = value;
        }
    }
}
