/*
 * Holds data for union boss stages. UnionLevelRewardData is one reward row, NowUnionLevel is
 * current progress, UnionLevel is a stage with its boss, UnionBox is a reward box, and UnionRank
 * is one damage ranking entry. Types with a Property constructor fill their configured fields from
 * a row and keep them behind private setters, while runtime fields have public setters for other
 * code to fill. Besides storage, UnionLevel looks up its boss name in the monster table, and
 * UnionRank takes a default name from the player data manager when it is created.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionLevelRewardData
{
    #region Member
    private int m_Id;
    private int[] m_Join_Reward = null;
    private List<int[]> m_Kill_Reward;

    /// <summary>
    /// This starts as an empty list, but the Property constructor replaces it with whatever the row
    /// returns for PID.Reward.
    /// </summary>
    private List<int[]> _RewardsData = new System.Collections.Generic.List<int[]>();

    private bool m_IsGet = false;

    private string RewardDescription = "军功达到9999999";
    #endregion
    #region Property
    /// <summary>
    /// The parameterless constructor keeps field defaults: Join_Reward and Kill_Reward are null,
    /// RewardsData is empty, and IsGet is false.
    /// </summary>
    public UnionLevelRewardData() { }
    /// <summary>
    /// The data argument must not be null, because it is read directly with no check.
    /// </summary>
    public UnionLevelRewardData(Property data)
    {
        Id = data.GetProperty<int>(PID.Id);
        Join_Reward = data.GetProperty<int[]>(PID.Join_Reward);
        Kill_Reward = data.GetProperty<List<int[]>>(PID.Kill_Reward);
        RewardsData = data.GetProperty<System.Collections.Generic.List<int[]>>(PID.Reward);
        // The description is stored through FoodRewardDescription, whose backing field is
        // RewardDescription.
        FoodRewardDescription = data.GetProperty<string>(PID.Description);
    }
    public int Id { get { return m_Id; } private set { m_Id = value; } }
    public List<int[]> RewardsData { get { return _RewardsData; } private set { _RewardsData = value; } }
    public string FoodRewardDescription { get { return RewardDescription; }  private set { RewardDescription = value;   } }
    public int[] Join_Reward { get { return m_Join_Reward; } private set { m_Join_Reward = value; } }
    public List<int[]> Kill_Reward { get { return m_Kill_Reward; } private set { m_Kill_Reward = value; } }
    /// <summary>
    /// IsGet is the only runtime flag here, and it is the only property with a public setter.
    /// </summary>
    public bool IsGet { get { return m_IsGet; } set { m_IsGet = value; } }
    #endregion
}

/// <summary>
/// Holds current progress with all setters public. Id and the reset, start-level, max-level and
/// max-index fields start at 0, while boss type, achieve index, attack counts and times start at 1.
/// </summary>
public class NowUnionLevel
{
    #region Member
    private int m_Id;
    private string killBossName = string.Empty;
    private int m_BossType = 1;
    private int m_AcheveIndex = 1;
    private int m_AttNum = 1;
    private int m_BuyAttNum = 1;
    private int m_StartTime = 1;
    private int m_EndTime = 1;
    /// <summary>
    /// This is a public field starting as an empty list, so callers change the same list instance
    /// in place.
    /// </summary>
    public List<int> CanGetIdList = new List<int>();
    private int m_Reset_Rule;
    private int todayStartlev;
    private int m_Reset_Nums;
    private int m_Max_Level;
    private int maxindex;
    #endregion
    #region Property
    public NowUnionLevel() { }
    public int Id { get { return m_Id; } set { m_Id = value; } }
    public string KillBossName { get { return killBossName; } set { killBossName = value; } }
    public int BossType { get { return m_BossType; } set { m_BossType = value; } }
    public int AcheveIndex { get { return m_AcheveIndex; } set { m_AcheveIndex = value;  } }
    public int AttNum { get { return m_AttNum; }  set { m_AttNum = value;  } }
    public int BuyAttNum { get { return m_BuyAttNum; }  set { m_BuyAttNum = value; } }
    public int StartTime { get { return m_StartTime; }  set { m_StartTime = value; } }
    public int EndTime { get { return m_EndTime; } set { m_EndTime = value; } }
    public int Reset_Rule { get { return m_Reset_Rule; } set { m_Reset_Rule = value; } }
    public int TodayStartlev { get { return todayStartlev; } set { todayStartlev = value; } }
    public int Reset_Nums { get { return m_Reset_Nums; } set { m_Reset_Nums = value; } }
    public int Max_Level { get { return m_Max_Level; } set { m_Max_Level = value; } }
    /// <summary>
    /// MaxIndex_Id is backed by the maxindex field.
    /// </summary>
    public int MaxIndex_Id { get { return maxindex; } set { maxindex = value; } }
    #endregion
}

public class UnionLevel
{
    #region Member
    private int m_Id;
    private int monsterID;
    private int bossMaxHP;
    /// <summary>
    /// {100, 100} survives only with the parameterless constructor; the row constructor overwrites
    /// it with PID.Site.
    /// </summary>
    private int[] iconPosArr = new int[] { 100, 100 };
    private List<int[]> boxDataList = new List<int[]>();
    private string levelBackground = string.Empty;
    private string levelName = string.Empty;
    private string bossIcon = string.Empty;
    private string bossName = string.Empty;
    private List<int[]> m_CounterList;
    /// <summary>
    /// Both HP values start at 9999. The row constructor then resets BossNowHP to BossMaxHP, but it
    /// leaves AttBossHP at 9999.
    /// </summary>
    private int bossNowHP = 9999;
    private int m_AttBossHP = 9999;
    private string killBossName = string.Empty;
    private bool isGetReward = false;

    private bool m_IsShowReward = false;
    private bool m_IsMeKill = false;
    #endregion
    #region Property
    public UnionLevel() { }
    /// <summary>
    /// The data argument must not be null, because it is read directly with no check.
    /// </summary>
    public UnionLevel(Property data)
    {
        Id = data.GetProperty<int>(PID.Id1);
        MonsterID = data.GetProperty<int>(PID.Monster);
        BossMaxHP = data.GetProperty<int>(PID.BossHp);
        // This must follow the BossMaxHP assignment so that a stage starts at full health, e.g.
        // BossHp 50000 gives BossNowHP 50000.
        BossNowHP = BossMaxHP;
        IconPosArr = data.GetProperty<int[]>(PID.Site);
        BoxDataList = data.GetProperty<List<int[]>>(PID.BoxType);
        LevelBackground = data.GetProperty<string>(PID.Background);
        LevelName = data.GetProperty<string>(PID.Chapter);
        CounterList = data.GetProperty<List<int[]>>(PID.Counter);
        BossIcon = data.GetProperty<string>(PID.Icon);
        // MonsterID must already be set for this lookup. If the monster table has no matching row,
        // BossName stays an empty string.
        Property aPro = Config.instance.GetRow(Config.Table.monster, MonsterID);
        if (aPro != null)
        {
            BossName = aPro.GetProperty<string>(PID.Name);
        }
    }
    public int Id { get { return m_Id; } private set { m_Id = value; } }
    public int MonsterID { get { return monsterID; } private set { monsterID = value; } }
    public int BossMaxHP { get { return bossMaxHP; } private set { bossMaxHP = value; } }
    public int[] IconPosArr { get { return iconPosArr; } private set { iconPosArr = value; } }
    public List<int[]> BoxDataList { get { return boxDataList; }  private set { boxDataList = value;   } }
    public string LevelBackground { get { return levelBackground; }  private set { levelBackground = value;   } }
    public string LevelName { get { return levelName; }  private set { levelName = value;   } }
    public string BossIcon { get { return bossIcon; } private set { bossIcon = value; } }
    public string BossName { get { return bossName; }  private set { bossName = value;   } }
    public List<int[]> CounterList { get { return m_CounterList; } private set { m_CounterList = value; } }
    public int BossNowHP { get { return bossNowHP; } set { bossNowHP = value; } }
    public int AttBossHP { get { return m_AttBossHP; } set { m_AttBossHP = value; } }
    public string KillBossName { get { return killBossName; }  set { killBossName = value;   } }
    /// <summary>
    /// These flags and KillBossName are runtime state, left for other code to set after the stage
    /// is built.
    /// </summary>
    public bool IsGetReward { get { return isGetReward; }  set { isGetReward = value;    } }
    public bool IsShowReward { get { return m_IsShowReward; } set { m_IsShowReward = value; } }
    public bool IsMeKill { get { return m_IsMeKill; } set { m_IsMeKill = value; } }
    #endregion
}

public class UnionBox
{
    #region Member
    private int boxType;
    private int boxID;
    private int m_SectionId;
    private int m_BossType;
    private int m_ItemId;
    private int m_ItemIndex;
    private int boxRewardNum;
    private int m_RewardNum;
    private bool m_IsOpen;
    private string openBoxName = string.Empty;
    /// <summary>
    /// The four-slot array starts at zeros. Its setter is private, so the array reference stays
    /// fixed, but callers can still write its elements through the getter.
    /// </summary>
    private int[] m_BoxNum = new int[4];
    #endregion
    #region Property
    public UnionBox() { }
    /// <summary>
    /// The row's PID.Level is stored as BoxType, PID.Reward as BoxID and PID.Num as BoxRewardNum.
    /// All other fields are runtime state with public setters.
    /// </summary>
    public UnionBox(Property data)
    {
        BoxType = data.GetProperty<int>(PID.Level);
        BoxID = data.GetProperty<int>(PID.Reward);
        BoxRewardNum = data.GetProperty<int>(PID.Num);
    }
    public int BoxType { get { return boxType; } private set { boxType = value; } }
    public int BoxID { get { return boxID; } private set { boxID = value; } }
    public int SectionId { get { return m_SectionId; } set { m_SectionId = value;  } }
    public int BossType { get { return m_BossType; } set { m_BossType = value;  } }
    public int ItemId { get { return m_ItemId; } set { m_ItemId = value;  } }
    public int ItemIndex { get { return m_ItemIndex; } set { m_ItemIndex = value;  } }
    public int BoxRewardNum { get { return boxRewardNum; }  private set { boxRewardNum = value;   } }
    public int RewardNum { get { return m_RewardNum; } set { m_RewardNum = value; } }
    public bool IsOpen { get { return m_IsOpen; }  set { m_IsOpen = value;  } }
    public string OpenBoxName { get { return openBoxName; } set { openBoxName = value; } }
    public int[] BoxNum { get { return m_BoxNum; }  private set { m_BoxNum = value;   } }
    #endregion
}

public class UnionRank
{
    #region Member
    private int m_Damage;
    private int m_AttNum;
    /// <summary>
    /// This initializer runs on every construction, so each new UnionRank reads the current
    /// player's name. It requires CPlayerDataManger and its AttributeData to exist at that moment,
    /// otherwise construction throws.
    /// </summary>
    private string m_Name = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
    private int m_Rank;
    private int m_Id;
    #endregion
    #region Property
    public UnionRank() { }
    public int Damage { get { return m_Damage; } set { m_Damage = value; } }
    public int AttNum { get { return m_AttNum; } set { m_AttNum = value; } }
    public string Name { get { return m_Name; } set { m_Name = value; } }
    public int Rank { get { return m_Rank; }  set { m_Rank = value;  } }
    /// <summary>
    /// Damage, attack count, rank and id start at 0, and the caller fills them after construction.
    /// </summary>
    public int Id { get { return m_Id; }  set { m_Id = value;  } }
    #endregion
}
