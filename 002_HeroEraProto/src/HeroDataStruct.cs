/*
 * Models a hero in two layers. JL_BaseHero is filled from the general config table by
 * GreateBaseHero and keeps each combat stat as separate base, bond (Relation) and computed fields.
 * SetRelationData loads a bond row through GetRelationData and adds its effects into the Relation
 * fields, using IsAdd so that a bond listed in Relation is added at most once. JL_Hero adds
 * per-player state, which SetHeroData copies from a HeroEraProto.ScSingleHero record. It refreshes
 * the computed fields by passing them by reference to AttributeCompute.ComputeGeneralAttribute.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_BaseHero
{
    public const int Hero_MaxLv = 100;
    public const int Hero_MaxStrLv = 20;
    public int Hero_IsGet;

    public int ID = 100001;

    public int HeroHotelData_Favor;

    /// <summary>
    /// Stored and returned unchanged through Hero_FightATT; nothing in these two classes computes
    /// it.
    /// </summary>
    protected int _Hero_FightATT;

    /// <summary>
    /// Computed attack, written by reference from AttributeCompute in UpdateHeroAttribute. Next to
    /// it, hero_BaseATT comes from the config row in GreateBaseHero, and the two Relation fields
    /// collect the flat and percentage bond bonuses in SetRelationData. DEF and HP follow the same
    /// three-part layout.
    /// </summary>
    protected float hero_ATT;

    protected float hero_BaseATT;

    protected float hero_RelationATT;

    protected float hero_RelationPCTATT;

    protected float hero_DEF;

    protected float hero_BaseDEF;

    protected float hero_RelationDEF;

    protected float hero_RelationPCTDEF;

    public float Hero_DefGrowth_Add;

    protected float hero_HP;

    protected float hero_BaseHP;

    protected float hero_RelationHP;

    protected float hero_RelationPCTHP;

    /// <summary>
    /// Computed HP growth, written by reference in UpdateHeroAttribute. hero_BaseHpGrowth and
    /// Hero_HpGrowth_Add are both read from the config row in GreateBaseHero. Str and Sta growth
    /// use the same trio of fields.
    /// </summary>
    public float Hero_HpGrowth;

    protected float hero_BaseHpGrowth;

    public float Hero_HpGrowth_Add;

    protected float hero_Str;

    protected float hero_BaseStr;

    public float Hero_StrGrowth;

    protected float hero_BaseStrGrowth;

    public float Hero_StrGrowth_Add;

    protected float hero_Sta;

    protected float hero_BaseSta;

    public float Hero_StaGrowth;

    protected float hero_BaseStaGrowth;

    public float Hero_StaGrowth_Add;

    /// <summary>
    /// Computed value written by UpdateHeroAttribute, next to a config base and a bond total that
    /// effect type 109 adds to. Hero_DamageReduction pairs the same way with effect type 110.
    /// </summary>
    public float Hero_AmplifyDamage;

    protected float hero_BaseAmplifyDamage;

    protected float hero_RelationAmplifyDamage;

    public float Hero_DamageReduction;

    protected float hero_BaseDamageReduction;

    protected float hero_RelationDamageReduction;

    public int Hero_Model = 100001;

    public int Hero_Array = 1;

    public int Hero_Quality = 1;

    public int Hero_Series = 1;

    public int Hero_Branch = 1;

    /// <summary>
    /// The initial 0.8 holds only until GreateBaseHero loads a row. It then takes the
    /// Counter_Factor column, which falls back to 0 rather than 0.8 when the column is absent.
    /// </summary>
    public float ReductionCoef = 0.8f;

    public int[] Hero_Food_Limit;

    /// <summary>
    /// The Hreo_LV and Hreo_StrengLV setters store any value; nothing in this class checks it
    /// against Hero_MaxLv or Hero_MaxStrLv.
    /// </summary>
    protected int hreo_LV = 1;

    protected int hreo_StrengLV = 1;

    public int Hero_IsShowHandBook = 1;

    public int[] HeroOwnSkilllList;

    public int[] DeleSkillBufers;

    private string hero_Name = string.Empty;

    private string hero_Icon = string.Empty;

    private string hero_Bottom = string.Empty;

    private string hero_Description = string.Empty;

    public string Hero_Sound = string.Empty;

    private string hero_Analysis = string.Empty;

    /// <summary>
    /// Kept as the acquisition text when the config row has no Way entries; otherwise
    /// GreateBaseHero replaces it with a numbered list.
    /// </summary>
    private string m_GetPathDescription = "抽将获取。";

    /// <summary>
    /// Bond IDs for this hero. Index i pairs with IsAdd[i], which the Relation setter rebuilds on
    /// every assignment.
    /// </summary>
    private int[] m_Relation;

    /// <summary>
    /// This field and the fields below it, through m_Effect_Data, hold only the bond row that
    /// GetRelationData read most recently; each call overwrites them.
    /// </summary>
    private string m_RelationName = string.Empty;

    private string m_Descriptor;

    private int[] m_Trigger_Data;

    private int[] m_SoliderRelation;

    /// <summary>
    /// Effect_Type and Effect_Data are read as parallel arrays: in SetRelationData, entry j of one
    /// goes with entry j of the other.
    /// </summary>
    private int[] m_Effect_Type;

    private float[] m_Effect_Data;

    /// <summary>
    /// One flag per Relation entry. It is set once that bond's effects have been added, so that
    /// SetRelationData does not add them twice.
    /// </summary>
    public bool[] IsAdd;

    public JL_BaseHero()
    {
    }

    /// <summary>
    /// Loads every config field for the given hero ID; if no row exists, the object keeps its field
    /// initializers.
    /// </summary>
    public JL_BaseHero(int ID)
    {
        this.GreateBaseHero(ID);
    }

    public int Hreo_LV
    {
        get
        {
            return this.hreo_LV;
        }
        set
        {
            this.hreo_LV = value;
        }
    }

    public int Hreo_StrengLV
    {
        get
        {
            return this.hreo_StrengLV;
        }
        set
        {
            this.hreo_StrengLV = value;
        }
    }
    public int Hero_FightATT
    {
        get
        {
            return this._Hero_FightATT;
        }
        set
        {
            this._Hero_FightATT = value;
        }
    }
    /// <summary>
    /// Reads truncate the float toward zero, so a computed 152.9 reads as 152. A write replaces the
    /// computed value until the next UpdateHeroAttribute.
    /// </summary>
    public int Hero_ATT
    {
        get
        {
            return (int)this.hero_ATT;
        }
        set
        {
            this.hero_ATT = (float)value;
        }
    }
    public float Hero_BaseATT
    {
        get
        {
            return this.hero_BaseATT;
        }
    }
    public float Hero_RelationATT
    {
        get
        {
            return this.hero_RelationATT;
        }
    }
    public float Hero_RelationPCTATT
    {
        get
        {
            return this.hero_RelationPCTATT;
        }
    }
    public int Hero_DEF
    {
        get
        {
            return (int)this.hero_DEF;
        }
        set
        {
            this.hero_DEF = (float)value;
        }
    }
    public float Hero_BaseDEF
    {
        get
        {
            return this.hero_BaseDEF;
        }
    }
    public float Hero_RelationDEF
    {
        get
        {
            return this.hero_RelationDEF;
        }
    }
    public float Hero_RelationPCTDEF
    {
        get
        {
            return this.hero_RelationPCTDEF;
        }
    }
    public int Hero_HP
    {
        get
        {
            return (int)this.hero_HP;
        }
        set
        {
            this.hero_HP = (float)value;
        }
    }
    public float Hero_BaseHP
    {
        get
        {
            return this.hero_BaseHP;
        }
    }
    public float Hero_RelationHP
    {
        get
        {
            return this.hero_RelationHP;
        }
    }
    public float Hero_RelationPCTHP
    {
        get
        {
            return this.hero_RelationPCTHP;
        }
    }
    public float Hero_BaseHpGrowth
    {
        get
        {
            return this.hero_BaseHpGrowth;
        }
    }
    public int Hero_Str
    {
        get
        {
            return (int)this.hero_Str;
        }
        set
        {
            this.hero_Str = (float)value;
        }
    }
    public float Hero_BaseStr
    {
        get
        {
            return this.hero_BaseStr;
        }
    }
    public float Hero_BaseStrGrowth
    {
        get
        {
            return this.hero_BaseStrGrowth;
        }
    }
    public int Hero_Sta
    {
        get
        {
            return (int)this.hero_Sta;
        }
        set
        {
            this.hero_Sta = (float)value;
        }
    }
    public float Hero_BaseSta
    {
        get
        {
            return this.hero_BaseSta;
        }
    }
    public float Hero_BaseStaGrowth
    {
        get
        {
            return this.hero_BaseStaGrowth;
        }
    }
    public float Hero_BaseAmplifyDamage
    {
        get
        {
            return this.hero_BaseAmplifyDamage;
        }
    }
    public float Hero_RelationAmplifyDamage
    {
        get
        {
            return this.hero_RelationAmplifyDamage;
        }
    }
    public float Hero_BaseDamageReduction
    {
        get
        {
            return this.hero_BaseDamageReduction;
        }
    }
    public float Hero_RelationDamageReduction
    {
        get
        {
            return this.hero_RelationDamageReduction;
        }
    }
    public string Hero_Name
    {
        get
        {
            return this.hero_Name;
        }
        private set
        {
            this.hero_Name = value;
        }
    }
    public string Hero_Icon
    {
        get
        {
            return this.hero_Icon;
        }
        private set
        {
            this.hero_Icon = value;
        }
    }
    public string Hero_Bottom
    {
        get
        {
            return this.hero_Bottom;
        }
        private set
        {
            this.hero_Bottom = value;
        }
    }
    public string Hero_Description
    {
        get
        {
            return this.hero_Description;
        }
        private set
        {
            this.hero_Description = value;
        }
    }
    public string Hero_Analysis
    {
        get
        {
            return this.hero_Analysis;
        }
        private set
        {
            this.hero_Analysis = value;
        }
    }
    public string GetPathDescription
    {
        get
        {
            return this.m_GetPathDescription;
        }
        private set
        {
            this.m_GetPathDescription = value;
        }
    }
    public int[] Relation
    {
        get
        {
            return this.m_Relation;
        }
        set
        {
            this.m_Relation = value;
            // A new Relation array resets every bond to "not applied". Assigning null leaves no bonds.
            this.IsAdd = new bool[this.m_Relation == null ? 0 : this.m_Relation.Length];
            for (int i = 0; i < this.IsAdd.Length; i++)
            {
                this.IsAdd[i] = false;
            }
        }
    }
    public string RelationName
    {
        get
        {
            return this.m_RelationName;
        }
        set
        {
            this.m_RelationName = value;
        }
    }
    public string Descriptor
    {
        get
        {
            return this.m_Descriptor;
        }
        set
        {
            this.m_Descriptor = value;
        }
    }
    public int[] Trigger_Data
    {
        get
        {
            return this.m_Trigger_Data;
        }
        set
        {
            this.m_Trigger_Data = value;
        }
    }
    public int[] SoliderRelation
    {
        get
        {
            return this.m_SoliderRelation;
        }
        set
        {
            this.m_SoliderRelation = value;
        }
    }
    public int[] Effect_Type
    {
        get
        {
            return this.m_Effect_Type;
        }
        set
        {
            this.m_Effect_Type = value;
        }
    }
    public float[] Effect_Data
    {
        get
        {
            return this.m_Effect_Data;
        }
        private set
        {
            this.m_Effect_Data = value;
        }
    }
    /// <summary>
    /// Applies one bond's effects to this hero. It marks the bond in IsAdd, loads the bond row with
    /// GetRelationData, then adds each effect value to the matching Relation field. Effects add up,
    /// so two bonds that both raise HP sum their values. Example: Effect_Type {101, 310} with
    /// Effect_Data {50, 0.1} adds 50 to hero_RelationHP and 0.1 to hero_RelationPCTATT.
    /// </summary>
    public void SetRelationData(int relationID)
    {
        // Only the first index that holds relationID is checked; if that bond was already added,
        // the call ends with no change. An ID that is not in Relation is never marked, yet its
        // effects are still added below.
        for (int i = 0; i < this.Relation.Length; i++)
        {
            if (relationID == this.Relation[i])
            {
                if (this.IsAdd != null && this.IsAdd[i])
                {
                    return;
                }
                this.IsAdd[i] = true;
                break;
            }
        }
        // Loads the bond row into RelationName, Descriptor, Trigger_Data, SoliderRelation,
        // Effect_Data and Effect_Type before the loop below reads them.
        this.GetRelationData(relationID);
        // When Effect_Type is null no stat changes, though the bond stays marked in IsAdd.
        if (this.m_Effect_Type == null)
        {
            return;
        }
        for (int j = 0; j < this.m_Effect_Type.Length; j++)
        {
            // Codes 101, 102 and 103 add flat HP, attack and defence. Codes 309, 310 and 311 add
            // to the percentage fields for the same stats. Codes 109 and 110 add to amplify and
            // reduction. Any other code is ignored.
            switch (this.m_Effect_Type[j])
            {
                case 101:
                    this.hero_RelationHP += this.Effect_Data[j];
                    break;
                case 102:
                    this.hero_RelationATT += this.Effect_Data[j];
                    break;
                case 103:
                    this.hero_RelationDEF += this.Effect_Data[j];
                    break;
                case 109:
                    this.hero_RelationAmplifyDamage += this.Effect_Data[j];
                    break;
                case 110:
                    this.hero_RelationDamageReduction += this.Effect_Data[j];
                    break;
                case 309:
                    this.hero_RelationPCTHP += this.Effect_Data[j];
                    break;
                case 310:
                    this.hero_RelationPCTATT += this.Effect_Data[j];
                    break;
                case 311:
                    this.hero_RelationPCTDEF += this.Effect_Data[j];
                    break;
            }
        }
    }
    /// <summary>
    /// Fills the hero from the general table row for hero_id. Missing columns fall back to the
    /// defaults passed to GetProperty, replacing the field initializers: Name, Description, Icon
    /// and Bottom become "null", and numbers become 0 (Hero_Quality 1 becomes 0, for example).
    /// Assigning Relation here also resets IsAdd, while the totals already in the Relation stat
    /// fields are left as they were.
    /// </summary>
    public void GreateBaseHero(int hero_id)
    {
        Property row = Config.instance.GetRow(Config.Table.general, hero_id);
        // On a missing row nothing is assigned, not even ID, so the object keeps its earlier
        // values.
        if (row == null)
        {
            Logger.LogError(string.Format("武将表中没有发现ID为：{0}的武将。", hero_id));
            return;
        }
        this.ID = hero_id;
        this.Hero_Name = row.GetProperty<string>(PID.Name, "null");
        this.HeroOwnSkilllList = row.GetProperty<int[]>(PID.Skill);
        this.DeleSkillBufers = row.GetProperty<int[]>(PID.DeleSkillBuffer);
        this.Hero_Quality = row.GetProperty<int>(PID.Quality, 0);
        this.Hero_Description = row.GetProperty<string>(PID.Description, "null");
        this.Hero_Analysis = row.GetProperty<string>(PID.analysis);
        this.Hero_Array = row.GetProperty<int>(PID.Array, 0);
        this.Hero_Series = row.GetProperty<int>(PID.Series, 0);
        this.Hero_Branch = row.GetProperty<int>(PID.Branch, 0);
        this.Hero_Icon = row.GetProperty<string>(PID.Icon, "null");
        this.Hero_Bottom = row.GetProperty<string>(PID.Bottom, "null");
        this.Hero_Model = row.GetProperty<int>(PID.Model, 0);
        this.hero_BaseHP = row.GetProperty<float>(PID.Hp, 0f);
        this.hero_BaseATT = row.GetProperty<float>(PID.Atk, 0f);
        this.hero_BaseDEF = row.GetProperty<float>(PID.Def, 0f);
        this.hero_BaseStr = row.GetProperty<float>(PID.Str, 0f);
        this.hero_BaseSta = row.GetProperty<float>(PID.Sta, 0f);
        this.hero_BaseStrGrowth = row.GetProperty<float>(PID.Str_Growth, 0f);
        this.hero_BaseStaGrowth = row.GetProperty<float>(PID.Sta_Growth, 0f);
        this.hero_BaseHpGrowth = row.GetProperty<float>(PID.Hp_Growth, 0f);
        this.hero_BaseAmplifyDamage = row.GetProperty<float>(PID.Amplify_Damage, 0f);
        this.hero_BaseDamageReduction = row.GetProperty<float>(PID.Damage_Reduction, 0f);
        this.ReductionCoef = row.GetProperty<float>(PID.Counter_Factor, 0f);
        this.Hero_Food_Limit = row.GetProperty<int[]>(PID.Food_Limit);
        this.Hero_StrGrowth_Add = row.GetProperty<float>(PID.Str_Growth_Add, 0f);
        this.Hero_StaGrowth_Add = row.GetProperty<float>(PID.Sta_Growth_Add, 0f);
        this.Hero_HpGrowth_Add = row.GetProperty<float>(PID.Hp_Growth_Add, 0f);
        this.Hero_DefGrowth_Add = row.GetProperty<float>(PID.Def_Growth_Add, 0f);
        this.Relation = row.GetProperty<int[]>(PID.Relation);
        this.Hero_IsShowHandBook = row.GetProperty<int>(PID.BtnShow);
        this.Hero_Sound = row.GetProperty<string>(PID.SoundName);
        // Way holds text IDs. When it has entries, the description is rebuilt as a header from
        // text 48364 followed by one numbered line per entry.
        int[] property = row.GetProperty<int[]>(PID.Way);
        if (property != null && property.Length > 0)
        {
            this.GetPathDescription = string.Format("\n{0}\n\n", Config.instance.GetTextById(48364));
            for (int i = 0; i < property.Length; i++)
            {
                // Each entry adds an NGUI colour-tagged index and its text. For Way {a, b} the
                // result is "\n<header>\n\n[FFA400FF]1. [-]<text a>\n\n[FFA400FF]2. [-]<text
                // b>\n\n".
                this.GetPathDescription += string.Format("[FFA400FF]{0}. [-]{1}\n\n", i + 1, Config.instance.GetTextById(property[i]));
            }
        }
    }
    /// <summary>
    /// Looks up this hero's row in the Hotel_General table by ID. It returns null and logs an error
    /// when the row is absent, so callers must check for null.
    /// </summary>
    public Property GetGeneralHotelData()
    {
        Property result = null;
        result = Config.instance.GetRow(Config.Table.Hotel_General, this.ID);
        if (result == null)
        {
            Debug.LogError("ID为:" + this.ID + "的驿站武将不存在，请下载最新配置表。");
        }
        return result;
    }
    /// <summary>
    /// Reads one bond row into the shared bond fields. A missing row is logged and leaves the
    /// previous call's values in place. Name and Descriptor default to "null"; the array columns
    /// have no default.
    /// </summary>
    public void GetRelationData(int Id)
    {
        Property row = Config.instance.GetRow(Config.Table.Relationship, Id);
        if (row == null)
        {
            Debug.LogError("羁绊数据表中，没有ID:" + Id);
            return;
        }
        this.RelationName = row.GetProperty<string>(PID.Name, "null");
        this.Descriptor = row.GetProperty<string>(PID.Descriptor, "null");
        this.Trigger_Data = row.GetProperty<int[]>(PID.Trigger_Data);
        this.SoliderRelation = row.GetProperty<int[]>(PID.Soldier_Data);
        this.Effect_Data = row.GetProperty<float[]>(PID.Effect_Data);
        this.Effect_Type = row.GetProperty<int[]>(PID.Effect_Type);
    }
}

/// <summary>
/// A player-owned hero. It adds server state, selection flags, food-limit values and Last* copies,
/// which SetHeroData sets equal to the values it has just received.
/// </summary>
public class JL_Hero : JL_BaseHero
{
    public bool IsSelect;

    public bool Hero_IsSelectAtkMonster;

    public int Hero_IsPatrol;

    public int Hero_ShangZheng;

    private int _Hero_AllFightATT;

    public int Hero_FoodLimitOne;

    public int Hero_FoodLimitThree;

    public int Hero_FoodLimitTwo;

    public int Hero_LastFoodLimitOne;

    public int Hero_LastFoodLimitThree;

    public int Hero_LastFoodLimitTwo;

    public float Hero_ATT_Food;

    public float Hero_DEF_Food;

    public float Hero_HP_Food;

    public float Hero_Sta_Food;

    public float Hero_Str_Food;

    public int Hreo_LastLV = 1;

    public int Hreo_LastStrengLV = 1;

    private List<int> m_RelationId;

    public long uID;
    /// <summary>
    /// Recomputed by AttributeCompute from ID alone on every read, so each access repeats that
    /// calculation.
    /// </summary>
    public int Hero_AllFightATT
    {
        get
        {
            return AttributeCompute.ComputeEquipGeneralAttribute(this.ID);
        }
        set
        {
            this._Hero_AllFightATT = value;
        }
    }
    public List<int> RelationId
    {
        get
        {
            return this.m_RelationId;
        }
        set
        {
            this.m_RelationId = value;
        }
    }
    public JL_Hero()
    {
    }
    public JL_Hero(int ID)
    {
        this.GreateBaseHero(ID);
    }
    /// <summary>
    /// Copies one server hero record into this object. Only server fields change: the config fields
    /// are not reloaded for the new ID and the computed stats are not refreshed, so
    /// UpdateHeroAttribute must be called for that. Any exception is caught and logged, and fields
    /// assigned before the failing statement keep their new values.
    /// </summary>
    public void SetHeroData(HeroEraProto.ScSingleHero data, List<int> friendsID = null)
    {
        try
        {
            // A null record or a hero_id of zero or less is rejected with a log entry, and nothing
            // changes.
            if (data == null || data.hero_id <= 0)
            {
                Logger.LogError("武将数据转换错误~！");
            }
            else
            {
                this.Hero_IsGet = 1;
                this.uID = data.hero_uid;
                this.ID = data.hero_id;
                this.Hreo_LV = data.grade;
                this.Hreo_StrengLV = data.strong_grade;
                this.Hero_FoodLimitOne = data.limit1;
                this.Hero_FoodLimitTwo = data.limit2;
                this.Hero_FoodLimitThree = data.limit3;
                this.Hero_ATT_Food = data.Hit;
                this.Hero_DEF_Food = data.Def;
                this.Hero_HP_Food = data.life;
                this.Hero_Str_Food = data.pow;
                this.Hero_Sta_Food = data.sta;
                // Any positive on_fight_satue becomes 1, and zero or negative becomes 0; for
                // example, 3 gives 1.
                if (data.on_fight_satue <= 0)
                {
                    this.Hero_ShangZheng = 0;
                }
                else
                {
                    this.Hero_ShangZheng = 1;
                }
                // After these lines the Last* level and limit fields equal the values just
                // received.
                this.Hreo_LastLV = this.Hreo_LV;
                this.Hreo_LastStrengLV = this.Hreo_StrengLV;
                this.Hero_LastFoodLimitOne = data.limit1;
                this.Hero_LastFoodLimitTwo = data.limit2;
                this.Hero_LastFoodLimitThree = data.limit3;
                // An explicit friendsID list takes precedence over the record's friend_ship. The
                // list is stored by reference, not copied.
                if (friendsID != null)
                {
                    this.RelationId = friendsID;
                }
                else
                {
                    this.RelationId = data.friend_ship;
                }
                // Guide checks for the strengthen and level counts run after each successful copy.
                NewGuideManager.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HERO_STRONG_NUM);
                NewGuideManager.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HERO_LEVEL_NUM);
            }
        }
        catch
        {
            // Swallows any exception; apart from this log line, the caller gets no signal.
            Logger.LogError("根据服务器数据更新本地武将数据出错~！");
        }
    }
    /// <summary>
    /// Sets both levels and recomputes stats through UpdateHeroAttribute, then runs the same two
    /// guide checks as the server overload.
    /// </summary>
    public void SetHeroData(int Lv, int StrLv)
    {
        this.Hreo_LV = Lv;
        this.Hreo_StrengLV = StrLv;
        UpdateHeroAttribute();
        NewGuideManager.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HERO_STRONG_NUM);
        NewGuideManager.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HERO_LEVEL_NUM);
    }
    /// <summary>
    /// Recomputes stats for this hero's ID at the current levels with the flag true. The results
    /// land by reference in hero_Str, hero_Sta, hero_ATT, hero_DEF, hero_HP, the three growth
    /// fields, Hero_DamageReduction and Hero_AmplifyDamage.
    /// </summary>
    public void UpdateHeroAttribute()
    {
        AttributeCompute.ComputeGeneralAttribute(this.ID, null, this.Hreo_LV, this.Hreo_StrengLV, true, ref this.hero_Str, ref this.hero_Sta, ref this.hero_ATT, ref this.hero_DEF, ref this.hero_HP, ref this.Hero_HpGrowth, ref this.Hero_StrGrowth, ref this.Hero_StaGrowth, ref this.Hero_DamageReduction, ref this.Hero_AmplifyDamage);
    }
    /// <summary>
    /// Runs the same computation, driven by TempData with ID 0 and the flag false. The levels still
    /// come from this object, and the results overwrite this object's computed fields.
    /// </summary>
    public void UpdateHeroAttribute(JL_Hero TempData)
    {
        AttributeCompute.ComputeGeneralAttribute(0, TempData, this.Hreo_LV, this.Hreo_StrengLV, false, ref this.hero_Str, ref this.hero_Sta, ref this.hero_ATT, ref this.hero_DEF, ref this.hero_HP, ref this.Hero_HpGrowth, ref this.Hero_StrGrowth, ref this.Hero_StaGrowth, ref this.Hero_DamageReduction, ref this.Hero_AmplifyDamage);
    }
}
