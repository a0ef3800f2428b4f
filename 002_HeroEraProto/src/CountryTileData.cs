/*
 * Holds three kinds of record for the country battle. NpcData and FightData are configuration rows
 * copied from a Property, and both log an error when that Property is null. CityData mixes static
 * table values, read once in its Property constructor, with live battle state that other code
 * writes through its setters. That state includes scores, NPC health, damage entries and the lists
 * of players in the city. Two CityData setters call the CountryBattleManage and CGameTimer
 * singletons, so those must exist whenever AffiliationCountry or AttTime is assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using HeroEraProto;

//NPC配置表
public class NpcData
{
    //NPC场次ID

    int m_NpcBossID = 1;

    //怪物ID战斗集合

    int m_NpcId1 = 1;

    //怪物ID战斗集合
    int m_NpcId2 = 1;

    //仇恨值
    int m_NpcAggression = 1;

    //城池Boss生命
    int m_CountryBossHp = 1;
    /// <summary>
    /// Filled from PID.NPCHp, separately from CountryBossHp, which comes from PID.BossHp.
    /// </summary>
    int m_NpcBossHp = 1;

    /// <summary>
    /// The boss ID is read from PID.Monster_Id and the two monster IDs from PID.Id1 and PID.Id2. A
    /// null Property only logs an error, so every field keeps its initializer of 1.
    /// </summary>
    public NpcData(Property data)
    {
        if (data != null)
        {
            NpcId1 = data.GetProperty<int>(PID.Id1);
            NpcId2 = data.GetProperty<int>(PID.Id2);
            NpcBossID = data.GetProperty<int>(PID.Monster_Id);
            NpcAggression = data.GetProperty<int>(PID.NpcAggression);
            CountryBossHp = data.GetProperty<int>(PID.BossHp);
            NpcBossHp = data.GetProperty<int>(PID.NPCHp);
        }
        else
        {
            Logger.LogError("NPC基本配置表错误");
        }
    }

    public int NpcBossID
    {
        set { m_NpcBossID = value; }
        get { return m_NpcBossID; }
    }

    public int NpcId1
    {
        set { m_NpcId1 = value; }
        get { return m_NpcId1; }
    }

    public int NpcId2
    {
        set { m_NpcId2 = value; }
        get { return m_NpcId2; }
    }

    public int NpcAggression
    {
        set { m_NpcAggression = value; }
        get { return m_NpcAggression; }
    }

    public int CountryBossHp
    {
        set { m_CountryBossHp = value; }
        get { return m_CountryBossHp; }
    }

    public int NpcBossHp
    {
        set { m_NpcBossHp = value; }
        get { return m_NpcBossHp; }
    }
}

//战斗结算基础配置表
public class FightData
{
    //表ID
    int m_Id = 1;

    //结算阶段
    int m_Aggression = 1;

    //功勋奖励
    int m_Exploit = 1;

    /// <summary>
    /// Filled from PID.Currency, next to the exploit reward.
    /// </summary>
    int m_Currency = 1;

    //结算评价
    string m_Description = "很好";

    /// <summary>
    /// Id is read from PID.Id1, not PID.Id as in the other tables. A null Property only logs an
    /// error, so the row keeps Id 1 and the default description.
    /// </summary>
    public FightData(Property data)
    {
        if (data != null)
        {
            Id = data.GetProperty<int>(PID.Id1);
            Aggression = data.GetProperty<int>(PID.Aggression);
            Exploit = data.GetProperty<int>(PID.Exploit);
            Currency = data.GetProperty<int>(PID.Currency);
            Description = data.GetProperty<string>(PID.Description);
        }
        else
        {
            Logger.LogError("战斗结算基本配置表错误");
        }
    }

    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }

    public int Aggression
    {
        set { m_Aggression = value; }
        get { return m_Aggression; }
    }

    public int Exploit
    {
        set { m_Exploit = value; }
        get { return m_Exploit; }
    }

    public int Currency
    {
        set { m_Currency = value; }
        get { return m_Currency; }
    }

    public string Description
    {
        set { m_Description = value; }
        get { return m_Description; }
    }
}

public class CityData
{
    //table_id
    int m_CityId = 5;
    //类型
    int m_CityType = 1;
    //场景位置
    float[] m_Site;
    //所属国家
    int m_AffiliationCountry = 4;
    //是否处于战争状态
    bool m_IsFighting = false;
    //城池名称
    string m_Name = "建业";
    //国家名称
    string m_CountryName = "建业";
    //地图数据
    int m_CountryMap;
    //攻克该城奖励
    int[] m_Reward;
    //仇恨攻击
    int m_AggressionEnemy;
    //仇恨防守
    int m_AggressionMy;
    //邻国据点
    int[] m_BorderCity;
    //城池ICON
    string m_Icon;
    //当前Npc血量
    int m_NowNpcHp = 99999;
    //每个角色对Npc和玩家的伤害值集合
    List<RobValue> m_DiamageValueList = new List<RobValue>();
    //当前城市狂暴角色信息集合
    List<PlayerInfoData> m_RealDataList = new List<PlayerInfoData>();
    //当前城市非狂暴角色信息集合
    List<PlayerInfoData> m_MirrorDataList = new List<PlayerInfoData>();
    //当前城市在线角色信息集合
    List<PlayerInfoData> m_OnlineDataListt = new List<PlayerInfoData>();
    //当前城市状态
    int m_CityState;
    //当前城市攻方积分
    int m_AttCountryScore;
    //当前城市守方积分
    int m_DefCountryScore;
    //当前城市攻击方角色信息集合
    List<PlayerInfoData> m_AttCountryActor = new List<PlayerInfoData>();
    //当前城市防守方角色信息集合
    List<PlayerInfoData> m_DefCountryActor = new List<PlayerInfoData>();

    //城市胜利次数
    int m_WinNum;
    //城市失败次数
    int m_LoseNum;
    //城市连胜次数
    int m_WinStreak;
    //本国势力战斗得分
    int m_MyScores;
    //攻城时间
    int m_AttTime;
    //攻击方占领时剩余时间
    public int AttRemainTime = 0;

    /// <summary>
    /// Leaves table values at their initializers, including the placeholder city and country names.
    /// Site, Reward and BorderCity stay null, while the player and damage lists start empty.
    /// </summary>
    public CityData() { }

    /// <summary>
    /// Unlike NpcData and FightData, this constructor has no null check and logs nothing.
    /// AffiliationCountry goes through its setter, which also fills CountryName through
    /// CountryBattleManage, so the manager must already be available when a city is built.
    /// </summary>
    public CityData(Property Value)
    {
        Name = Value.GetProperty<string>(PID.Name);
        CityType = Value.GetProperty<int>(PID.Type);
        Site = Value.GetProperty<float[]>(PID.Site);
        Icon = Value.GetProperty<string>(PID.Icon);
        AffiliationCountry = Value.GetProperty<int>(PID.Country);
        CountryMap = Value.GetProperty<int>(PID.CountryMap);
        Reward = Value.GetProperty<int[]>(PID.Reward);
        AggressionEnemy = Value.GetProperty<int>(PID.AggressionEnemy);
        AggressionMy = Value.GetProperty<int>(PID.AggressionMy);
        BorderCity = Value.GetProperty<int[]>(PID.BorderCity);
        CityId = Value.GetProperty<int>(PID.Id);
    }

    public int CityId
    {
        get { return m_CityId; }
        set { m_CityId = value; }
    }

    public int CityType
    {
        get { return m_CityType; }
        set { m_CityType = value; }
    }

    public float[] Site
    {
        get { return m_Site; }
        set { m_Site = value; }
    }

    public int CountryMap
    {
        get { return m_CountryMap; }
        set { m_CountryMap = value; }
    }

    public int[] Reward
    {
        get { return m_Reward; }
        set { m_Reward = value; }
    }

    public int AggressionEnemy
    {
        get { return m_AggressionEnemy; }
        set { m_AggressionEnemy = value; }
    }

    public int AggressionMy
    {
        get { return m_AggressionMy; }
        set { m_AggressionMy = value; }
    }

    public int[] BorderCity
    {
        get { return m_BorderCity; }
        set { m_BorderCity = value; }
    }

    public int AffiliationCountry
    {
        get { return m_AffiliationCountry; }
        set 
        {
            m_AffiliationCountry = value;
            // CountryName has a private setter, so this is the only place it changes. After any
            // assignment here it matches the country ID. Before the first assignment it still
            // holds its placeholder initializer.
            CountryName = MonoSingleton<CountryBattleManage>.instance.GetCountryName(m_AffiliationCountry);
        }
    }

    public bool IsFighting
    {
        get { return m_IsFighting; }
        set { m_IsFighting = value; }
    }

    public string Icon
    {
        get { return m_Icon; }
        set { m_Icon = value; }
    }

    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    public string CountryName 
    {
        get { return m_CountryName; }
        private set { m_CountryName = value; }
    }

	public int NowNpcHp
    {
        set { m_NowNpcHp = value; }
        get { return m_NowNpcHp; }
    }

    /// <summary>
    /// These lists start empty, but the setters accept any reference, including null. The getters
    /// return the live list, so items a caller adds or removes are seen by every other reader.
    /// </summary>
    public List<RobValue> DiamageValueList
    {
        set { m_DiamageValueList = value; }
        get { return m_DiamageValueList; }
    }

    public List<PlayerInfoData> RealDataList
    {
        set { m_RealDataList = value; }
        get { return m_RealDataList; }
    }

    public List<PlayerInfoData> MirrorDataList
    {
        set { m_MirrorDataList = value; }
        get { return m_MirrorDataList; }
    }

    public List<PlayerInfoData> OnlineDataList
    {
        set { m_OnlineDataListt = value; }
        get { return m_OnlineDataListt; }
    }

    public int CityState
    {
        set { m_CityState = value; }
        get { return m_CityState; }
    }

    public int AttCountryScore
    {
        set { m_AttCountryScore = value; }
        get { return m_AttCountryScore; }
    }

    public int DefCountryScore
    {
        set { m_DefCountryScore = value; }
        get { return m_DefCountryScore; }
    }

    public List<PlayerInfoData> AttCountryActor
    {
        set { m_AttCountryActor = value; }
        get { return m_AttCountryActor; }
    }

    public List<PlayerInfoData> DefCountryActor
    {
        set { m_DefCountryActor = value; }
        get { return m_DefCountryActor; }
    }

    public int WinNum
    {
        set { m_WinNum = value; }
        get { return m_WinNum; }
    }

    public int LoseNum
    {
        set { m_LoseNum = value; }
        get { return m_LoseNum; }
    }

    public int WinStreak
    {
        set { m_WinStreak = value; }
        get { return m_WinStreak; }
    }

    public int MyScores
    {
        set { m_MyScores = value; }
        get { return m_MyScores; }
    }

    public int AttTime
    {
        set
        {
            // This assignment has to come first, because the next line reads the new value back
            // through the AttTime getter.
            m_AttTime = value;
            // Converts the stored UTC timestamp to local time and then to seconds, and adds
            // AttackResurgence from the manager's CountryData. Subtracting the server's current
            // time gives the time left. For example, 1000 + 30 − 1010.4 = 19.6, which the int cast
            // stores as 19. A moment already past gives a negative value.
            double mCDTime = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(AttTime)) + MonoSingleton<CountryBattleManage>.instance.CountryData.AttackResurgence;
            double mNowTime = MonoSingleton<CGameTimer>.instance.ServerCurTime;
            // AttRemainTime is recomputed only when AttTime is assigned. It does not count down on
            // its own.
            AttRemainTime = (int)(mCDTime - mNowTime);
        }
        get { return m_AttTime; }
    }
}
