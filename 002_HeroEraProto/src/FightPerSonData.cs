/*
 * Carries the data for one role in one fight: extra attack and HP, the country and type of the
 * battle, server and role ids, level, name, icon, and three HP values for its own side and three
 * for the enemy. The copy constructor takes another instance and copies it property by property.
 * Because every field except Name is an int and strings cannot be changed, later changes to the
 * copy leave the source unchanged.
 */
using UnityEngine;

/// <summary>
/// 战斗-角色信息数据
/// </summary>
public class FightPerSonData
{
    private int m_DefAddATK;
    private int m_DefAddHp;
    private int m_NowCountryID;
    private int m_BattleType;
    /// <summary>
    /// FightType defaults to 1, which the FightType comment lists as a dungeon battle.
    /// </summary>
    private int m_FightType = 1;
    /// <summary>
    /// The fields set to 60 start with that value in an instance built with the parameterless
    /// constructor. m_DefAddATK, m_DefAddHp, m_NowCountryID and m_BattleType start at 0, and m_Name
    /// starts as null.
    /// </summary>
    private int m_ServerId = 60;
    private int m_RoleId = 60;
    private int m_MyHp1 = 60;
    private int m_MyHp2 = 60;
    private int m_MyHp3 = 60;
    private int m_Level = 60;
    private string m_Name;
    private int m_Icon = 60;
    private int m_EnemyHp1 = 60;
    private int m_EnemyHp2 = 60;
    private int m_EnemyHp3 = 60;


    public FightPerSonData() { }
    /// <summary>
    /// Every property of data is read, so a null argument throws at the first read.
    /// </summary>
    public FightPerSonData(FightPerSonData data)
    {
        this.DefAddATK = data.DefAddATK;
        this.DefAddHp = data.DefAddHp;
        this.NowCountryID = data.NowCountryID;
        // BattaleType, backed by m_BattleType, is a separate value from FightType, and both are
        // copied.
        this.BattaleType = data.BattaleType;
        this.FightType = data.FightType;
        this.ServerId = data.ServerId;
        this.RoleId = data.RoleId;
        this.MyHp1 = data.MyHp1;
        this.MyHp2 = data.MyHp2;
        this.MyHp3 = data.MyHp3;
        this.Level = data.Level;
        this.Icon = data.Icon;
        // Name shares the source's string reference; since strings are immutable, neither object
        // can change the other's name text.
        this.Name = data.Name;
        this.EnemyHp1 = data.EnemyHp1;
        this.EnemyHp2 = data.EnemyHp2;
        this.EnemyHp3 = data.EnemyHp3;
    }
    /// <summary>
    /// 加伤害
    /// </summary>
    public int DefAddATK
    {
        get { return m_DefAddATK; }
        set
        {
            m_DefAddATK = value;
        }
    }
    /// <summary>
    /// 加血量
    /// </summary>
    public int DefAddHp
    {
        get { return m_DefAddHp; }
        set
        {
            m_DefAddHp = value;
        }
    }
    /// <summary>
    /// 攻城本国
    /// </summary>
    public int NowCountryID
    {
        get { return m_NowCountryID; }
        set
        {
            m_NowCountryID = value;
        }
    }
    /// <summary>
    /// 该次战斗类型
    /// </summary>
    public int BattaleType
    {
        get { return m_BattleType; }
        set
        {
            m_BattleType = value;
        }
    }
    /// <summary>
    /// 该次战斗类型(1副本2竞技3攻城战)
    /// </summary>
    public int FightType
    {
        // The comment above lists 1, 2 and 3 as the meaningful values, but the setter does no
        // range check, so any int is stored.
        get { return m_FightType; }
        set
        {
            m_FightType = value;
        }
    }
    public int ServerId
    {
        get { return m_ServerId; }
        set
        {
            m_ServerId = value;
        }
    }
    public int RoleId
    {
        get { return m_RoleId; }
        set
        {
            m_RoleId = value;
        }
    }
    /// <summary>
    /// 血量1
    /// </summary>
    public int MyHp1
    {
        // MyHp1 to MyHp3 are three separate HP slots for this side, matched by EnemyHp1 to
        // EnemyHp3 for the enemy; nothing in this class sums, clamps or checks them.
        get { return m_MyHp1; }
        set
        {
            m_MyHp1 = value;
        }
    }
    /// <summary>
    /// 血量2
    /// </summary>
    public int MyHp2
    {
        get { return m_MyHp2; }
        set
        {
            m_MyHp2 = value;
        }
    }
    /// <summary>
    /// 血量3
    /// </summary>
    public int MyHp3
    {
        get { return m_MyHp3; }
        set
        {
            m_MyHp3 = value;
        }
    }
    public int Level
    {
        get { return m_Level; }
        set
        {
            m_Level = value;
        }
    }
    public string Name 
    {
        get { return m_Name; }
        set 
        {
            m_Name = value;
        }
    }
    /// <summary>
    ///头像
    /// </summary>
    public int Icon
    {
        get { return m_Icon; }
        set
        {
            m_Icon = value;
        }
    }
    //敌方血量
    public int EnemyHp1
    {
        // Like the other HP fields, these keep 60 unless set or copied from another instance.
        get { return m_EnemyHp1; }
        set
        {
            m_EnemyHp1 = value;
        }
    }
    public int EnemyHp2
    {
        get { return m_EnemyHp2; }
        set
        {
            m_EnemyHp2 = value;
        }
    }
    public int EnemyHp3
    {
        get { return m_EnemyHp3; }
        set
        {
            m_EnemyHp3 = value;
        }
    }
}
