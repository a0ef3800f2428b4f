/*
 * Holds the local player's own country battle state. This covers the death time and revive
 * countdown, timer ids for each phase, sign-up and entry state, attack and defense counts, office,
 * occupied points, reward flags and buff counts. Most members are stored values that other code
 * writes and reads. Three setters derive extra state: DieTime computes DefRemainTime,
 * CountryFightLv rounds down to a whole NPC section, and OfficeId looks up OfficeName. All three
 * call CountryBattleManage, and DieTime also calls CGameTimer, so those singletons must be ready
 * before these values are set.
 */
using System.Collections.Generic;
using HeroEraProto;

//我的国战数据
public class MyBattleData
{
    //死亡时间戳
    int m_DieTime;

    //复活倒计时
    public int DefRemainTime = 0;

    //场景退出方式（0普通退出  1玩家死亡  2跳到个人区域）
    int m_FiType;

    //记录是否点击过新手指引
    int m_GuidePlayer;

    //记录是否点击过跨服国战新手指引
    int m_GuideSever;

    int m_CityTimeId;
    //攻击方占领剩余时间
    int m_AttRemainTime;
    //报名阶段
    int m_ApplyTimeId;
    //准备阶段
    int m_PrepareTimeId;
    //战斗阶段
    int m_BattleTimeId;
    //内政阶段
    int m_AttTimeId;
    //狂暴阶段
    int m_LifeTimeId;
    //本服服ID
    int m_MyServerID = 2;
    //是否报名
    int m_IsSign;
    //状态：1未申请 2申请进入失败 3假孪身，无cd 4真的，cd
    int m_State = 0;

    //我当前战斗力
    int m_CountryFightLv = 60;
    //当前唯一排名
    int m_Score;
    //我的国家类型
    public int m_MyCountryType = 0;
    //我大战斗次数
    int m_BigAttackNum;
    //我已使用购买大战斗次数
    int m_BigAttNum;
    //我的已购买大战斗次数
    int m_BigBuyAttackNum;
    //我小战斗次数
    int m_AttackNum;
    //我已使用购买小战斗次数
    int m_SmallAttNum;
    //我的已购买小战斗次数
    int m_AttBuyNum = 2;
    //我防守次数
    int m_DefNum = 0;
    //我已使用防守次数
    int m_UseDefNum;
    //我的已购买防守次数
    int m_DefBuyNum = 2;
    //我官职ID
    int m_OfficeId = 1;
    //我官职
    string m_Office = string.Empty;
    //占领区 

    //真实世界据点
    int m_OccupyReallyID;
    //镜像世界据点
    int m_OccupyMirrorID;
    //国家名称
    string m_CityName = "吴国";

    //我的官职奖励是否已领取
    int m_IsGetOfficeReward = 0;
    //国家奖励
    int m_IsGetCountryReward = 0;
    //奖励领取时间
    int m_AwardTime;
    //倒计时index
    List<int> m_CityTime;
    //防守方类型
    int m_DefendType = 0;
    //失守据点ID1
    int m_FirstHoledCity;
    //失守据点ID2
    int m_SecHoledCity;
    //动员次数
    int m_MobilizeNum;
    //鼓舞次数
    int m_InspireNum;
    //防守加成次数
    int m_DefenseNum;
    //镜像是否已死
    bool m_IsClonDie;
    //剩余攻击次数
    int m_RemainingTime = 60;

    /// <summary>
    /// Starts as an empty list, while CityTime and CountryCityState stay null until assigned.
    /// </summary>
    List<RobValue> m_RobValueList = new List<RobValue>();

    //攻击和守方各城池状态
    List<int> m_CountryCityState;

    string m_GuideName = string.Empty;

    /// <summary>
    /// Leaves every field at its initializer without running any derived setter. OfficeName
    /// therefore stays empty and DefRemainTime stays 0, even though m_OfficeId starts at 1 and
    /// m_CountryFightLv at 60.
    /// </summary>
    public MyBattleData()
    {

    }

    public int DieTime
    {
        set
        {
            // Stored first because the next line reads the value back through the DieTime getter.
            m_DieTime = value;
            // Converts the UTC death time to local time and then to seconds, and adds
            // DefenseResurgence from the manager's CountryData to get the moment of revival.
            double mCDTime = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(DieTime)) + MonoSingleton<CountryBattleManage>.instance.CountryData.DefenseResurgence;
            double mNowTime = MonoSingleton<CGameTimer>.instance.ServerCurTime;
            // Subtracts the server's current time from the revival moment. For example, 500 + 20 −
            // 510 leaves 10. The int cast drops fractions, and a revival moment already past gives
            // a negative value. DefRemainTime changes only here or through direct writes to the
            // public field.
            DefRemainTime = (int)((mCDTime) - mNowTime);
        }
        get { return m_DieTime; }
    }

    public int FiType
    {
        set { m_FiType = value; }
        get { return m_FiType; }
    }

    public int GuidePlayer
    {
        set { m_GuidePlayer = value; }
        get { return m_GuidePlayer; }
    }

    public int GuideSever
    {
        set { m_GuideSever = value; }
        get { return m_GuideSever; }
    }

    public string GuideName
    {
        set { m_GuideName = value; }
        get { return m_GuideName; }
    }

    public int CityTimeId
    {
        set { m_CityTimeId = value; }
        get { return m_CityTimeId; }
    }

    public int AttRemainTime
    {
        set { m_AttRemainTime = value; }
        get { return m_AttRemainTime; }
    }

    public int ApplyTimeId
    {
        set { m_ApplyTimeId = value; }
        get { return m_ApplyTimeId; }
    }

    public int PrepareTimeId
    {
        set { m_PrepareTimeId = value; }
        get { return m_PrepareTimeId; }
    }

    public int BattleTimeId
    {
        set { m_BattleTimeId = value; }
        get { return m_BattleTimeId; }
    }

    public int AttTimeId
    {
        set { m_AttTimeId = value; }
        get { return m_AttTimeId; }
    }

    public int LifeTimeId
    {
        set { m_LifeTimeId = value; }
        get { return m_LifeTimeId; }
    }

    public int MyServerID
    {
        set { m_MyServerID = value; }
        get { return m_MyServerID; }
    }

    public int IsSign
    {
        set { m_IsSign = value; }
        get { return m_IsSign; }
    }

    public int State
    {
        set { m_State = value; }
        get { return m_State; }
    }

    public int CountryFightLv
    {
        // Rounds the value down to a multiple of NpcSection. With a section of 10, 67 becomes 67 −
        // 7 = 60. Negative values move toward zero, so −17 becomes −10, because the C# remainder
        // keeps the sign. A section of 0 throws DivideByZeroException.
        set { m_CountryFightLv = value - (value% MonoSingleton<CountryBattleManage>.instance.CountryData.NpcSection); }
        get { return m_CountryFightLv; }
    }

    public int RemainingTime
    {
        set { m_RemainingTime = value; }
        get { return m_RemainingTime; }
    }

    public int OfficeId
    {
        set
        {
            m_OfficeId = value;
            // OfficeName is updated only when the lookup finds a row. An unknown id leaves the
            // previous name in place, or the initial empty string.
            CountryOfficeData mCountryOfficeData = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(m_OfficeId);
            if (mCountryOfficeData != null)
            {
                OfficeName = mCountryOfficeData.Name;
            }
        }
        get { return m_OfficeId; }
    }

    public int Score
    {
        set { m_Score = value; }
        get { return m_Score; }
    }

    /// <summary>
    /// Shares storage with the public field m_MyCountryType, so a write through either is seen by
    /// both.
    /// </summary>
    public int MyCountryType
    {
        set { m_MyCountryType = value; }
        get { return m_MyCountryType; }
    }

    public int BigAttackNum
    {
        set { m_BigAttackNum = value; }
        get { return m_BigAttackNum; }
    }

    public int BigAttNum
    {
        set { m_BigAttNum = value; }
        get { return m_BigAttNum; }
    }

    public int BigBuyAttackNum
    {
        set { m_BigBuyAttackNum = value; }
        get { return m_BigBuyAttackNum; }
    }

    /// <summary>
    /// Backed by m_AttackNum. The Small prefix exists only on the property.
    /// </summary>
    public int SmallAttackNum
    {
        set { m_AttackNum = value; }
        get { return m_AttackNum; }
    }

    public int SmallAttNum
    {
        set { m_SmallAttNum = value; }
        get { return m_SmallAttNum; }
    }

    /// <summary>
    /// Backed by m_AttBuyNum, which starts at 2.
    /// </summary>
    public int SmallAttBuyNum
    {
        set { m_AttBuyNum = value; }
        get { return m_AttBuyNum; }
    }

    public int DefNum
    {
        set { m_DefNum = value; }
        get { return m_DefNum; }
    }

    public int UseDefNum
    {
        set { m_UseDefNum = value; }
        get { return m_UseDefNum; }
    }

    public int DefBuyNum
    {
        set { m_DefBuyNum = value; }
        get { return m_DefBuyNum; }
    }

    public int OccupyReallyID
    {
        set { m_OccupyReallyID = value; }
        get { return m_OccupyReallyID; }
    }

    public int OccupyMirrorID
    {
        set { m_OccupyMirrorID = value; }
        get { return m_OccupyMirrorID; }
    }

    public string OfficeName
    {
        // Private setter, so only the OfficeId setter changes it.
        private set { m_Office = value; }
        get { return m_Office; }
    }

    /// <summary>
    /// Backed by m_CityName and its placeholder default, even though the property is named
    /// CountryName.
    /// </summary>
    public string CountryName
    {
        set { m_CityName = value; }
        get { return m_CityName; }
    }

    public List<RobValue> RobValueList
    {
        set { m_RobValueList = value; }
        get { return m_RobValueList; }
    }

    public int IsGetOfficeReward
    {
        set { m_IsGetOfficeReward = value; }
        get { return m_IsGetOfficeReward; }
    }

    public int IsGetCountryReward
    {
        set { m_IsGetCountryReward = value; }
        get { return m_IsGetCountryReward; }
    }

    public int AwardTime
    {
        set { m_AwardTime = value; }
        get { return m_AwardTime; }
    }

    public List<int> CityTime
    {
        set { m_CityTime = value; }
        get { return m_CityTime; }
    }

    public int DefendType
    {
        set { m_DefendType = value; }
        get { return m_DefendType; }
    }

    /// <summary>
    /// Backed by m_FirstHoledCity.
    /// </summary>
    public int FirHoledCity
    {
        set { m_FirstHoledCity = value; }
        get { return m_FirstHoledCity; }
    }

    public int SecHoledCity
    {
        set { m_SecHoledCity = value; }
        get { return m_SecHoledCity; }
    }

    public int MobilizeNum
    {
        set { m_MobilizeNum = value; }
        get { return m_MobilizeNum; }
    }

    public int InspireNum
    {
        set { m_InspireNum = value; }
        get { return m_InspireNum; }
    }

    public int DefenseNum
    {
        set { m_DefenseNum = value; }
        get { return m_DefenseNum; }
    }

    public bool IsClonDie
    {
        set { m_IsClonDie = value; }
        get { return m_IsClonDie; }
    }

    public List<int> CountryCityState
    {
        set { m_CountryCityState = value; }
        get { return m_CountryCityState; }
    }
}
