/*
 * Holds one row of the country battle base configuration: phase durations, revive delays, battle
 * count limits, defender bonus values, the NPC section size, and the win, loss and model item
 * lists. The Property constructor reads every value by its PID key and assigns it through the
 * matching setter. Elsewhere in the document, values named AttackResurgence, DefenseResurgence and
 * NpcSection are read through CountryBattleManage's CountryData. CityData.AttTime and
 * MyBattleData.DieTime turn the revive delays into countdowns, and MyBattleData.CountryFightLv
 * rounds by NpcSection. Those setters read the configuration at the moment they run, so it has to
 * be loaded before they are assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class CountryBattleData
{
    /// <summary>
    /// The field initializers (1 for counts and times, 0.1f for the bonuses, 10 for NpcSection) are
    /// what an instance keeps when the constructor receives a null Property.
    /// </summary>
    int m_Id = 1;                                 //表ID

    /// <summary>
    /// Each entry is an int array taken whole from the Model key. The list is null until the
    /// Property constructor or the setter assigns it.
    /// </summary>
    List<int[]> m_ModelId;                       //创建动作特效模型

    int m_Apply = 1;                             //报名阶段持续时间
    int m_Prepare = 1;                           //准备阶段持续时间
    int m_Activity = 1;                          //活动前置阶段持续时间
    int m_Protect = 1;                           //保护阶段持续时间
    int m_Battle = 1;                            //战斗进行时间
    /// <summary>
    /// The revive delays are added to a converted timestamp in CityData.AttTime and
    /// MyBattleData.DieTime, so they are in the same unit as that timestamp.
    /// </summary>
    int m_AttackResurgence = 1;                     //自动复活时间（攻城方
    int m_DefenseResurgence = 1;                     //自动复活时间（防守方

    int m_AttackBaseTimes = 1;                     //攻城方战斗基础次数
    int m_DefenseBaseTimes = 1;                     //防守方战斗基础次数

    int m_RecoverTimes = 1;                     //增加次数冷却
    int m_RecoverLimit = 1;                     //可增加次数上限

    int m_BattleAttackTimes = 1;                     //购买攻击次数
    int m_BattleDefenseTimes = 1;                     //购买防守次数

    int m_NumAdd = 1;                     //名次积分增加次数冷却

    int m_NumAddLimit = 1;                     //胜场积分增加次数上限

    float m_DefenseAddAtt = 0.1f;                    //防守方加成攻击
    float m_DefenseAddHp = 0.1f;                     //防守方加成生命

    int m_DefenseAddLimit = 1;                     //防守方加成可鼓舞次数

    float m_IInspireAddAtt = 0.1f;                    //防守方单次加成攻击
    float m_InspireAddHp = 0.1f;                     //防守方单次加成生命

    int m_InspireAddLimit = 1;                     //防守方加成鼓舞次数

    /// <summary>
    /// Elsewhere this value is the divisor that rounds combat power down to a whole section. A
    /// value of 10 turns 67 into 60, and a value of 0 makes that rounding throw
    /// DivideByZeroException.
    /// </summary>
    int m_NpcSection = 10;                     //NPC场段数

    /// <summary>
    /// This list and the loss list stay null unless a Property supplies them or a setter assigns
    /// them.
    /// </summary>
    List<int[]> m_CountryBattleWin;              //国战胜利获得物品

    List<int[]> m_CountryBattleLost;              //国战失败获得物品

    /// <summary>
    /// Keeps every field at its initializer. The three lists stay null.
    /// </summary>
    public CountryBattleData() { }

    /// <summary>
    /// The PID key does not always share the property's name. NpcSection comes from PID.BattleLv,
    /// ModelId from PID.Model, and the bonus values from the ATK and HP keys.
    /// </summary>
    public CountryBattleData(Property data)
    {
        if (data != null)
        {
            Id = data.GetProperty<int>(PID.Id);

            Apply = data.GetProperty<int>(PID.Apply);
            Prepare = data.GetProperty<int>(PID.Prepare);
            Activity = data.GetProperty<int>(PID.Activity);
            Protect = data.GetProperty<int>(PID.Protect);
            Battle = data.GetProperty<int>(PID.Battle);
            AttackResurgence = data.GetProperty<int>(PID.AttackResurgence);
            DefenseResurgence = data.GetProperty<int>(PID.DefenseResurgence);

            AttackBaseTimes = data.GetProperty<int>(PID.AttackBaseTimes);
            DefenseBaseTimes = data.GetProperty<int>(PID.DefenseBaseTimes);

            RecoverTimes = data.GetProperty<int>(PID.RecoverTimes);
            RecoverLimit = data.GetProperty<int>(PID.RecoverLimit);

            BattleAttackTimes = data.GetProperty<int>(PID.BattleAttackTimes);
            BattleDefenseTimes = data.GetProperty<int>(PID.BattleDefenseTimes);

            NumAdd = data.GetProperty<int>(PID.NumAdd);
            NumAddLimit = data.GetProperty<int>(PID.NumAddLimit);

            // The bonus values are read as float, unlike the int counts around them.
            DefenseAddAtt = data.GetProperty<float>(PID.DefenseAddATK);
            DefenseAddHp = data.GetProperty<float>(PID.DefenseAddHP);

            DefenseAddLimit = data.GetProperty<int>(PID.DefenseAddLimit);

            InspireAddAtt = data.GetProperty<float>(PID.InspireAddATK);
            InspireAddHp = data.GetProperty<float>(PID.InspireAddHP);

            InspireAddLimit = data.GetProperty<int>(PID.InspireAddLimit);

            NpcSection = data.GetProperty<int>(PID.BattleLv);

            CountryBattleWin = data.GetProperty<List<int[]>>(PID.CountryBattleWin);
            CountryBattleLost = data.GetProperty<List<int[]>>(PID.CountryBattleLost);
            ModelId = data.GetProperty<List<int[]>>(PID.Model);
        }
        else
        {
            // A null Property only logs an error and throws nothing, so the object keeps its
            // initializer values and still looks usable to callers.
            Logger.LogError("国战基本配置表错误");
        }
    }

    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }

    public List<int[]> ModelId
    {
        set { m_ModelId = value; }
        get { return m_ModelId; }
    }

    public int Apply
    {
        set { m_Apply = value; }
        get { return m_Apply; }
    }

    public int Prepare
    {
        set { m_Prepare = value; }
        get { return m_Prepare; }
    }

    public int Activity
    {
        set { m_Activity = value; }
        get { return m_Activity; }
    }

    public int Protect
    {
        set { m_Protect = value; }
        get { return m_Protect; }
    }

    public int Battle
    {
        set { m_Battle = value; }
        get { return m_Battle; }
    }

    public int AttackResurgence
    {
        set { m_AttackResurgence = value; }
        get { return m_AttackResurgence; }
    }

    public int DefenseResurgence
    {
        set { m_DefenseResurgence = value; }
        get { return m_DefenseResurgence; }
    }

    public int AttackBaseTimes
    {
        set { m_AttackBaseTimes = value; }
        get { return m_AttackBaseTimes; }
    }

    public int DefenseBaseTimes
    {
        set { m_DefenseBaseTimes = value; }
        get { return m_DefenseBaseTimes; }
    }

    public int RecoverTimes
    {
        set { m_RecoverTimes = value; }
        get { return m_RecoverTimes; }
    }

    public int RecoverLimit
    {
        set { m_RecoverLimit = value; }
        get { return m_RecoverLimit; }
    }

    public int BattleAttackTimes
    {
        set { m_BattleAttackTimes = value; }
        get { return m_BattleAttackTimes; }
    }

    public int BattleDefenseTimes
    {
        set { m_BattleDefenseTimes = value; }
        get { return m_BattleDefenseTimes; }
    }

    public int NumAdd
    {
        set { m_NumAdd = value; }
        get { return m_NumAdd; }
    }

    public int NumAddLimit
    {
        set { m_NumAddLimit = value; }
        get { return m_NumAddLimit; }
    }

    public float DefenseAddAtt
    {
        set { m_DefenseAddAtt = value; }
        get { return m_DefenseAddAtt; }
    }

    public float DefenseAddHp
    {
        set { m_DefenseAddHp = value; }
        get { return m_DefenseAddHp; }
    }

    public int DefenseAddLimit
    {
        set { m_DefenseAddLimit = value; }
        get { return m_DefenseAddLimit; }
    }

    public float InspireAddAtt
    {
        set { m_IInspireAddAtt = value; }
        get { return m_IInspireAddAtt; }
    }

    public float InspireAddHp
    {
        set { m_InspireAddHp = value; }
        get { return m_InspireAddHp; }
    }

    public int InspireAddLimit
    {
        set { m_InspireAddLimit = value; }
        get { return m_InspireAddLimit; }
    }

    public int NpcSection
    {
        set { m_NpcSection = value; }
        get { return m_NpcSection; }
    }

    public List<int[]> CountryBattleWin
    {
        set { m_CountryBattleWin = value; }
        get { return m_CountryBattleWin; }
    }

    public List<int[]> CountryBattleLost
    {
        set { m_CountryBattleLost = value; }
        get { return m_CountryBattleLost; }
    }
}
