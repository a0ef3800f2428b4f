/*
 * Keeps the client-side state for several player-versus-player modes and leaderboards and keeps it
 * in step with the server. Init registers a handler for each server reply code listed there and
 * then runs InitData to build the stair reward rows from config. After that, public request
 * methods send messages, and the matching handlers overwrite the fields, lists and counters from
 * each reply. Many handlers finish by raising a system event so UI listeners can reread the
 * properties. Challenge replies also queue a fight scene through the race data singleton, guarded
 * by its IsInFighting flag.
 */
using Sellelio.Unity.Net.Client;
using System;
using System.Collections.Generic;
using Race;
/// <summary>
/// Reached as a singleton through MonoSingleton. Apart from the lazy config-backed properties, all
/// state here changes only inside reply handlers or InitData, so a value read before the first
/// matching reply still holds its field initializer.
/// </summary>
public class PvpDataManager : MonoSingleton<PvpDataManager>
{
    //竞技场
    private const int CHALLENETIMES = 8;

    /// <summary>
    /// 8 * 60 * 60 is 28800 seconds. The arena list handler adds it to CreateTime to decide whether
    /// the free refresh is open, and to set when the refresh timer fires.
    /// </summary>
    private const double REFRESHTIME = 8 * 60 * 60;
    /// <summary>
    /// Base for RevengeTimes, which is stored as 3 minus the server count. A num of 1 gives 2, and
    /// nothing clamps a num above 3.
    /// </summary>
    private const int REVENGETIMES = 3;
    private int arenaBuyTimes;
    /// <summary>
    /// The same instance is cleared and refilled on every arena list reply. Result and challenge
    /// replies find entries in it by id, so an id missing from the latest list cannot be marked as
    /// passed or started as a fight.
    /// </summary>
    private List<RoleEntity> areaneChallengeList = new List<RoleEntity>();

    /// <summary>
    /// Copied from win_num on each list reply. The result handler adds one between list replies,
    /// but only when the defeated opponent is found in the challenge list.
    /// </summary>
    private int arenaWinTimes;

    /// <summary>
    /// Starts at 1. The list reply overwrites it with award_flag, and a successful daily award
    /// claim puts it back to 1.
    /// </summary>
    private int awardFlag = 1;
    private int awardRank;
    private bool canRefreshFree;
    /// <summary>
    /// Written only through the ArenaChallengeTimes property, so that a changed value raises
    /// ChallengeTimesRefresh.
    /// </summary>
    private int arenaChallengeTimes;

    /// <summary>
    /// Base of the free-refresh test and the refresh timer in the arena list handler.
    /// </summary>
    private int createTime;


    private int currentLeagueId;
    private int refreshTimes;
    private int revengeTimes;

    /// <summary>
    /// -1 means no timer is pending. The timer callback registered by the list handler resets it to
    /// -1 when it fires.
    /// </summary>
    private int schedulerID = -1;

    /// <summary>
    /// Rebuilt from data_1 on each arena list reply. Single report pushes append to it with no
    /// upper bound.
    /// </summary>
    private List<ReportEntity> warReportList = new List<ReportEntity>();
    /// <summary>
    /// Holds award1_index + 1 from the list reply, or award_index + 1 from a reward claim reply, so
    /// an index of 0 is stored as 1.
    /// </summary>
    private int      arenaEasyReward;
    public  int      IsAllWin;
    /// <summary>
    /// Backing store for ArenaHardReward. It takes award2_index unchanged from the list reply and
    /// becomes 1 when a claim reply carries award_index 2.
    /// </summary>
    private int      arenaRewardState;
    /// <summary>
    /// Exposed as IsAreanPrompt. Only callers outside this class set or read it.
    /// </summary>
    bool m_IsFirstPrompt = true;
    /// <summary>
    /// Rebuilt by InitData from row 1 of the Pvp_victory table, and left null when that row is
    /// absent.
    /// </summary>
    public AreItemEntityAward areItemEntityAward;

    //===============
    //mt 排行榜

    public List<RankingListData> RankList_FightATT = new List<RankingListData>();
    public List<RankingListData> RankList_League   = new List<RankingListData>();
    public List<RankingListData> RankList_LV       = new List<RankingListData>();
    /// <summary>
    /// Unlike the other rank lists, entries here also carry RoleID and Ranking_Nlove. The like
    /// reply adds one to the Ranking_Nlove of the first entry whose RoleName matches.
    /// </summary>
    public List<RankingListData> RankList_TianTi   = new List<RankingListData>();
    /// <summary>
    /// Filled by the previous-season reply in the same way RankList_TianTi is filled by the current
    /// one.
    /// </summary>
    public List<RankingListData> RankList_LastTianTi = new List<RankingListData>();
    public List<RankingListData> RankList_YanWu    = new List<RankingListData>();
    public List<RankingListData> RankList_LootFood = new List<RankingListData>();
    /// <summary>
    /// Sent, together with the challenge object_type, as the argument array of the window that
    /// RankPK opens once the fight scene runs.
    /// </summary>
    public UIRankType            m_UIRankType      = UIRankType.AllRank;


    /// <summary>
    /// Set from msg.power on each power-rank reply, then replaced by the player's own entry's
    /// npower when that entry appears in the list.
    /// </summary>
    public int  MyFightATT;
    public int  MyLeagueLV;
    /// <summary>
    /// Taken from the player's attribute Level on each level-rank reply, and replaced by the
    /// matching entry's lev when a listed name equals the player's name.
    /// </summary>
    public int  MyLV;
    /// <summary>
    /// Defaults to the player's attribute Power on each TianTi reply, and is replaced by the
    /// matching entry's npower.
    /// </summary>
    public int  MyTianTiATT;
    public int  LastMyTianTiATT;
    public int  MyYanWu;
    /// <summary>
    /// A 1-based list position, and 0 when the player's id is not among the received entries.
    /// </summary>
    int         m_FightATTRank;
    /// <summary>
    /// Backs NowPlayeTianTiRank and is set only by the week-rank reply. It is separate from
    /// m_TianTiRank, which the TianTi list reply fills.
    /// </summary>
    int         m_ShopTianTiRank;
    int         m_Rank_LV;
    int         m_LastTianTiRank;
    int         m_TianTiRank;

    int         m_YanWuRank;

    //===============
    private int      failTimes;
    private int      lastRank;

    //统领擂台
    public readonly int STAIRSCHANLLENGETIMES = 8;
    /// <summary>
    /// Copied from nrank on each weekly arena reply. A value above zero makes that handler request
    /// the TianTi leaderboard.
    /// </summary>
    private int      rank;
    private int      remainTimes;
    private int      stairsBuyTimes;

    /// <summary>
    /// Rebuilt on each weekly arena reply and then sorted by ascending stairsScore, so index 0 is
    /// the lowest score.
    /// </summary>
    private List<RoleEntity> stairsChallengeList = new List<RoleEntity>();
    private int              stairsChallengeTimes;
    private List<ReportEntity> stairsReportList = new List<ReportEntity>();
    /// <summary>
    /// Holds one RewardEntity per stair config row, built by InitData. Weekly replies only flip the
    /// dailyReward and seasonReward flags on these entries.
    /// </summary>
    private List<RewardEntity> stairsRewardList = new List<RewardEntity>();
    private int                time;
    private int                winTimes;
    /// <summary>
    /// DayRankId and WeekRankId hold the award_flag and weekaward_flag ids. A reward row is flagged
    /// claimable when its id equals the matching flag.
    /// </summary>
    private int                m_DayRankId;
    private int                m_WeekRankId;
    /// <summary>
    /// Loaded lazily by the ItemConfig getter.
    /// </summary>
    private             Dictionary<int, Property> itemConfig;
    /// <summary>
    /// Built lazily by the StairList getter from the Stair table.
    /// </summary>
    private             List<Property>                   stairList;
    private bool        m_IsStairPrompt = true;
    /// <summary>
    /// 0 means not loaded yet. The StairsLimit getter fills it from config on the first read.
    /// </summary>
    private int         m_StairsLimit = 0;
    /// <summary>
    /// Replaced in full by the like-state reply, and appended to by each bullet-screen send reply.
    /// </summary>
    public  List<BulletScreen> BulletScreenDataList = new List<BulletScreen>();
    public int ArenaBuyTimes
    {
        get { return arenaBuyTimes; }
        set { arenaBuyTimes = value; }
    }

    public bool IsAreanPrompt
    {
        get { return m_IsFirstPrompt; }
        set { m_IsFirstPrompt = value; }
    }

    /// <summary>
    /// The setter is private and the handlers only Clear and Add, so a list reference a caller
    /// keeps still sees every later reply.
    /// </summary>
    public List<RoleEntity> ArenaChallengeList
    {
        get { return areaneChallengeList; }
        private set { areaneChallengeList = value; }
    }

    public int ArenaWinTimes
    {
        get { return arenaWinTimes; }
        set { arenaWinTimes = value; }
    }

    public int AwardFlag
    {
        get { return awardFlag; }
        set { awardFlag = value; }
    }

    public int AwardRank
    {
        get { return awardRank; }
        set { awardRank = value; }
    }

    public bool CanRefreshFree
    {
        get { return canRefreshFree; }
        set { canRefreshFree = value; }
    }

    /// <summary>
    /// Both branches store the value, but ChallengeTimesRefresh fires only when it actually
    /// changes. If the field holds 5 and a reply computes 5 again, no event is raised.
    /// </summary>
    public int ArenaChallengeTimes
    {
        get { return arenaChallengeTimes; }
        set
        {
            if (arenaChallengeTimes != value)
            {
                arenaChallengeTimes = value;
                CSystemEventManager.Trigger(ESystemEventType.ChallengeTimesRefresh);
            }
            else
            {
                arenaChallengeTimes = value;
            }
        }
    }

    public int CreateTime
    {
        get { return createTime; }
        set { createTime = value; }
    }

    public int CurrentLeagueId
    {
        get { return currentLeagueId; }
        set { currentLeagueId = value; }
    }

    public int RefreshTimes
    {
        get { return refreshTimes; }
        set { refreshTimes = value; }
    }

    public int RevengeTimes
    {
        get { return revengeTimes; }
        set { revengeTimes = value; }
    }

    public int SchedulerID
    {
        get { return schedulerID; }
        set { schedulerID = value; }
    }

    public List<ReportEntity> WarReportList
    {
        get { return warReportList; }
        set { warReportList = value; }
    }

    public int ArenaEasyReward
    {
        get { return arenaEasyReward; }
        set { arenaEasyReward = value; }
    }

    /// <summary>
    /// The name does not match its backing field: it reads and writes arenaRewardState.
    /// </summary>
    public int ArenaHardReward
    {
        get { return arenaRewardState; }
        set { arenaRewardState = value; }
    }

    public int NowPlayerRank_FightATT
    {
        get { return m_FightATTRank; }
        set { m_FightATTRank = value; }
    }

    /// <summary>
    /// Returns m_ShopTianTiRank, which the week-rank reply sets, not the TianTi list rank in
    /// NowPlayerRank_TianTi.
    /// </summary>
    public int NowPlayeTianTiRank
    {
        get { return m_ShopTianTiRank; }
        set { m_ShopTianTiRank = value; }
    }

    public int NowPlayerRank_LV
    {
        get { return m_Rank_LV; }
        set { m_Rank_LV = value; }
    }

    public int PlayerRank_LastTianTi
    {
        get { return m_LastTianTiRank; }
        set { m_LastTianTiRank = value; }
    }

    public int NowPlayerRank_TianTi
    {
        get { return m_TianTiRank; }
        set { m_TianTiRank = value; }
    }

    public int NowPlayerRank_YanWu
    {
        get { return m_YanWuRank; }
        set { m_YanWuRank = value; }
    }

    public int DayRankId
    {
        get { return m_DayRankId; }
        set { m_DayRankId = value; }
    }

    public int WeekRankId
    {
        get { return m_WeekRankId; }
        set { m_WeekRankId = value; }
    }

    /// <summary>
    /// Only the weekly arena reply sets this, through the private setter.
    /// </summary>
    public int Rank
    {
        get { return rank; }
        private set { rank = value; }
    }

    public int RemainTimes
    {
        get { return remainTimes; }
        private set { remainTimes = value; }
    }

    public bool IsStairPrompt
    {
        get { return m_IsStairPrompt; }
        set { m_IsStairPrompt = value; }
    }

    public int StairsBuyTimes
    {
        get { return stairsBuyTimes; }
        private set { stairsBuyTimes = value; }
    }

    public List<RoleEntity> StairsChallengeList
    {
        get { return stairsChallengeList; }
        private set { stairsChallengeList = value; }
    }

    public int StairsChallengeTimes
    {
        get { return stairsChallengeTimes; }
        private set { stairsChallengeTimes = value; }
    }

    public List<ReportEntity> StairsReportList
    {
        get { return stairsReportList; }
        private set { stairsReportList = value; }
    }

    public List<RewardEntity> StairsRewardList
    {
        get { return stairsRewardList; }
        private set { stairsRewardList = value; }
    }

    public int Time
    {
        get { return time; }
        set { time = value; }
    }

    public int FailTimes
    {
        get { return failTimes; }
        private set { failTimes = value; }
    }

    /// <summary>
    /// Reloads the item table whenever the cached dictionary is null or empty. If the table itself
    /// is empty, every read queries Config again.
    /// </summary>
    public Dictionary<int, Property> ItemConfig
    {
        get
        {
            if (null == itemConfig || 0 == itemConfig.Count)
            {
                itemConfig = Config.Instance.GetTable(Config.Table.item);
            }
            return itemConfig;
        }
        set { itemConfig = value; }
    }

    public int LastRank
    {
        get { return lastRank; }
        set { lastRank = value; }
    }

    /// <summary>
    /// Fills the list once from the Stair table, skipping values already present by List.Contains.
    /// Order follows dictionary enumeration, which is why InitData sorts by id. An empty table is
    /// queried again on each read.
    /// </summary>
    public List<Property> StairList
    {
        get
        {
            if (null == stairList || 0 == stairList.Count)
            {
                stairList = new List<Property>();
                Dictionary<int, Property> props = Config.Instance.GetTable(Config.Table.Stair);
                foreach (var pair in props)
                {
                    if (!stairList.Contains(pair.Value))
                    {
                        stairList.Add(pair.Value);
                    }
                }
            }
            return stairList;
        }
    }

    public int WinTimes
    {
        get { return winTimes; }
        private set { winTimes = value; }
    }

    /// <summary>
    /// Reads Stair_point from row 10 of the Stair table on first use. Because 0 marks "not loaded",
    /// a configured value of 0 makes every read query Config again.
    /// </summary>
    public int StairsLimit
    {
        get {
            if (m_StairsLimit == 0)
            {
                m_StairsLimit = Config.instance.GetRow(Config.Table.Stair, 10).GetProperty<int>(PID.Stair_point);
            }
            return m_StairsLimit;
        }
        set { m_StairsLimit = value; }
    }

    /// <summary>
    /// Rebuilds StairsRewardList from StairList. Each config row must hold at least two daily and
    /// two season reward pairs, each with at least two ints, or the indexers throw. A null row
    /// still adds an entry, with only its flags set.
    /// </summary>
    public void InitData()
    {
        StairsRewardList.Clear();
        int i;
        for (i = 0; i < StairList.Count; i++)
        {
            RewardEntity tempData = new RewardEntity();
            tempData.dailyReward = false;
            tempData.seasonReward = false;
            Property rowData = StairList[i];
            if (rowData != null)
            {
                tempData.id = rowData.GetProperty<int>(PID.Id);
                tempData.icon = rowData.GetProperty<string>(PID.Icon);
                tempData.name = rowData.GetProperty<string>(PID.Stair_grading);
                var daily_data = rowData.GetProperty<List<int[]>>(PID.Daily_reward);
                var season_data = rowData.GetProperty<List<int[]>>(PID.Season_reward);
                // The first two pairs of each reward list become the two daily and two season
                // items. Any further pairs are ignored.
                tempData.daliy_1 = new ItemEntity(daily_data[0][0],daily_data[0][1]);
                tempData.daliy_2 = new ItemEntity(daily_data[1][0],daily_data[1][1]);
                tempData.season_1 = new ItemEntity(season_data[0][0],season_data[0][1]);
                tempData.season_2 = new ItemEntity(season_data[1][0],season_data[1][1]);
            }
            StairsRewardList.Add(tempData);
        }

        // Sorting by id puts the reward rows in id order no matter what order the config
        // dictionary returned.
        StairsRewardList.Sort((x, y) => { return x.id.CompareTo(y.id); });
        // Reset before the lookup so a missing Pvp_victory row leaves the award null rather than
        // keeping a value from an earlier call.
        areItemEntityAward = null;
        Property victoryData = Config.Instance.GetRow(Config.Table.Pvp_victory,1);
        if(victoryData != null)
        {
            areItemEntityAward = new AreItemEntityAward(victoryData);
        }
    }

    /// <summary>
    /// Calls base.Init first, registers every reply handler by root type and reply code, and builds
    /// the stair reward rows last.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        //竞技场
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGELIST_RETURN,
            ROOTPVP_SC_ARENACHALLENGELIST_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RETURN,
            ROOTPVP_SC_ARENACHALLENGE_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_BUYARENACOUNT_RETURN,
            ROOTPVP_SC_BUYARENACOUNT_RETURN);


        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_GETARENAAWARD_RETURN,
            ROOTPVP_SC_GETARENAAWARD_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_GETARENACHEST_RETURN,
            ROOTPVP_SC_GETARENACHEST_RETURN);

        // Pushed war reports are appended by ROOTPVP_SC_WAR_REPORT_ADD rather than triggering a
        // full list rebuild.
        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_WAR_REPORT_ADD,
             ROOTPVP_SC_WAR_REPORT_ADD);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_ENEMY_NUM,
            ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM);
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_NUM,
            ROOTPVP_SC_ARENACHALLENGE_NUM);
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_BUYLISTNUM,
            ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RESULT_RET,
            ROOTPVP_SC_ARENACHALLENGE_RESULT_RET);

        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENA_GET_REWARD_RET,
             ROOTPVP_SC_ARENA_GET_REWARD_RET);
        //排行榜
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEV_ARENAAWARD_RET,
            GetRankLvList);
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_ROOTRANK_WEAPONRANK_RET,
            GetRankYanWuList);
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEARENA_RET,
            GetRankTianTiList);
        // The old-season list reply fills RankList_LastTianTi, while the week-rank reply only
        // updates the shop rank.
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_OLDRET,
            ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET);
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKRANK_RET,
            ROOTRANK_SC_LEAGUEWEEKRANK_RET);
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_POWERARENA_RET,
            GetRankFightATTList);
        //天梯排行榜挑战
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort) cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort) cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_RANKPVPCHALLENGE_RETURN,
            ROOTPVP_SC_RANKPVPCHALLENGE_RETURN);
        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKE,
             ROOTRANK_SC_LEAGUEWEEKARENA_LIKE);
        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKEGET,
             ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET);
        // The bullet-screen reply uses the same code that ROOTRANK_CS_LEAGUEDANMU_SEND sends with.
        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEDANMU_SEND,
             ROOTRANK_SC_LEAGUEDANMU_SEND);
        //统领擂台
        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENA_RETURN,
            ROOTPVP_SC_GETWEEKARENA_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKWAR_REPORT_ADD,
             ROOTPVP_SC_WEEKWAR_REPORT_ADD);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_NUM,
            ROOTPVP_SC_WEEKARENACHALLENGE_NUM);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RETURN,
            ROOTPVP_SC_WEEKARENACHALLENGE_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_BUYWEEKARENACOUNT_RETURN,
            ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENAAWARD_RETURN,
            ROOTPVP_SC_GETWEEKARENAAWARD_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
             (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
             (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENAWEEKAWARD_RETURN,
             ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN);

        NetworkManager.Instance().RegistMessageEventHandle(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RESULT_RET,
            ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET);
        // Runs after all registrations, so the stair reward rows exist before any weekly arena
        // reply tries to flag them.
        InitData();
    }

    #region 竞技场

    /// <summary>
    /// Stores the raw num as RefreshTimes, with no subtraction and no event.
    /// </summary>
    private void ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM(ProtobufCommand protobufCommand)
    {
        HeroEraProto.UpdateChangeNum msg = protobufCommand.Object as HeroEraProto.UpdateChangeNum;
        RefreshTimes = msg.num;
    }

    /// <summary>
    /// For example, a num of 2 leaves RevengeTimes at 3 - 2 = 1. No event is raised here.
    /// </summary>
    private void ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM(ProtobufCommand protobufCommand)
    {
        HeroEraProto.UpdateChangeNum msg = (HeroEraProto.UpdateChangeNum) protobufCommand.Object;
        RevengeTimes = REVENGETIMES - msg.num;
    }

    /// <summary>
    /// Goes through the property, so ChallengeTimesRefresh fires only when 8 - num differs from the
    /// current value.
    /// </summary>
    private void ROOTPVP_SC_ARENACHALLENGE_NUM(ProtobufCommand protobufCommand)
    {
        HeroEraProto.UpdateChangeNum msg = (HeroEraProto.UpdateChangeNum) protobufCommand.Object;
        ArenaChallengeTimes = CHALLENETIMES - msg.num;
    }

    /// <summary>
    /// Only retcode 1 counts as a win, and only when objectid is found in the challenge list.
    /// Fight_ReceivePVPResult is raised with the message for every retcode.
    /// </summary>
    private void ROOTPVP_SC_ARENACHALLENGE_RESULT_RET(ProtobufCommand protobufCommand)
    {
        HeroEraProto.RezultReturn msg = protobufCommand.Object as HeroEraProto.RezultReturn;
        if (msg.retcode == 1)
        {
            int index = ArenaChallengeList.FindIndex(x => { return x.id == msg.objectid; });
            if (index >= 0)
            {
                ArenaWinTimes++;
                ArenaChallengeList[index].arenaIsPass = true;
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.Fight_ReceivePVPResult, msg);
    }

    /// <summary>
    /// On retcode 0, unit_data must hold at least one unit. The first unit is the opponent and is
    /// matched to the challenge list by id.
    /// </summary>
    private void ROOTPVP_SC_ARENACHALLENGE_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.ArenaChallengeReturn msg = (HeroEraProto.ArenaChallengeReturn) protobufCommand.Object;
        if (msg.retcode == 0)
        {
            HeroEraProto.MatchUnitProp unitProp = msg.unit_data[0];

            int index = ArenaChallengeList.FindIndex(x => { return x.id == unitProp.id; });
            if (index >= 0)
            {
                // The opponent's equipment is replaced, not merged, so equipment from an earlier
                // challenge does not linger.
                ArenaChallengeList[index].equipList.Clear();
                for (int j = 0; j < unitProp.equip_data.Count; j++)
                {
                    ArenaChallengeList[index].equipList.Add(new EquipEntity(unitProp.equip_data[j]));
                }
                ArenaChallengeList[index].skillList = unitProp.skill_state;
                // IsInFighting is set before the scene is queued, so a second challenge reply
                // arriving before the scene runs does not queue another fight.
                if (!NoSingleton<BeRaceData>.Instance().IsInFighting)
                {
                    NoSingleton<BeRaceData>.Instance().IsInFighting = true;
                    // The delegate captures index and reads ArenaChallengeList[index] only when
                    // the scene runs. A list rebuild in between would make it read a different
                    // entry or go out of range.
                    MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(delegate
                    {
                        GeMain tempGMain = new GeMain();
                        NoSingleton<BeRaceData>.Instance().InitData(msg.unit_data, RaceType.ArenaType,
                            ArenaChallengeList[index], tempGMain);
                        JL_FightScene.instance.SetRaceMain(tempGMain);
                        UIManager.Instance().OpenWindInMainScene(WinID.ArenaPanel, null);
                    });
                }
            }
            else
            {
                // The reply named an opponent id that is not in the current list, so no fight
                // starts.
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40154), 3, 0);
            }
        }
        else if (msg.retcode == 1)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40155), 3, 0);
        }
        else
        {
            // Any retcode other than 0 or 1 is passed to ShowPopupsById as the popup id.
            UITipManager.Instance().ShowPopupsById(msg.retcode);
        }
    }

    /// <summary>
    /// Every field and both lists are overwritten before retcode is checked. An error reply
    /// therefore still replaces the state, but returns early without raising PVP_ArenaData.
    /// </summary>
    private void ROOTPVP_SC_ARENACHALLENGELIST_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.ArenaChallengeListReturn msg = (HeroEraProto.ArenaChallengeListReturn) protobufCommand.Object;
        CreateTime = msg.create_time;
        AwardFlag = (int) msg.award_flag;
        // Shifts the zero-based award index by one. An award1_index of 0 stores 1.
        ArenaEasyReward = msg.award1_index + 1;
        ArenaHardReward = msg.award2_index;
        AwardRank = msg.award_rank;
        ArenaWinTimes = msg.win_num;
        // For example, a remain_count of 6 stores 8 - 6 = 2, through the property that raises
        // ChallengeTimesRefresh on change.
        ArenaChallengeTimes = CHALLENETIMES - msg.remain_count;
        WarReportList.Clear();
        for (int i = 0; i < msg.data_1.Count; i++)
        {
            ReportEntity tempData = new ReportEntity(msg.data_1[i]);
            WarReportList.Add(tempData);
        }
        ArenaChallengeList.Clear();
        for (int i = 0; i < msg.data_2.Count; i++)
        {
            HeroEraProto.AraneRankProp rankProp = msg.data_2[i];
            RoleEntity tempData = new RoleEntity(rankProp);
            UnityEngine.Debug.LogError(string.Format("演武挑战列表：攻打==>{0}，状态==>{1}", msg.data_2[i].league_name, msg.data_2[i].state));
            ArenaChallengeList.Add(tempData);
        }
        ArenaBuyTimes = msg.buy_count;
        RefreshTimes = msg.buy_listount;
        if (msg.retcode == 0)
        {
            
            // CreateTime plus eight hours in seconds is tested against the server's current UTC
            // time in seconds; while that moment is still ahead CanRefreshFree becomes false,
            // otherwise the else branch grants the free refresh.
            if (CreateTime + REFRESHTIME > CGameTimer.instance.ServerUtcTime)
            {
                CanRefreshFree = false;
                // With a CreateTime of 1000, the deadline is 1000 + 28800 = 29800. If the server
                // time is 20000, the free refresh stays closed, and the callback at 29800
                // (converted to local time) clears SchedulerID and raises the refresh event.
                SchedulerID = CGameTimer.instance.AddTimeScheduler(CGameTimer.instance.ConvertUtcToLocalTime(CreateTime + REFRESHTIME),
                    delegate
                    {
                        SchedulerID = -1;
                        CSystemEventManager.Trigger(ESystemEventType.PVP_ArenaChellengeListRefresh);
                    });
            }
            else
            {
                CanRefreshFree = true;
            }
        }
        else if (msg.retcode == 1)
        {
            // The pending timer is removed before a new one is stored. The new one has a null
            // callback, so SchedulerID keeps its id rather than returning to -1.
            CanRefreshFree = false;
            CGameTimer.instance.RemoveTimeScheduler(SchedulerID);
            SchedulerID = CGameTimer.instance.AddTimeScheduler(CreateTime + REFRESHTIME, null);
        }
        else
        {
            // Shows the tip and returns, so PVP_ArenaData is not raised even though the fields
            // above were already replaced.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40156), 3, 0);
            return;
        }
        CSystemEventManager.Trigger(ESystemEventType.PVP_ArenaData);
    }

    /// <summary>
    /// On success, the challenge count and the buy count come from the reply and PVP_ArenaBuyTimes
    /// is raised. On failure, the retcode itself is used as the tip text id.
    /// </summary>
    private void ROOTPVP_SC_BUYARENACOUNT_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.BuyArenaCountReturn msg = (HeroEraProto.BuyArenaCountReturn) protobufCommand.Object;
        if (msg.retcode == 0)
        {
            ArenaChallengeTimes = CHALLENETIMES - msg.remain_count;
            ArenaBuyTimes = msg.had_buy_count;
            CSystemEventManager.Trigger(ESystemEventType.PVP_ArenaBuyTimes);
            UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(12004), 3, 0);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(msg.retcode), 3, 0);
            Logger.LogWarning("购买失败");
        }
    }

    /// <summary>
    /// Only retcode 0 is handled. AwardFlag returns to 1 and PVP_ArenaDailyReward fires. Other
    /// codes change nothing and show nothing.
    /// </summary>
    private void ROOTPVP_SC_GETARENAAWARD_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.GetArenaAwardReturn msg = (HeroEraProto.GetArenaAwardReturn) protobufCommand.Object;
        if (msg.retcode == 0)
        {
            AwardFlag = 1;
            UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(40260), 3, 0);
            CSystemEventManager.Trigger(ESystemEventType.PVP_ArenaDailyReward);
        }
    }

    /// <summary>
    /// Only logs the reply. No state changes and no event is raised.
    /// </summary>
    private void ROOTPVP_SC_GETARENACHEST_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.GetArenaChestReturn msg = (HeroEraProto.GetArenaChestReturn) protobufCommand.Object;
        Logger.Log("返回领取竞技场连胜宝箱" + msg.retcode + msg.status.ToString() + msg.type);
    }

    /// <summary>
    /// Appends the pushed report at the end of the list and raises PVP_NewWarReport. There is no
    /// cap on the list length.
    /// </summary>
    private void ROOTPVP_SC_WAR_REPORT_ADD(ProtobufCommand protobufCommand)
    {
        HeroEraProto.WarReport msg = protobufCommand.Object as HeroEraProto.WarReport;
        ReportEntity tempData = new ReportEntity(msg);
        WarReportList.Add(tempData);
        CSystemEventManager.Trigger(ESystemEventType.PVP_NewWarReport);
    }

    /// <summary>
    /// Success here is retcode 1, unlike the 0 most handlers use. An award_index of 2 stores
    /// ArenaEasyReward 3 and ArenaHardReward 1, while an index of 0 only stores ArenaEasyReward 1.
    /// </summary>
    private void ROOTPVP_SC_ARENA_GET_REWARD_RET(ProtobufCommand protobufCommand)
    {
        HeroEraProto.AwardRezultReturn msg = protobufCommand.Object as HeroEraProto.AwardRezultReturn;
        if (1 == msg.retcode)
        {
            ArenaEasyReward = msg.award_index + 1;
            if (msg.award_index == 2)
            {
                ArenaHardReward = 1;
            }
            CSystemEventManager.Trigger(ESystemEventType.PVP_GetReward);
        }
    }
    #endregion

    #region 发送消息弹幕数据
    /// <summary>
    /// 弹幕数据
    /// </summary>
    public float SendTime = -20;
    /// <summary>
    /// Sends the text in a SendDanMuMsg. The reply arrives on the same code and is handled by
    /// ROOTRANK_SC_LEAGUEDANMU_SEND.
    /// </summary>
    public void ROOTRANK_CS_LEAGUEDANMU_SEND(string content)
    {
        HeroEraProto.SendDanMuMsg temp = new HeroEraProto.SendDanMuMsg();
        temp.msg_content = content;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SendDanMuMsg>(temp,
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEDANMU_SEND);
    }
    /// <summary>
    /// Appends the returned message and raises TianTiKingData_MoBai with its display text. It then
    /// invokes JL_UpdateMysteryGrowRecord with a null argument.
    /// </summary>
    void ROOTRANK_SC_LEAGUEDANMU_SEND(ProtobufCommand protobufCommand)
    {
        HeroEraProto.SendDanMuRetMsg message = (protobufCommand.Object) as HeroEraProto.SendDanMuRetMsg;
        BulletScreen tempData = new BulletScreen(message.ntime, message.league_name, message.msg_content);
        BulletScreenDataList.Add(tempData);
        CSystemEventManager.Trigger<string>(ESystemEventType.TianTiKingData_MoBai, tempData.GetBulletScreenData());
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryGrowRecord, null);
    }
    #endregion

    #region 排行奖励

    /// <summary>
    /// Set to 1 by a successful like or worship reply, or taken from the server state by the
    /// like-state reply.
    /// </summary>
    public int ToDayIsZan;
    public int ToDayIsMoBai;

    /// <summary>
    /// 发送点赞/膜拜
    /// </summary>
    /// <param name="type"></param>
    public void ROOTRANK_CS_LEAGUEWEEKAREAN_LIKE(int type,int roleID)
    {
        // roleID travels in the league_id field. ntype is passed through unchanged, and the reply
        // is read the same way: 1 means a like, any other value a worship.
        HeroEraProto.WeekArena_Like_ToS toS = new HeroEraProto.WeekArena_Like_ToS();
        toS.ntype = type;
        toS.league_id = roleID;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.WeekArena_Like_ToS>(toS,
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
           (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKE);
    }
    /// <summary>
    /// 返回服务器点赞/膜拜 1：点赞；其他：膜拜
    /// </summary>
    /// <param name="protobufCommand"></param>
    void ROOTRANK_SC_LEAGUEWEEKARENA_LIKE(ProtobufCommand protobufCommand)
    {
        HeroEraProto.WeekArena_Like_ToC message = (protobufCommand.Object) as HeroEraProto.WeekArena_Like_ToC;
        // For a like, only the first TianTi entry whose RoleName equals league_name_o gains one,
        // and the loop stops there. If no entry matches, the count is unchanged but
        // TianTiKingData_Zan still fires.
        if (message.ntype == 1)
        {
            ToDayIsZan = 1;
            for (int i = 0; i < RankList_TianTi.Count; i++)
            {
                if (message.league_name_o == RankList_TianTi[i].RoleName)
                {
                    RankList_TianTi[i].Ranking_Nlove += 1;
                    break;
                }
            }
            CSystemEventManager.Trigger(ESystemEventType.TianTiKingData_Zan, BulletScreen.GetPraiseData(message.league_name, message.league_name_o));
        }
        else
        {
            ToDayIsMoBai = 1;
            CSystemEventManager.Trigger(ESystemEventType.TianTiKingData_MoBai, BulletScreen.GetWorshipData(message.league_name, message.league_name_o));
        }
    }
    /// <summary>
    ///  1请求获取“今天是否膜拜/点赞”状态
    /// </summary>
    public void ROOTRANK_CS_LEAGUEWEEKAREAN_LIKEGET()
    {
        // Sends no body. The reply sets both daily flags and reloads the bullet-screen list.
        MonoSingleton<NetworkManager>.Instance().SendMessage(
        (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
        (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKEGET);
    }
    /// <summary>
    /// 服务器返回“今天是否膜拜/点赞”状态，1代表膜拜/赞过，0否则
    /// </summary>
    /// <param name="protobufCommand"></param>
    void ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET(ProtobufCommand protobufCommand)
    {
        // state and state2 replace ToDayIsZan and ToDayIsMoBai. The bullet-screen list is cleared
        // and rebuilt from msg_list in reply order.
        HeroEraProto.WeekArena_Like_InfoToC message = (protobufCommand.Object) as HeroEraProto.WeekArena_Like_InfoToC;
        ToDayIsZan = message.state;
        ToDayIsMoBai = message.state2;
        BulletScreenDataList.Clear();
        for(int i=0;i<message.msg_list.Count;i++)
        {
            BulletScreen tempData = new BulletScreen(message.msg_list[i].ntime, message.msg_list[i].league_name, message.msg_list[i].msg_content);
            BulletScreenDataList.Add(tempData);
        }
        CSystemEventManager.Trigger(ESystemEventType.TianTiKingData_TodayIsClick);
    }
    #endregion
    #region 天梯战斗播放
    /// <summary>
    ///  2天梯称号挑战请求
    /// </summary>
    /// <param name="RoleName"></param>
    /// <param name="Type"></param>
    public void ROOTPVP_CS_RANKPVPCHALLENGE_REQ(string RoleName, int Type)
    {
        // object_name carries the target's name, not an id. object_type decides in the reply
        // handler whether the result goes to an event or to RankPK.
        HeroEraProto.ReqRankChange message = new HeroEraProto.ReqRankChange();
        message.object_name = RoleName;
        message.object_type = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ReqRankChange>(message,
        (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
        (ushort)cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_RANKPVPCHALLENGE_RETURN);
    }
    /// <summary>
    /// 3天梯称号挑战结果返回
    /// </summary>
    /// <param name="protobufCommand"></param>
    void ROOTPVP_SC_RANKPVPCHALLENGE_RETURN(ProtobufCommand protobufCommand)
    {
        // On retcode 0, an object_type of 401 hands the raw message to TianTiKingData listeners,
        // and every other type starts a fight through RankPK with CommonRankPanel. Any nonzero
        // retcode shows a single tip.
        HeroEraProto.ArenaChallengeReturn msg = (HeroEraProto.ArenaChallengeReturn)protobufCommand.Object;
        if (msg.retcode == 0)
        {
            if (msg.object_type == 401)
            {
                CSystemEventManager.Trigger(ESystemEventType.TianTiKingData, msg);
            }
            else
            {
                RankPK(msg, WinID.CommonRankPanel);
            }
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40157), 3, 0);
        }
    }
    /// <summary>
    /// 4玩家排行榜战斗数据
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="NextOpenWind"></param>
    public void RankPK(HeroEraProto.ArenaChallengeReturn msg, WinID NextOpenWind)
    {
        // Builds a fresh RoleEntity from the first unit instead of looking one up in a list, so
        // unit_data must hold at least one unit.
        HeroEraProto.MatchUnitProp unitProp = msg.unit_data[0];
        RoleEntity TempData = new RoleEntity();
        TempData.equipList.Clear();
        for (int j = 0; j < unitProp.equip_data.Count; j++)
        {
            TempData.equipList.Add(new EquipEntity(unitProp.equip_data[j]));
        }
        TempData.skillList = unitProp.skill_state;
        TempData.level = msg.unit_data[0].lev;
        TempData.icon = Config.instance.GetRoleIconInId(msg.unit_data[0].icon);
        TempData.name = msg.unit_data[0].sname;
        // Uses the same IsInFighting guard as the arena challenge: the flag is set before queuing,
        // and a reply that arrives during a fight is dropped.
        if (!NoSingleton<BeRaceData>.Instance().IsInFighting)
        {
            NoSingleton<BeRaceData>.Instance().IsInFighting = true;
            MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(delegate
            {
                GeMain tempGMain = new GeMain();
                RaceType tempType = RaceType.FriendLearn;//好友切磋
                // Any object_type other than 105 keeps the default race type.
                if (msg.object_type == 105)
                {
                    tempType = RaceType.FriendLearn_Hero;//玩家英雄排榜切磋
                }
                NoSingleton<BeRaceData>.Instance().InitDataFromFriendLearn(msg.unit_data, tempType, TempData, tempGMain);
                JL_FightScene.instance.SetRaceMain(tempGMain);
                // m_UIRankType is read when the scene delegate runs, not when RankPK is called, so
                // a change made in between is what the window receives.
                UIManager.Instance().OpenWindInMainScene(NextOpenWind,
                 new object[]
                    {
                    m_UIRankType,
                    msg.object_type
                        
                    });
            }
            );
        }
    }
    #endregion


    /// <summary>
    /// 请求天梯数据
    /// </summary>
    void ROOTRANK_SC_LEAGUEWEEKRANK_RET(ProtobufCommand protobufCommand)
    {
        // Stores only the rank, into NowPlayeTianTiRank, and raises JL_UpdateAllShopData. The
        // TianTi lists are untouched.
        HeroEraProto.Send_WeekArena_Rank_ToC message = (HeroEraProto.Send_WeekArena_Rank_ToC)protobufCommand.Object;
        NowPlayeTianTiRank = message.rank;
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateAllShopData);
    }

    /// <summary>
    /// 战力排行榜
    /// </summary>
    /// <param name="protobufCommand"></param>
    void GetRankFightATTList(ProtobufCommand protobufCommand)
    {
        // The rank resets to 0, then becomes the list count right after the player's own entry is
        // added, which is a 1-based position. If the player's id matches the third element, the
        // rank is 3. It stays 0 when the player's id is absent.
        HeroEraProto.Send_PowerArena_List_ToC msg = (HeroEraProto.Send_PowerArena_List_ToC)protobufCommand.Object;
        RankList_FightATT.Clear();
        NowPlayerRank_FightATT = 0;
        MyFightATT = msg.power;
        for (int i = 0; i < msg.elem.Count; i++)
        {
            RankingListData tempData = new RankingListData(AllRankType.Ranking_FightATT);
            tempData.Ranking_Icon = msg.elem[i].icon_id;
            tempData.SetRankName(msg.elem[i].league_name, msg.elem[i].league_yihui, msg.elem[i].lev, 0);
            tempData.Ranking_Value = msg.elem[i].npower;
            tempData.Ranking_VipLv = msg.elem[i].vip_lev;
            RankList_FightATT.Add(tempData);
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id == msg.elem[i].league_id)
            {
                NowPlayerRank_FightATT = RankList_FightATT.Count;
                MyFightATT = msg.elem[i].npower;
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_FightATT);
    }

    void GetRankLvList(ProtobufCommand protobufCommand)
    {
        // The rank comes straight from msg.rank. Entries whose icon_id is 0 or less are not
        // listed, so list positions can differ from the server's order.
        HeroEraProto.Send_RankLev_List_ToC msg = (HeroEraProto.Send_RankLev_List_ToC)protobufCommand.Object;
        RankList_LV.Clear();
        MyLV = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        NowPlayerRank_LV = msg.rank;
        MyLV = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        for (int i = 0; i < msg.elem.Count; i++)
        {
            RankingListData tempData = new RankingListData(AllRankType.Ranking_LV);
            tempData.Ranking_Icon = msg.elem[i].icon_id;
            tempData.Ranking_VipLv = msg.elem[i].vip_lev;
            tempData.SetRankName(msg.elem[i].league_name, msg.elem[i].league_yihui, msg.elem[i].lev, 0);
            tempData.Ranking_Value = msg.elem[i].lev;
            if (msg.elem[i].icon_id > 0)
            {
                RankList_LV.Add(tempData);
                // The player's own entry is found by name, not by id as in the power list.
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name ==
                    msg.elem[i].league_name)
                {
                    MyLV = msg.elem[i].lev;
                }
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_LV);
    }
    /// <summary>
    /// 天梯榜
    /// </summary>
    /// <param name="protobufCommand"></param>
    void GetRankTianTiList(ProtobufCommand protobufCommand)
    {
        // The rank starts as msg.rank and is overwritten by the 1-based list position when an
        // entry's name equals the player's name. For example, a match at the first element stores
        // 1.
        HeroEraProto.Send_WeekArena_List_ToC msg = (HeroEraProto.Send_WeekArena_List_ToC)protobufCommand.Object;
        RankList_TianTi.Clear();
        NowPlayerRank_TianTi = msg.rank;
        MyTianTiATT = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Power;
        for (int i = 0; i < msg.elem.Count; i++)
        {
            RankingListData tempData = new RankingListData(AllRankType.Ranking_TianTi);
            tempData.Ranking_Icon = msg.elem[i].icon_id;
            tempData.RoleID = msg.elem[i].league_id;
            tempData.Ranking_VipLv = msg.elem[i].vip_lev;
            tempData.SetRankName(msg.elem[i].league_name, msg.elem[i].league_yihui, msg.elem[i].lev, 0);
            tempData.Ranking_Value = msg.elem[i].npower;
            tempData.Ranking_Nlove = msg.elem[i].nlove;
            RankList_TianTi.Add(tempData);
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name ==
                msg.elem[i].league_name)
            {
                NowPlayerRank_TianTi = RankList_TianTi.Count;
                MyTianTiATT = msg.elem[i].npower;
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_TianTi);

        //天梯王座
        string strTempLeagueName = Config.instance.GetTextById(39216);
        if (msg.elem.Count > 0)
        {
            strTempLeagueName = msg.elem[0].league_name;
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateKingName, strTempLeagueName);
    }
    /// <summary>
    /// Fills the previous-season list the same way as GetRankTianTiList but writes the Last fields,
    /// and raises no king-name event.
    /// </summary>
    void ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET(ProtobufCommand protobufCommand)
    {
        HeroEraProto.Send_WeekArena_List_ToC msg = (HeroEraProto.Send_WeekArena_List_ToC)protobufCommand.Object;
        RankList_LastTianTi.Clear();
        PlayerRank_LastTianTi = msg.rank;
        LastMyTianTiATT = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Power;
        for (int i = 0; i < msg.elem.Count; i++)
        {
            RankingListData tempData = new RankingListData(AllRankType.Ranking_LastTianTi);
            tempData.Ranking_Icon = msg.elem[i].icon_id;
            tempData.RoleID = msg.elem[i].league_id;
            tempData.Ranking_VipLv = msg.elem[i].vip_lev;
            tempData.SetRankName(msg.elem[i].league_name, msg.elem[i].league_yihui, msg.elem[i].lev, 0);
            tempData.Ranking_Value = msg.elem[i].npower;
            tempData.Ranking_Nlove = msg.elem[i].nlove;
            RankList_LastTianTi.Add(tempData);
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name ==
                msg.elem[i].league_name)
            {
                PlayerRank_LastTianTi = RankList_LastTianTi.Count;
                LastMyTianTiATT = msg.elem[i].npower;
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_LastTianTi);
    }
    /// <summary>
    /// 演武堂
    /// </summary>
    /// <param name="protobufCommand"></param>
    void GetRankYanWuList(ProtobufCommand protobufCommand)
    {
        // There is no own-entry lookup here. The player's rank and prestige both come straight
        // from the message.
        HeroEraProto.Send_Arena_List_ToC msg = (HeroEraProto.Send_Arena_List_ToC)protobufCommand.Object;
        RankList_YanWu.Clear();
        NowPlayerRank_YanWu = msg.rank;
        MyYanWu = msg.prestige;
        for (int i = 0; i < msg.elem.Count; i++)
        {
            RankingListData tempData = new RankingListData(AllRankType.Ranking_YanWu);
            tempData.Ranking_Icon = msg.elem[i].icon_id;
            tempData.Ranking_VipLv = msg.elem[i].vip_lev;
            tempData.SetRankName(msg.elem[i].league_name, msg.elem[i].league_yihui, msg.elem[i].lev, 0);
            tempData.Ranking_Value = msg.elem[i].prestige;
            RankList_YanWu.Add(tempData);
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_YanWu);
    }

    /// <summary>
    /// On success, both stairs counters come from the reply, with the challenge count stored as 8
    /// minus remain_count. On failure, the retcode is used as the tip text id.
    /// </summary>
    private void ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.BuyArenaCountReturn msg = (HeroEraProto.BuyArenaCountReturn)protobufCommand.Object;
        if (msg.retcode == 0)
        {
            StairsChallengeTimes = STAIRSCHANLLENGETIMES - msg.remain_count;
            StairsBuyTimes = msg.had_buy_count;
            CSystemEventManager.Invoke(ESystemEventType.ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN, null);
        }
        else
        {
            UITipManager.Instance().ShowTip(Config.Instance.GetTipsTextById(msg.retcode), null, null);
        }
    }

    /// <summary>
    /// Overwrites every weekly counter, the reward flags, the reports and the opponent list from
    /// one reply. It also writes nscore into the player's attribute data.
    /// </summary>
    private void ROOTPVP_SC_GETWEEKARENA_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.WeekArenaListReturn msg = (HeroEraProto.WeekArenaListReturn)protobufCommand.Object;
        Time = msg.create_time;
        Rank = msg.nrank;

        StairsChallengeTimes = STAIRSCHANLLENGETIMES - msg.remain_count;
        StairsBuyTimes = msg.buy_count;

        WinTimes = msg.nwin_num;
        FailTimes = msg.nlose_num;
        LastRank = msg.old_score;
        DayRankId = msg.award_flag;
        WeekRankId = msg.weekaward_flag;
        MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsScore = msg.nscore;
        // Each reward row's flag is true only when its id equals the matching award id. For
        // example, an award_flag of 3 marks only the row with id 3, and clears every other row's
        // dailyReward.
        for (int i = 0; i < StairsRewardList.Count; i++)
        {
            RewardEntity tempData = StairsRewardList[i];
            tempData.dailyReward = tempData.id == msg.award_flag;
            tempData.seasonReward = tempData.id == msg.weekaward_flag;
        }
        StairsReportList.Clear();
        for (int i = 0; i < msg.data_1.Count; i++)
        {
            ReportEntity tempData = new ReportEntity(msg.data_1[i]);
            StairsReportList.Add(tempData);
        }
        StairsChallengeList.Clear();
        for (int i = 0; i < msg.data_2.Count; i++)
        {
            HeroEraProto.AraneWeekRankProp rankProp = msg.data_2[i];
            RoleEntity tempData = new RoleEntity(rankProp);
            StairsChallengeList.Add(tempData);
        }

        // Ascending by stairsScore. Opponents with equal scores keep no guaranteed order, because
        // List.Sort is not stable.
        StairsChallengeList.Sort((a, b) => { return a.stairsScore.CompareTo(b.stairsScore); });
        
        CSystemEventManager.Invoke(ESystemEventType.ROOTPVP_SC_GETWEEKARENA_RETURN,null);
        // Sends the TianTi leaderboard request only when the reply gives a positive rank, so a
        // rank of 0 or less sends nothing.
        if(Rank > 0)
        {
            AskServerRankData_TianTi();
        }
    }

    /// <summary>
    /// On retcode 0, clears dailyReward on every row, not only the claimed one, and raises
    /// PVP_StairsRewardGet. Other codes change nothing.
    /// </summary>
    private void ROOTPVP_SC_GETWEEKARENAAWARD_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.GetArenaAwardReturn msg = protobufCommand.Object as HeroEraProto.GetArenaAwardReturn;
        if (msg.retcode == 0)
        {
            for (int i = 0; i < StairsRewardList.Count; i++)
            {
                StairsRewardList[i].dailyReward = false;
            }
            CSystemEventManager.Trigger(ESystemEventType.PVP_StairsRewardGet);
        }
    }

    /// <summary>
    /// Same as the daily claim, but clears seasonReward on every row.
    /// </summary>
    private void ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.GetArenaAwardReturn msg = protobufCommand.Object as HeroEraProto.GetArenaAwardReturn;
        if (msg.retcode == 0)
        {
            for (int i = 0; i < StairsRewardList.Count; i++)
            {
                StairsRewardList[i].seasonReward = false;
            }
            CSystemEventManager.Trigger(ESystemEventType.PVP_StairsRewardGet);
        }
    }

    /// <summary>
    /// For example, a num of 5 stores StairsChallengeTimes 8 - 5 = 3 and then invokes the matching
    /// event with a null argument.
    /// </summary>
    private void ROOTPVP_SC_WEEKARENACHALLENGE_NUM(ProtobufCommand protobufCommand)
    {
        HeroEraProto.UpdateChangeNum msg = (HeroEraProto.UpdateChangeNum)protobufCommand.Object;
        StairsChallengeTimes = STAIRSCHANLLENGETIMES - msg.num;
        CSystemEventManager.Invoke(ESystemEventType.ROOTPVP_SC_WEEKARENACHALLENGE_NUM,null);
    }

    /// <summary>
    /// Only marks the opponent as passed. Win and fail counts are updated when the pushed weekly
    /// report arrives.
    /// </summary>
    private void ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET(ProtobufCommand protobufCommand)
    {
        HeroEraProto.RezultReturn msg = protobufCommand.Object as HeroEraProto.RezultReturn;
        if (msg.retcode == 1)
        {
            int index = StairsChallengeList.FindIndex(x => { return x.id == msg.objectid; });
            if (index >= 0)
            {
                StairsChallengeList[index].stairsIsPass = true;
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.Fight_ReceivePVPResult, msg);
    }

    /// <summary>
    /// Follows the arena challenge flow, but uses the stairs list, the LadderType race and the
    /// JL_Stairs window. A nonzero retcode is ignored without a tip.
    /// </summary>
    private void ROOTPVP_SC_WEEKARENACHALLENGE_RETURN(ProtobufCommand protobufCommand)
    {
        HeroEraProto.ArenaChallengeReturn msg = protobufCommand.Object as HeroEraProto.ArenaChallengeReturn;
        if (msg.retcode == 0)
        {
            HeroEraProto.MatchUnitProp unitProp = msg.unit_data[0];

            int index = StairsChallengeList.FindIndex(x => { return x.id == unitProp.id; });
            if (index >= 0)
            {
                StairsChallengeList[index].equipList.Clear();
                for (int j = 0; j < unitProp.equip_data.Count; j++)
                {
                    StairsChallengeList[index].equipList.Add(new EquipEntity(unitProp.equip_data[j]));
                }
                StairsChallengeList[index].skillList = unitProp.skill_state;
                if (!NoSingleton<BeRaceData>.Instance().IsInFighting)
                {
                    NoSingleton<BeRaceData>.Instance().IsInFighting = true;
                    MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(delegate
                    {
                        GeMain tempGMain = new GeMain();
                        // The delegate captures index and reads StairsChallengeList[index] only
                        // when the scene runs, after any re-sort or rebuild that happened in
                        // between.
                        NoSingleton<BeRaceData>.Instance().InitData(msg.unit_data, RaceType.LadderType,
                            StairsChallengeList[index],tempGMain);
                        JL_FightScene.instance.SetRaceMain(tempGMain);
                        UIManager.Instance().OpenWindInMainScene(WinID.JL_Stairs, null);
                    });

                }
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40158), 3, 0);
            }
        }
    }

    /// <summary>
    /// Counts the pushed report as a win or a loss by its isWin flag, then appends it to the stairs
    /// report list.
    /// </summary>
    private void ROOTPVP_SC_WEEKWAR_REPORT_ADD(ProtobufCommand protobufCommand)
    {
        HeroEraProto.WeekWarReport msg = protobufCommand.Object as HeroEraProto.WeekWarReport;
        ReportEntity tempData = new ReportEntity(msg);
        if (tempData.isWin)
        {
            WinTimes++;
        }
        else
        {
            FailTimes++;
        }
        StairsReportList.Add(tempData);
        CSystemEventManager.Invoke(ESystemEventType.ROOTPVP_SC_WEEKWAR_REPORT_ADD, null);
    }
    #region Msg
    /// <summary>
    /// 演武堂领取奖励
    /// </summary>
    /// <param name="index"></param>
    public void ROOTPVP_CS_ARENA_GET_REWARD(int index)
    {
        // The index is sent unchanged. The reply handler adds one to award_index when it stores
        // ArenaEasyReward.
        HeroEraProto.RquestAwardRezult toS = new HeroEraProto.RquestAwardRezult();
        toS.award_index = index;


        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.RquestAwardRezult>(
            toS,
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_ARENA_GET_REWARD);
    }

    /// <summary>
    /// Builds the same ArenaChallengeRequest as ROOTPVP_CS_ARENACHALLENGE_REQ and differs only in
    /// the command code it sends.
    /// </summary>
    public void ROOTPVP_CS_ARENACHALLENGE_ENEMY_REQ(int id)
    {
        HeroEraProto.ArenaChallengeRequest request = new HeroEraProto.ArenaChallengeRequest();
        request.league_id = id;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ArenaChallengeRequest>(
            request,
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_ARENACHALLENGE_ENEMY_REQ);
    }

    public void ROOTPVP_CS_ARENACHALLENGE_REQ(int league_id)
    {
        HeroEraProto.ArenaChallengeRequest request = new HeroEraProto.ArenaChallengeRequest();
        request.league_id = league_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ArenaChallengeRequest>(
            request,
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_ARENACHALLENGE_REQ);
    }

    /// <summary>
    /// Sends no body. The fourth argument names the arena list reply code, the reply that
    /// ROOTPVP_SC_ARENACHALLENGELIST_RETURN handles.
    /// </summary>
    public void ROOTPVP_CS_ARENACHALLENGE_REQ_DIAMOND()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage(
            (ushort) cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort) cmd.CmdMainType.ROOTPVP_CS_ARENACHALLENGE_REQ_DIAMOND, null,
            cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGELIST_RETURN);
    }

    /// <summary>
    /// The caller's result travels in the retcode field, with objectid naming the opponent.
    /// </summary>
    public void ROOTPVP_CS_ARENACHALLENGE_RESULT(int result, int objectid)
    {
        HeroEraProto.SendChangeResult msg = new HeroEraProto.SendChangeResult();
        msg.retcode = result;
        msg.objectid = objectid;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SendChangeResult>(
            msg,
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_ARENACHALLENGE_RESULT);
    }

    public void ROOTPVP_CS_ARENACHALLENGELIST_REQ()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_ARENACHALLENGELIST_REQ);
    }

    /// <summary>
    /// Sends an empty BuyArenaCountRequest through SendMessageWithCD with a 0f cooldown argument.
    /// </summary>
    public void ROOTPVP_CS_BUYARENACOUNT_REQ()
    {
        HeroEraProto.BuyArenaCountRequest request = new HeroEraProto.BuyArenaCountRequest();
        MonoSingleton<NetworkManager>.Instance().
            SendMessageWithCD(request, cmd.CmdRootType.CMD_ROOT_PVP,
            cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, 0f);
    }

    public void ROOTPVP_CS_GETARENAAWARD_REQ(HeroEraProto.YesterdayType type)
    {
        HeroEraProto.GetArenaAwardRequest request = new HeroEraProto.GetArenaAwardRequest();
        request.type = type;
        MonoSingleton<NetworkManager>.Instance().
            SendMessage(request, (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
           (ushort)cmd.CmdMainType.ROOTPVP_CS_GETARENAAWARD_REQ);
    }

    /// <summary>
    /// Each AskServerRankData method sends the int 0 as its body, with only the command code
    /// changing.
    /// </summary>
    public void AskServerRankData_FightATT()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0,
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.ROOTRANK_CS_HEROPOWERRANK_REQ);
    }
    public void AskServerRankData_LV()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0,
          (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.ROOTRANK_CS_LEAGUEARENA_REQ);
    }
    /// <summary>
    /// Also called by the weekly arena reply whenever Rank is above zero.
    /// </summary>
    public void AskServerRankData_TianTi()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0,
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.ROOTRANK_CS_LEAGUEWEEKARENA_REQ);
    }
    public void ROOTRANK_CS_LEAGUEWEEKARENA_OLDREQ()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0,
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.ROOTRANK_CS_LEAGUEWEEKARENA_OLDREQ);
    }
    public void AskServerRankData_YanWu()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0,
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.ROOTRANK_CS_ROOTRANK_WEAPONRANK_REQ);
    }

    /// <summary>
    /// 请求天梯数据
    /// </summary>
    public void ROOTRANK_CS_LEAGUEWEEKRANK_REQ()
    {
        // Sends no body. The rank from the reply lands in NowPlayeTianTiRank.
        MonoSingleton<NetworkManager>.instance.SendMessage(
            (ushort)cmd.CmdRootType.CMD_ROOT_RANK,
            (ushort)cmd.CmdMainType.ROOTRANK_CS_LEAGUEWEEKRANK_REQ);
    }
    /// <summary>
    /// Sends no body, and names the weekly arena reply code as the fourth argument, the same
    /// pattern the arena diamond refresh uses.
    /// </summary>
    public void ROOTPVP_CS_ARENAWEEKCHALLENGE_REQ_DIAMOND()
    {
        MonoSingleton<NetworkManager>.instance.SendMessage(
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_ARENAWEEKCHALLENGE_REQ_DIAMOND, null,
            cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENA_RETURN);
    }

    /// <summary>
    /// Sends the same empty request type as the arena buy, with a 0f cooldown argument.
    /// </summary>
    public void ROOTPVP_CS_BUYWEEKARENACOUNT_REQ()
    {
        HeroEraProto.BuyArenaCountRequest request = new HeroEraProto.BuyArenaCountRequest();
        MonoSingleton<NetworkManager>.Instance().
            SendMessageWithCD(request, cmd.CmdRootType.CMD_ROOT_PVP,
            cmd.CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE, 0f);
    }

    public void ROOTPVP_CS_GETWEEKARENA_REQ()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage(
                (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
                (ushort)cmd.CmdMainType.ROOTPVP_CS_GETWEEKARENA_REQ);
    }

    /// <summary>
    /// Daily and season claims build the same request from the given type and differ only in
    /// command code. Their replies clear dailyReward or seasonReward respectively.
    /// </summary>
    public void ROOTPVP_CS_GETWEEKARENAAWARD_REQ(HeroEraProto.YesterdayType type)
    {
        HeroEraProto.GetArenaAwardRequest request = new HeroEraProto.GetArenaAwardRequest();
        request.type = type;
        MonoSingleton<NetworkManager>.Instance().
            SendMessage(request, (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_GETWEEKARENAAWARD_REQ);
    }

    public void ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ(HeroEraProto.YesterdayType type)
    {
        HeroEraProto.GetArenaAwardRequest request = new HeroEraProto.GetArenaAwardRequest();
        request.type = type;
        MonoSingleton<NetworkManager>.Instance().
            SendMessage(request, (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ);
    }

    public void ROOTPVP_CS_WEEKARENACHALLENGE_REQ(int id)
    {
        HeroEraProto.ArenaChallengeRequest request = new HeroEraProto.ArenaChallengeRequest();
        request.league_id = id;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ArenaChallengeRequest>(
            request,
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort) cmd.CmdMainType.ROOTPVP_CS_WEEKARENACHALLENGE_REQ);
    }

    /// <summary>
    /// Mirrors ROOTPVP_CS_ARENACHALLENGE_RESULT, with the weekly result command code.
    /// </summary>
    public void ROOTPVP_CS_WEEKARENACHALLENGE_RESULT(int retcode, int objectid)
    {
        HeroEraProto.SendChangeResult msg = new HeroEraProto.SendChangeResult();
        msg.retcode = retcode;
        msg.objectid = objectid;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SendChangeResult>(msg,
            (ushort)cmd.CmdRootType.CMD_ROOT_PVP,
            (ushort)cmd.CmdMainType.ROOTPVP_CS_WEEKARENACHALLENGE_RESULT);
    }
    #endregion
}
