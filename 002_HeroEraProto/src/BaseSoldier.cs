/*
 * Holds one soldier's data: a row of the soldier config table, values copied from that row, and
 * changing state such as level, drill level and the ShiBing_IsGet and ShiBing_ShangZheng flags.
 * The ID constructor fills the fields from the table row, which SoldierConfigData loads once and
 * caches. UpdateSoldierAttribute then recomputes attack, defense and HP through AttributeCompute,
 * writing into the backing fields by reference. CompareTo sorts soldiers by ShiBing_ShangZheng,
 * then ShiBing_IsGet, then ID, each in descending order. Most properties just wrap a field with no
 * checks.
 */
using System;

public class BaseSoldier : IComparable
{
    /// <summary>
    /// Cached config row for _ShiBing_ID. It stays null until SoldierConfigData is first read or
    /// ShiBing_ID is set.
    /// </summary>
    private Property ConfigData;
    public bool IsSelect;
    /// <summary>
    /// Second sort key in CompareTo, compared in descending order. The ID constructor resets it to
    /// 0.
    /// </summary>
    public int ShiBing_IsGet;
    public int ShiBing_IsDrill;
    public int ShiBing_Drill_IsSucceed;
    public int ShiBing_Drill_Rezult;
    private bool _IsSHowTip;
    private bool _EndType;
    private int _ShiBing_Drill_Lv;
    private int _ShiBing_Drill_EXP;
    private int _ShiBing_Drill_Time;
    private int _ShiBing_Drill_Pattern;
    private int _ShiBing_Drill_Effic;
    private int _ShiBing_Drill_LvMax;
    private int _ShiBing_Quality;
    private int _ShiBing_Array;
    private int _ShiBing_Series;
    private int _ShiBing_Branch;
    private int[] _ShiBing_Evolve_List;
    private int _BattileSkillID;
    private int[] _ShiBingOwnSkilllList;
    private float _ReductionCoef;
    /// <summary>
    /// The Next* stats hold the values for ShiBing_Lv + 1. Only the parameterless
    /// UpdateSoldierAttribute fills them.
    /// </summary>
    public float NextShiBing_ATT = 1f;
    public int ShiBing_LastLv = 1;
    public float NextShiBing_DEF = 1f;
    public float NextShiBing_HP = 1f;
    public int Soldier_MaxLv = 1;
    public int ShiBing_Lv = 1;
    /// <summary>
    /// First sort key in CompareTo, compared in descending order. It starts at 1 here, but the ID
    /// constructor sets it to 0.
    /// </summary>
    public int ShiBing_ShangZheng = 1;
    public int ShiBing_LastShangZheng = 1;
    /// <summary>
    /// -1 is the starting value before anything assigns SchedulerID.
    /// </summary>
    private int schedulerID = -1;
    private int _ShiBing_ModelID = 1;
    /// <summary>
    /// This defaults to 1, so a soldier made with the parameterless constructor reads config row 1
    /// if SoldierConfigData is accessed.
    /// </summary>
    private int _ShiBing_ID = 1;
    private int _ShiBing_Class = 1;
    /// <summary>
    /// Defaults of 1 stay in effect for _ShiBing_FightATT, _ShiBing_Typ, _ShiBing_ATT_ADD and
    /// _ShiBing_ATT_DEL, because the ID constructor never assigns them.
    /// </summary>
    private int _ShiBing_FightATT = 1;
    private int _ShiBing_Evolve = 1;
    private int _ShiBing_Typ = 1;
    /// <summary>
    /// The stats are fields rather than auto-properties so AttributeCompute can write to them
    /// through ref arguments, which C# does not allow for properties.
    /// </summary>
    private float _ShiBing_HP = 1f;
    private float _ShiBing_ATT = 1f;
    private float _ShiBing_DEF = 1f;
    private float _Hreo_HP_Growth = 1f;
    private float _Hireo_ATT_Growth = 1f;
    private float _ShiBing_DEF_Growth = 1f;
    private float _ShiBing_ATT_ADD = 1f;
    private float shiBing_ATT_BaseADD = 1f;
    private float _ShiBing_ATT_DEL = 1f;
    private float shiBing_ATT_BaseDEL = 1f;
    private string _ShiBing_Name = string.Empty;
    private string _ShiBing_Description = string.Empty;
    private string _ShiBing_Icon = string.Empty;
    private string _ShiBing_Bottom = string.Empty;

    public BaseSoldier()
    {
    }

    /// <summary>
    /// _ShiBing_ID must be set before the first read of SoldierConfigData, because that getter
    /// caches the row for whatever ID is current at that moment. Missing keys fall back to 0,
    /// "null" or a null array. Note that the text default is the literal string "null", not a null
    /// reference.
    /// </summary>
    public BaseSoldier(int ID)
    {
        // This writes the field directly, not through the ShiBing_ID property, so the row is
        // loaded lazily on the next line instead of eagerly.
        this._ShiBing_ID = ID;
        this.ShiBing_Name = this.SoldierConfigData.GetProperty<string>(PID.Name, "null");
        this.ShiBingOwnSkilllList = this.SoldierConfigData.GetProperty<int[]>(PID.Skill, null);
        this.BattileSkillID = this.SoldierConfigData.GetProperty<int>(PID.Skill_Array, 0);
        this.ShiBing_Class = this.SoldierConfigData.GetProperty<int>(PID.Class, 1);
        this.ShiBing_Quality = this.SoldierConfigData.GetProperty<int>(PID.Quality, 0);
        this.ShiBing_Description = this.SoldierConfigData.GetProperty<string>(PID.Description, "null");
        this.Soldier_MaxLv = this.SoldierConfigData.GetProperty<int>(PID.Lv_Max, 0);
        this.ShiBing_Array = this.SoldierConfigData.GetProperty<int>(PID.Array, 0);
        this.ShiBing_Series = this.SoldierConfigData.GetProperty<int>(PID.Series, 0);
        this.ShiBing_Branch = this.SoldierConfigData.GetProperty<int>(PID.Branch, 0);
        this.ShiBing_Icon = this.SoldierConfigData.GetProperty<string>(PID.Icon, "null");
        this.ShiBing_Bottom = this.SoldierConfigData.GetProperty<string>(PID.Bottom, "null");
        this.ShiBing_ModelID = this.SoldierConfigData.GetProperty<int>(PID.Model, 0);
        this.ShiBing_HP = this.SoldierConfigData.GetProperty<float>(PID.Hp, 0f);
        this.ShiBing_ATT = this.SoldierConfigData.GetProperty<float>(PID.Atk, 0f);
        this.ShiBing_DEF = this.SoldierConfigData.GetProperty<float>(PID.Def, 0f);
        this.ShiBing_HP_Growth = this.SoldierConfigData.GetProperty<float>(PID.Hp_Growth, 0f);
        this.ShiBing_ATT_Growth = this.SoldierConfigData.GetProperty<float>(PID.Atk_Growth, 0f);
        this.ShiBing_DEF_Growth = this.SoldierConfigData.GetProperty<float>(PID.Def_Growth, 0f);
        this.ShiBing_ATT_BaseADD = this.SoldierConfigData.GetProperty<float>(PID.Amplify_Damage, 0f);
        this.ShiBing_ATT_BaseDEL = this.SoldierConfigData.GetProperty<float>(PID.Damage_Reduction, 0f);
        this.ReductionCoef = this.SoldierConfigData.GetProperty<float>(PID.Counter_Factor, 0f);
        this.ShiBing_Evolve = this.SoldierConfigData.GetProperty<int>(PID.Evolve, 0);
        this.ShiBing_Drill_LvMax = this.SoldierConfigData.GetProperty<int>(PID.Training_LvMax, 0);
        this.ShiBing_Evolve_List = this.SoldierConfigData.GetProperty<int[]>(PID.Evolve_List, null);
        // The starting level comes from the row's Lv_Min value, not the field default of 1.
        this.ShiBing_Lv = this.SoldierConfigData.GetProperty<int>(PID.Lv_Min, 0);
        // Progress state is reset after loading, so a newly built soldier has drill level 0,
        // ShiBing_IsGet 0 and ShiBing_ShangZheng 0.
        this.ShiBing_Drill_Lv = 0;
        this.ShiBing_IsGet = 0;
        this.ShiBing_ShangZheng = 0;
    }

    public Property SoldierConfigData
    {
        // The row is loaded on first access and then reused. Changing _ShiBing_ID later without
        // going through the ShiBing_ID setter leaves the old row cached.
        get
        {
            if (this.ConfigData == null)
            {
                this.ConfigData = Config.instance.GetTable(Config.Table.soldier)[this._ShiBing_ID];
            }
            return this.ConfigData;
        }
    }

    public bool IsSHowTip
    {
        get
        {
            return this._IsSHowTip;
        }
        set
        {
            this._IsSHowTip = value;
        }
    }

    public int SchedulerID
    {
        get
        {
            return this.schedulerID;
        }
        set
        {
            this.schedulerID = value;
        }
    }

    public bool EndType
    {
        get
        {
            return this._EndType;
        }
        set
        {
            this._EndType = value;
        }
    }

    public int ShiBing_Drill_Lv
    {
        get
        {
            return this._ShiBing_Drill_Lv;
        }
        set
        {
            this._ShiBing_Drill_Lv = value;
        }
    }

    public int ShiBing_Drill_EXP
    {
        get
        {
            return this._ShiBing_Drill_EXP;
        }
        set
        {
            this._ShiBing_Drill_EXP = value;
        }
    }

    public int ShiBing_Drill_Time
    {
        get
        {
            return this._ShiBing_Drill_Time;
        }
        set
        {
            this._ShiBing_Drill_Time = value;
        }
    }

    public int ShiBing_Drill_Pattern
    {
        get
        {
            return this._ShiBing_Drill_Pattern;
        }
        set
        {
            this._ShiBing_Drill_Pattern = value;
        }
    }

    public int ShiBing_Drill_Effic
    {
        get
        {
            return this._ShiBing_Drill_Effic;
        }
        set
        {
            this._ShiBing_Drill_Effic = value;
        }
    }

    public int ShiBing_Drill_LvMax
    {
        get
        {
            return this._ShiBing_Drill_LvMax;
        }
        set
        {
            this._ShiBing_Drill_LvMax = value;
        }
    }

    public int ShiBing_ModelID
    {
        get
        {
            return this._ShiBing_ModelID;
        }
        set
        {
            this._ShiBing_ModelID = value;
        }
    }

    public int ShiBing_ID
    {
        get
        {
            return this._ShiBing_ID;
        }
        set
        {
            this._ShiBing_ID = value;
            // The row is reloaded eagerly for the new ID. Values already copied into other fields,
            // such as name, stats and skills, are not refreshed.
            this.ConfigData = Config.instance.GetTable(Config.Table.soldier)[this._ShiBing_ID];
        }
    }

    public int ShiBing_Class
    {
        get
        {
            return this._ShiBing_Class;
        }
        set
        {
            this._ShiBing_Class = value;
        }
    }

    public int ShiBing_Quality
    {
        get
        {
            return this._ShiBing_Quality;
        }
        set
        {
            this._ShiBing_Quality = value;
        }
    }

    public int ShiBing_Array
    {
        get
        {
            return this._ShiBing_Array;
        }
        set
        {
            this._ShiBing_Array = value;
        }
    }

    public int ShiBing_Series
    {
        get
        {
            return this._ShiBing_Series;
        }
        set
        {
            this._ShiBing_Series = value;
        }
    }

    public int ShiBing_Branch
    {
        get
        {
            return this._ShiBing_Branch;
        }
        set
        {
            this._ShiBing_Branch = value;
        }
    }

    public int ShiBing_FightATT
    {
        get
        {
            return this._ShiBing_FightATT;
        }
        set
        {
            this._ShiBing_FightATT = value;
        }
    }

    public int ShiBing_Evolve
    {
        get
        {
            return this._ShiBing_Evolve;
        }
        set
        {
            this._ShiBing_Evolve = value;
        }
    }

    public int[] ShiBing_Evolve_List
    {
        get
        {
            return this._ShiBing_Evolve_List;
        }
        set
        {
            this._ShiBing_Evolve_List = value;
        }
    }

    public int ShiBing_Typ
    {
        get
        {
            return this._ShiBing_Typ;
        }
        set
        {
            this._ShiBing_Typ = value;
        }
    }

    public int BattileSkillID
    {
        get
        {
            return this._BattileSkillID;
        }
        set
        {
            this._BattileSkillID = value;
        }
    }

    public int[] ShiBingOwnSkilllList
    {
        get
        {
            return this._ShiBingOwnSkilllList;
        }
        set
        {
            this._ShiBingOwnSkilllList = value;
        }
    }

    public float ShiBing_HP
    {
        get
        {
            return this._ShiBing_HP;
        }
        set
        {
            this._ShiBing_HP = value;
        }
    }

    public float ShiBing_ATT
    {
        get
        {
            return this._ShiBing_ATT;
        }
        set
        {
            this._ShiBing_ATT = value;
        }
    }

    public float ShiBing_DEF
    {
        get
        {
            return this._ShiBing_DEF;
        }
        set
        {
            this._ShiBing_DEF = value;
        }
    }

    public float ShiBing_HP_Growth
    {
        get
        {
            return this._Hreo_HP_Growth;
        }
        set
        {
            this._Hreo_HP_Growth = value;
        }
    }

    public float ShiBing_ATT_Growth
    {
        get
        {
            return this._Hireo_ATT_Growth;
        }
        set
        {
            this._Hireo_ATT_Growth = value;
        }
    }

    public float ShiBing_DEF_Growth
    {
        get
        {
            return this._ShiBing_DEF_Growth;
        }
        set
        {
            this._ShiBing_DEF_Growth = value;
        }
    }

    public float ShiBing_ATT_ADD
    {
        get
        {
            return this._ShiBing_ATT_ADD;
        }
        set
        {
            this._ShiBing_ATT_ADD = value;
        }
    }

    /// <summary>
    /// This sums the adjustable bonus and the config base. For example, a soldier built from a row
    /// with Amplify_Damage 0.2 keeps ShiBing_ATT_ADD at its default 1, so the result is 1 + 0.2 =
    /// 1.2.
    /// </summary>
    public float GetAllAttADD
    {
        get
        {
            return this.ShiBing_ATT_ADD + this.ShiBing_ATT_BaseADD;
        }
    }

    public float ShiBing_ATT_BaseADD
    {
        get
        {
            return this.shiBing_ATT_BaseADD;
        }
        set
        {
            this.shiBing_ATT_BaseADD = value;
        }
    }

    public float ShiBing_ATT_DEL
    {
        get
        {
            return this._ShiBing_ATT_DEL;
        }
        set
        {
            this._ShiBing_ATT_DEL = value;
        }
    }

    /// <summary>
    /// This works the same way as GetAllAttADD, using Damage_Reduction as the base. A row value of
    /// 0.1 with the default ShiBing_ATT_DEL gives 1.1.
    /// </summary>
    public float GetAllAttDEL
    {
        get
        {
            return this.ShiBing_ATT_DEL + this.ShiBing_ATT_BaseDEL;
        }
    }

    public float ShiBing_ATT_BaseDEL
    {
        get
        {
            return this.shiBing_ATT_BaseDEL;
        }
        set
        {
            this.shiBing_ATT_BaseDEL = value;
        }
    }

    /// <summary>
    /// This is filled from the row's Counter_Factor.
    /// </summary>
    public float ReductionCoef
    {
        get
        {
            return this._ReductionCoef;
        }
        set
        {
            this._ReductionCoef = value;
        }
    }

    public string ShiBing_Name
    {
        get
        {
            return this._ShiBing_Name;
        }
        set
        {
            this._ShiBing_Name = value;
        }
    }

    public string ShiBing_Description
    {
        get
        {
            return this._ShiBing_Description;
        }
        set
        {
            this._ShiBing_Description = value;
        }
    }

    public string ShiBing_Icon
    {
        get
        {
            return this._ShiBing_Icon;
        }
        set
        {
            this._ShiBing_Icon = value;
        }
    }

    public string ShiBing_Bottom
    {
        get
        {
            return this._ShiBing_Bottom;
        }
        set
        {
            this._ShiBing_Bottom = value;
        }
    }

    /// <summary>
    /// This makes two passes with the same ID and drill level. The first writes the current-level
    /// stats into the backing fields with the last argument true. The second writes stats for
    /// ShiBing_Lv + 1 into the Next* fields with the last argument false. Both passes overwrite the
    /// earlier values in place.
    /// </summary>
    public void UpdateSoldierAttribute()
    {
        AttributeCompute.ComputeSoldierAttribute(this._ShiBing_ID, null, ref this._ShiBing_ATT, ref this._ShiBing_DEF, ref this._ShiBing_HP, this.ShiBing_Lv, this.ShiBing_Drill_Lv, true);
        AttributeCompute.ComputeSoldierAttribute(this._ShiBing_ID, null, ref this.NextShiBing_ATT, ref this.NextShiBing_DEF, ref this.NextShiBing_HP, this.ShiBing_Lv + 1, this.ShiBing_Drill_Lv, false);
    }

    /// <summary>
    /// Only the two level fields change here. The stored stats stay stale until one of the
    /// UpdateSoldierAttribute overloads runs.
    /// </summary>
    public void SetLvData(int LV, int DrillLv)
    {
        this.ShiBing_Lv = LV;
        this.ShiBing_Drill_Lv = DrillLv;
    }

    /// <summary>
    /// The calculation comes from the given soldier instead of an ID, with 0 passed as the ID. Only
    /// the current stats are rewritten, so the Next* fields keep their earlier values.
    /// </summary>
    public void UpdateSoldierAttribute(BaseSoldier TempSoldierData)
    {
        AttributeCompute.ComputeSoldierAttribute(0, TempSoldierData, ref this._ShiBing_ATT, ref this._ShiBing_DEF, ref this._ShiBing_HP, this.ShiBing_Lv, this.ShiBing_Drill_Lv, false);
    }

    /// <summary>
    /// Each key is compared with the other soldier first, which gives descending order. For
    /// example, if this has ShiBing_ShangZheng 1 and the other has 0, then 0.CompareTo(1) returns
    /// -1 and this sorts first.
    /// </summary>
    public int CompareTo(object obj)
    {
        try
        {
            BaseSoldier soldier = obj as BaseSoldier;
            // A null or non-BaseSoldier argument returns -1, so this instance sorts ahead of it.
            if (soldier == null)
            {
                return -1;
            }
            if (this.ShiBing_ShangZheng == soldier.ShiBing_ShangZheng)
            {
                if (this.ShiBing_IsGet == soldier.ShiBing_IsGet)
                {
                    // Equal IDs return 0 through CompareTo. Unequal IDs fall through to the
                    // reversed comparison below.
                    if (this.ShiBing_ID == soldier.ShiBing_ID)
                    {
                        return this.ShiBing_ID.CompareTo(soldier.ShiBing_ID);
                    }
                    return soldier.ShiBing_ID.CompareTo(this.ShiBing_ID);
                }
                return soldier.ShiBing_IsGet.CompareTo(this.ShiBing_IsGet);
            }
            return soldier.ShiBing_ShangZheng.CompareTo(this.ShiBing_ShangZheng);
        }
        catch (Exception exception)
        {
            // The failure is rethrown as a plain Exception carrying only the message text, so the
            // original exception type and stack trace are not kept.
            throw new Exception(exception.Message);
        }
    }
}
