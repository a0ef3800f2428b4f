/*
 * Every request is sent under ROOT. Every reply handler registered in Init writes into this
 * singleton's fields before raising an event, and the windows read those fields afterwards, so
 * nothing shown changes between a request and its reply. City data, stronghold lists and rank
 * lists are created on demand and kept across calls. The exceptions are that leaving the war map
 * drops the strongholds and each score rank message rebuilds all ranks. Officer data is derived
 * from LeagueDataManage's member list, and it is rebuilt whenever the alliance's details or an
 * appointment reply arrive.
 */
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;

/// <summary>
/// Alliance war (union battle) data: the five cities and their strongholds, the player's uses,
/// war officers, score ranks, battle reports and rank rewards. Requests go to the faction root;
/// each reply updates the data and raises the event its windows listen to.
/// </summary>
public class LeagueFightDatamanage : MonoSingleton<LeagueFightDatamanage>
{
    /// <summary>
    /// Holds use counts and bought counts, begin and end times, and held cities. It is filled by
    /// SetNumLimit, the battle info reply and the city change reply.
    /// </summary>
    public MyLeagueFightData MyFightData = new MyLeagueFightData();
    /// <summary>
    /// Replaced, not edited, by each GetOfficiaData call, so a reference kept across that call goes
    /// stale.
    /// </summary>
    public LeagueOfficiaData MyOfficiaData = new LeagueOfficiaData();
    /// <summary>
    /// Always has four entries after GetOfficiaData; index type - 1 holds office types 1 to 4.
    /// </summary>
    public List<LeagueOfficiaData> AppointmentDataList = new List<LeagueOfficiaData>();
    /// <summary>
    /// Filled by GetCityData. Entries are only ever added here, never removed.
    /// </summary>
    public Dictionary<LeagueFightCity, CityInfo> LeagueCityDataDic = new Dictionary<LeagueFightCity, CityInfo>();
    /// <summary>
    /// Cleared when the war map is left, then refilled page by page by the stronghold replies.
    /// </summary>
    public Dictionary<LeagueFightCity, List<LeagueFightData>> LeagueStrongholdDic = new Dictionary<LeagueFightCity, List<LeagueFightData>>();
    /// <summary>
    /// Cleared and rebuilt on every score rank message.
    /// </summary>
    public Dictionary<RankType, List<LeagueRankInfo>> LeagueRankDataDic = new Dictionary<RankType, List<LeagueRankInfo>>();
    /// <summary>
    /// Kept across rank messages: if a new list has no entry for this alliance, the old values
    /// remain.
    /// </summary>
    public LeagueRankInfo LeagueRankData_All = new LeagueRankInfo(RankType.LeagueRank);      //本联盟的排行
    public LeagueRankInfo LeagueRankData_My = new LeagueRankInfo(RankType.MyLeagueRank);     //我的排行
    /// <summary>
    /// One list per report type, replaced whole by each record reply.
    /// </summary>
    public Dictionary<ReportType, List<LeagueReportData>> LeagueReportDataDic = new Dictionary<ReportType, List<LeagueReportData>>();
    /// <summary>
    /// Only the newest pushed report; each push overwrites it.
    /// </summary>
    public LeagueReportData MyReportData = new LeagueReportData();

    public int IsGetMyReward;           //个人奖励，0未领取，1已领取
    public int IsGetLeagueReward;       //联盟奖励，0未领取，1已领取
    public int IsOpenLeagueFight;       //0未开启，1进行中，2已结束
    public int OpenLeagueFightTime;     //距开战的秒数
    public int TimeId;                  //开战倒计时ID
    public int EndTimeId;               //结算倒计时ID
    public int NowSelectCityID;
    /// <summary>
    /// True from the battle info reply until a successful leave-map reply.
    /// </summary>
    public bool isInfoBack;

    private const ushort ROOT = (ushort)cmd.CmdRootType.CMD_ROOT_FACTION;

    /// <summary>
    /// Rewards can be claimed once the war is not running and the player holds a rank.
    /// </summary>
    public bool IsGetReward
    {
        // For example, a state of 2 with rank 3 gives true, as does a state of 0 with a rank from
        // earlier data; a state of 1 gives false whatever the rank.
        get { return IsOpenLeagueFight != 1 && LeagueRankData_My.RankLv > 0; }
    }

    protected override void Init()
    {
        base.Init();
        // Each reply code is tied to its handler once here; replies arriving before Init are not
        // seen by this class.
        NetworkManager net = MonoSingleton<NetworkManager>.Instance();
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_BEFORE_WAR_APPOINT, ROOTSYSTEM_SC_BEFORE_WAR_APPOINT);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQUEST_BATTLE_INFO, ROOTSYSTEM_SC_REQUEST_BATTLE_INFO);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_BATTLECITY_INFO, ROOTSYSTEM_SC_REQ_BATTLECITY_INFO);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_GRAB_EMPTYCITY, ROOTSYSTEM_SC_GRAB_EMPTYCITY);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_LEAVE_CITY, ROOTSYSTEM_SC_LEAVE_CITY);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_GRAB_OTHERCITY, ROOTSYSTEM_SC_GRAB_OTHERCITY);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_DRIVE_OTHERCITY, ROOTSYSTEM_SC_DRIVE_OTHERCITY);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_CITY_INFO, ROOTSYSTEM_SC_UPDATE_CITY_INFO);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_UNITCITY_INFO, ROOTSYSTEM_SC_UPDATE_UNITCITY_INFO);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_ENTER_FACTION_MAP, ROOTSYSTEM_SC_ENTER_FACTION_MAP);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_LEAVE_FACTION_MAP, ROOTSYSTEM_SC_LEAVE_FACTION_MAP);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_NUM_LIMIT, ROOTSYSTEM_SC_UPDATE_NUM_LIMIT);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_SUPPORT_FACTION_ELEM, ROOTSYSTEM_SC_SUPPORT_FACTION_ELEM);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FIRE_OTHERFACTION_ELEM, ROOTSYSTEM_SC_FIRE_OTHERFACTION_ELEM);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_BATTLE_RECORD, ROOTSYSTEM_SC_REQ_BATTLE_RECORD);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_NEW_BATTLE_RECORD, ROOTSYSTEM_SC_UPDATE_NEW_BATTLE_RECORD);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_RET_BATTLE_SCORERANK, ROOTSYSTEM_SC_RET_BATTLE_SCORERANK);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_BATTLE_SCORERANK, ROOTSYSTEM_SC_UPDATE_BATTLE_SCORERANK);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_CITY_CHANGE, ROOTSYSTEM_SC_UPDATE_CITY_CHANGE);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_RET_BUY_LIMITNUM, ROOTSYSTEM_SC_RET_BUY_LIMITNUM);
        net.RegistMessageEventHandle(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_RET_GET_RANKAWARD, ROOTSYSTEM_SC_RET_GET_RANKAWARD);
        // The offices follow the member list each time the alliance's details come in.
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateFactionInfo, UpdateFactionInfo);
    }

    private void UpdateFactionInfo(object obj)
    {
        GetOfficiaData();
    }

    #region 数据
    /// <summary>
    /// The city's data, made on first use with the city's name.
    /// </summary>
    public CityInfo GetCityData(LeagueFightCity city)
    {
        // The same CityInfo object is returned on every later call, so updates made through it are
        // what the windows see.
        CityInfo info;
        if (!LeagueCityDataDic.TryGetValue(city, out info))
        {
            info = new CityInfo();
            info.CityType = city;
            // For example, city type 3 reads text 49003.
            info.CityName = Config.instance.GetTextById(CITY_NAME_TEXT + (int)city);
            // Starts in the same cleared state that SetCityInfo uses for a city with no occupant.
            info.Clear();
            LeagueCityDataDic.Add(city, info);
        }
        return info;
    }
    private const int CITY_NAME_TEXT = 49000;   //城池名称文本ID = 49000 + 城池类型

    /// <summary>
    /// The strongholds of a city loaded so far, in position order.
    /// </summary>
    public List<LeagueFightData> GetStrongholdData(LeagueFightCity city)
    {
        List<LeagueFightData> list;
        // Creates and stores an empty list on first use, so the caller gets the same list
        // SetStronghold fills. That reference stays live until the map is left and the dictionary
        // is cleared.
        if (!LeagueStrongholdDic.TryGetValue(city, out list))
        {
            list = new List<LeagueFightData>();
            LeagueStrongholdDic.Add(city, list);
        }
        return list;
    }

    public bool IsMyLeagueMember(int LeagueID)
    {
        // An id of 0 or less never matches. Without this check, a player in no alliance would
        // match every entry whose id is 0.
        return LeagueID > 0 && LeagueID == MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueID;
    }

    /// <summary>
    /// Rebuilds the war offices from the member list: one slot for each office 1 to 4, the
    /// member holding it, and the player's own office.
    /// </summary>
    public void GetOfficiaData()
    {
        // Rebuilt from nothing on each call, so an officer dropped from the member list also drops
        // out here.
        AppointmentDataList.Clear();
        for (int type = 1; type <= 4; type++)
        {
            LeagueOfficiaData office = new LeagueOfficiaData(type);
            // For example, office type 2 reads text 5185.
            office.OfficiaName = Config.instance.GetTextById(OFFICE_NAME_TEXT + type);
            AppointmentDataList.Add(office);
        }
        // Reset first so that a player not found in the member list ends with an empty office.
        MyOfficiaData = new LeagueOfficiaData();
        List<RoleMemberInfo> members = MonoSingleton<LeagueDataManage>.instance.LeagueMemberList;
        for (int i = 0; i < members.Count; i++)
        {
            int type = members[i].LeagueFightOfficiaType;
            // Types outside 1 to 4, such as 0, fill no slot. If two members carry the same type,
            // the one later in the member list wins the slot.
            if (type >= 1 && type <= 4)
            {
                AppointmentDataList[type - 1].RoleID = members[i].RoleID;
                AppointmentDataList[type - 1].RoleName = members[i].RoleName;
            }
            if (members[i].RoleID == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
            {
                // The player's own entry is built even for type 0, so MyOfficiaData holds their id
                // and name once they are found; the office name is set only for types 1 to 4.
                MyOfficiaData = new LeagueOfficiaData(type);
                MyOfficiaData.RoleID = members[i].RoleID;
                MyOfficiaData.RoleName = members[i].RoleName;
                if (type >= 1 && type <= 4)
                    MyOfficiaData.OfficiaName = AppointmentDataList[type - 1].OfficiaName;
            }
        }
        // Raised after every rebuild, including one where nothing changed.
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateOfficiaData, null);
    }
    private const int OFFICE_NAME_TEXT = 5183;  //官职名称文本ID = 5183 + 官职类型

    /// <summary>
    /// The reward brackets of a type: 1 the alliance's, 2 the player's.
    /// </summary>
    public List<LeagueRewardData> GetALLGiftReward(int Type)
    {
        List<LeagueRewardData> list = new List<LeagueRewardData>();
        // Scans the whole UnionBattleReward table on each call. Brackets come back in the order
        // the dictionary yields its values, not sorted by rank.
        Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.UnionBattleReward);
        foreach (Property item in table.Values)
        {
            if (item.GetProperty<int>(PID.Type) == Type)
                list.Add(new LeagueRewardData(item));
        }
        return list;
    }

    /// <summary>
    /// The rewards of the bracket holding rank Lv; empty when no bracket holds it.
    /// </summary>
    public List<int[]> GetGiftReward(int Type, int Lv)
    {
        // Takes the first bracket where Rewardleft <= Lv <= RewardRight. For example, with
        // brackets 1-3 and 4-10, rank 5 gets the second. A rank of 0 matches nothing unless a
        // bracket starts at 0.
        List<LeagueRewardData> list = GetALLGiftReward(Type);
        for (int i = 0; i < list.Count; i++)
        {
            if (Lv >= list[i].Rewardleft && Lv <= list[i].RewardRight)
                return list[i].RewardsData;
        }
        // A new empty list each time, never null, so callers can iterate the result directly.
        return new List<int[]>();
    }
    #endregion

    #region 请求
    public void ROOTSYSTEM_CS_BEFORE_WAR_APPOINT(int Type, int RoleID, int OfficiaType)
    {
        ReqAppointOffice data = new ReqAppointOffice();
        // The reply handler reads ntype 1 as appoint and 2 as dismiss.
        data.ntype = Type;
        data.role_id = RoleID;
        data.office = OfficiaType;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_BEFORE_WAR_APPOINT, null);
    }

    public void ROOTSYSTEM_CS_REQUEST_BATTLE_INFO()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage(new ReqFactionBattleInfo(), ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO, null);
    }

    /// <summary>
    /// Each reply merges its units into the city's stronghold list instead of replacing it, so
    /// units from earlier pages stay.
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_BATTLECITY_INFO(int CityType, int PageIndex, int ShowCount)
    {
        ReqFactionCityUnitInfo data = new ReqFactionCityUnitInfo();
        data.city_type = CityType;
        data.page_index = PageIndex;
        data.show_count = ShowCount;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQ_BATTLECITY_INFO, null);
    }

    public void ROOTSYSTEM_CS_GRAB_EMPTYCITY(int CityType, int Index)
    {
        // Like the other city actions, this only sends. Success shows up through later update
        // pushes, and failure through the ret_code popup.
        ReqGrabEmptyCity data = new ReqGrabEmptyCity();
        data.city_type = CityType;
        data.nindex = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_GRAB_EMPTYCITY, null);
    }

    public void ROOTSYSTEM_CS_LEAVE_CITY(int CityType, int Index)
    {
        ReqLeaveCity data = new ReqLeaveCity();
        data.city_type = CityType;
        data.nindex = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_LEAVE_CITY, null);
    }

    public void ROOTSYSTEM_CS_GRAB_OTHERCITY(int CityType, int Index)
    {
        ReqGrabOtherCity data = new ReqGrabOtherCity();
        data.city_type = CityType;
        data.nindex = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_GRAB_OTHERCITY, null);
    }

    public void ROOTSYSTEM_CS_DRIVE_OTHERCITY(int CityType, int Index)
    {
        ReqDriveOtherCity data = new ReqDriveOtherCity();
        data.city_type = CityType;
        data.nindex = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_DRIVE_OTHERCITY, null);
    }

    public void ROOTSYSTEM_CS_SUPPORT_FACTION_ELEM(int CityType, int Index)
    {
        SupportFactionElem data = new SupportFactionElem();
        // The city type is sent in the ntype field here, not in city_type.
        data.ntype = CityType;
        data.nindex = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_SUPPORT_FACTION_ELEM, null);
    }

    public void ROOTSYSTEM_CS_FIRE_OTHERFACTION_ELEM(int CityType, int Index)
    {
        FireOtherFactionElem data = new FireOtherFactionElem();
        data.ntype = CityType;
        data.nindex = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_FIRE_OTHERFACTION_ELEM, null);
    }

    public void ROOTSYSTEM_CS_ENTER_FACTION_MAP()
    {
        // Sends no body; the reply decides IsOpenLeagueFight and OpenLeagueFightTime.
        MonoSingleton<NetworkManager>.Instance().SendMessage(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_ENTER_FACTION_MAP, null);
    }

    public void ROOTSYSTEM_CS_LEAVE_FACTION_MAP()
    {
        // Local strongholds are dropped only if the reply carries ret_code 0.
        MonoSingleton<NetworkManager>.Instance().SendMessage(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_LEAVE_FACTION_MAP, null);
    }

    /// <summary>
    /// Type 1 asks for all reports, 2 for the alliance's own.
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_BATTLE_RECORD(int Type, int Page, int Count)
    {
        // Each reply replaces the whole list for its type, so asking for page 2 does not keep page
        // 1 locally.
        ReqBattleRecord data = new ReqBattleRecord();
        data.ntype = Type;
        data.npage = Page;
        data.ncount = Count;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQ_BATTLE_RECORD, null);
    }

    public void ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK()
    {
        // The reply rebuilds every rank list, not just one type.
        MonoSingleton<NetworkManager>.Instance().SendMessage(ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK, null);
    }

    /// <summary>
    /// Type 1 buys attack uses, 2 command, 3 support, 4 siege.
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_BUY_LIMITNUM(int Type)
    {
        // The counts change only when an UPDATE_NUM_LIMIT message arrives; the buy reply itself
        // only reports errors.
        BuyLimitNum data = new BuyLimitNum();
        data.ntype = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQ_BUY_LIMITNUM, null);
    }

    /// <summary>
    /// Type 1 claims the personal rank reward, 2 the alliance's.
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_GET_RANKAWARD(int Type)
    {
        // The claimed flags are set only by a successful reply, never here.
        ReqGetAward data = new ReqGetAward();
        data.ntype = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, ROOT, (ushort)cmd.CmdMainType.ROOTSYSTEM_CS_REQ_GET_RANKAWARD, null);
    }
    #endregion

    #region 返回
    private void ROOTSYSTEM_SC_BEFORE_WAR_APPOINT(ProtobufCommand comm)
    {
        RetAppointOffice data = (RetAppointOffice)comm.Object;
        // Any non-zero code is shown as the popup text with that id, and nothing changes locally.
        if (data.ret_code != 0)
        {
            UITipManager.Instance().ShowPopupsById(data.ret_code);
            return;
        }
        RoleMemberInfo member;
        // A role id missing from the member dictionary still leads to a rebuild, which then shows
        // the offices unchanged.
        if (MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary.TryGetValue(data.role_id, out member))
        {
            // 1 appoints, 2 dismisses.
            member.LeagueFightOfficiaType = data.ntype == 1 ? data.office : 0;
        }
        // Rebuilds from the edited member and raises JL_UpdateOfficiaData.
        GetOfficiaData();
    }

    private void ROOTSYSTEM_SC_REQUEST_BATTLE_INFO(ProtobufCommand comm)
    {
        RetFactionBattleInfo data = (RetFactionBattleInfo)comm.Object;
        isInfoBack = true;
        // Counts are stored before the cities, so both events below see the counts and cities of
        // the same reply.
        SetNumLimit(data.occupant_num, data.drive_num, data.support_num, data.fire_num,
            data.buy_occupant_num, data.buy_drive_num, data.buy_support_num, data.buy_fire_num, data.have_num);
        MyFightData.FightBeginTime = data.start_time;
        MyFightData.FightEndTime = data.end_time;
        // Only the cities in the reply are touched; a city it leaves out keeps its earlier data.
        for (int i = 0; i < data.city_info.Count; i++)
        {
            SetCityInfo(data.city_info[i]);
        }
        // HaveCityNum comes from have_num through SetNumLimit here, not from the count of mycity.
        MyFightData.HaveCityList.Clear();
        MyFightData.HaveCityList.AddRange(data.mycity);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueFightMain, null);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueFightSkill, null);
    }

    private void ROOTSYSTEM_SC_REQ_BATTLECITY_INFO(ProtobufCommand comm)
    {
        RetFactionCityUnitInfo data = (RetFactionCityUnitInfo)comm.Object;
        // Units are merged by stronghold index and none are removed, so a stronghold the server
        // stops sending keeps its last data until the map is left.
        for (int i = 0; i < data.unit_info.Count; i++)
        {
            SetStronghold(data.unit_info[i], data.city_type);
        }
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueStronghold, null);
    }

    private void ROOTSYSTEM_SC_GRAB_EMPTYCITY(ProtobufCommand comm)
    {
        RetGrabEmptyCity data = (RetGrabEmptyCity)comm.Object;
        // Success changes nothing here; its effects arrive through the city and stronghold update
        // pushes.
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_LEAVE_CITY(ProtobufCommand comm)
    {
        RetLeaveCity data = (RetLeaveCity)comm.Object;
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_GRAB_OTHERCITY(ProtobufCommand comm)
    {
        RetGrabOtherCity data = (RetGrabOtherCity)comm.Object;
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_DRIVE_OTHERCITY(ProtobufCommand comm)
    {
        RetDriveOtherCity data = (RetDriveOtherCity)comm.Object;
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_UPDATE_CITY_INFO(ProtobufCommand comm)
    {
        // A push for a single city, merged by the same rule as the cities in the battle info
        // reply.
        SetCityInfo((FactionCityInfo)comm.Object);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueFightMain, null);
    }

    private void ROOTSYSTEM_SC_UPDATE_UNITCITY_INFO(ProtobufCommand comm)
    {
        FactionCityUnitInfo data = (FactionCityUnitInfo)comm.Object;
        // A single stronghold push, merged at its index like the page replies.
        SetStronghold(data, data.city_type);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueStronghold, null);
    }

    /// <summary>
    /// Entered: the war runs and the battle window opens. Refused: the war has not begun, n_time
    /// holds the seconds until it does and the preparation window opens.
    /// </summary>
    private void ROOTSYSTEM_SC_ENTER_FACTION_MAP(ProtobufCommand comm)
    {
        enterMapRet data = (enterMapRet)comm.Object;
        if (data.ret_code == 0)
        {
            IsOpenLeagueFight = 1;
            // Zeroed so that no countdown is shown while the war runs.
            OpenLeagueFightTime = 0;
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_AskEntLeagueFight, true);
        }
        else
        {
            IsOpenLeagueFight = 0;
            // For example, 3600 means the war begins in an hour.
            OpenLeagueFightTime = data.n_time;
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_AskEntLeagueFight, false);
        }
    }

    private void ROOTSYSTEM_SC_LEAVE_FACTION_MAP(ProtobufCommand comm)
    {
        leaveMapRet data = (leaveMapRet)comm.Object;
        // On failure nothing is cleared and no event is raised.
        if (data.ret_code == 0)
        {
            // Drops every stronghold list. Lists handed out earlier by GetStrongholdData are no
            // longer the ones the dictionary returns.
            LeagueStrongholdDic.Clear();
            isInfoBack = false;
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_AskOutLeagueFight, null);
        }
    }

    private void ROOTSYSTEM_SC_UPDATE_NUM_LIMIT(ProtobufCommand comm)
    {
        UpdateMyNumLimitInfo data = (UpdateMyNumLimitInfo)comm.Object;
        // The same nine values as in the battle info reply, but only the skill event follows.
        SetNumLimit(data.occupant_num, data.drive_num, data.support_num, data.fire_num,
            data.buy_occupant_num, data.buy_drive_num, data.buy_support_num, data.buy_fire_num, data.have_num);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueFightSkill, null);
    }

    private void ROOTSYSTEM_SC_SUPPORT_FACTION_ELEM(ProtobufCommand comm)
    {
        SupportFactionElemRet data = (SupportFactionElemRet)comm.Object;
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_FIRE_OTHERFACTION_ELEM(ProtobufCommand comm)
    {
        FireOtherFactionElemRet data = (FireOtherFactionElemRet)comm.Object;
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_REQ_BATTLE_RECORD(ProtobufCommand comm)
    {
        RetBattleRecord data = (RetBattleRecord)comm.Object;
        // The ntype in the reply, not the one requested, chooses which slot is replaced.
        ReportType type = (ReportType)data.ntype;
        List<LeagueReportData> list = new List<LeagueReportData>();
        for (int i = 0; i < data.record_list.Count; i++)
        {
            list.Add(MakeReport(data.record_list[i]));
        }
        LeagueReportDataDic[type] = list;
        // The event carries the report type as an int so listeners can tell the two lists apart.
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueReportData, (int)type);
    }

    private void ROOTSYSTEM_SC_UPDATE_NEW_BATTLE_RECORD(ProtobufCommand comm)
    {
        // Overwrites the previous push. Only the latest report is kept, and it is not added to
        // LeagueReportDataDic.
        MyReportData = MakeReport((BattleRecordMsg)comm.Object);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateMyLeagueReportData, null);
    }

    private void ROOTSYSTEM_SC_RET_BATTLE_SCORERANK(ProtobufCommand comm)
    {
        // A full rank reply and an update push are handled alike: both replace every rank list.
        SetScoreRank(((BattleScoreRankMsg)comm.Object).unit);
    }

    private void ROOTSYSTEM_SC_UPDATE_BATTLE_SCORERANK(ProtobufCommand comm)
    {
        SetScoreRank(((UpdateBattleScoreRankMsg)comm.Object).unit);
    }

    private void ROOTSYSTEM_SC_UPDATE_CITY_CHANGE(ProtobufCommand comm)
    {
        UpdateMyCityMsg data = (UpdateMyCityMsg)comm.Object;
        // The list is replaced by the pushed one and HaveCityNum follows its count; for example,
        // three ids give 3.
        MyFightData.HaveCityList.Clear();
        MyFightData.HaveCityList.AddRange(data.mycity);
        MyFightData.HaveCityNum = data.mycity.Count;
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateHaveCityData, null);
    }

    private void ROOTSYSTEM_SC_RET_BUY_LIMITNUM(ProtobufCommand comm)
    {
        BuyLimitNumRet data = (BuyLimitNumRet)comm.Object;
        if (data.ret_code != 0)
            UITipManager.Instance().ShowPopupsById(data.ret_code);
    }

    private void ROOTSYSTEM_SC_RET_GET_RANKAWARD(ProtobufCommand comm)
    {
        ReqGetAwardRet data = (ReqGetAwardRet)comm.Object;
        if (data.ret_code != 0)
        {
            UITipManager.Instance().ShowPopupsById(data.ret_code);
            return;
        }
        // Other ntype values change no flag but still raise both events.
        if (data.ntype == 1)
            IsGetMyReward = 1;
        else if (data.ntype == 2)
            IsGetLeagueReward = 1;
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateGetGiftData, null);
        CSystemEventManager.Trigger(ESystemEventType.UpdateUnionBattlePrompt);
    }
    #endregion

    #region 处理
    private void SetNumLimit(int occupant, int drive, int support, int fire, int buyOccupant, int buyDrive, int buySupport, int buyFire, int have)
    {
        // Stores the nine values exactly as given, with no check or sum. Both callers must pass
        // them in the parameter order.
        MyFightData.OccupantNum = occupant;
        MyFightData.DriveNum = drive;
        MyFightData.SupportNum = support;
        MyFightData.FiretNum = fire;
        MyFightData.BuyOccupantNum = buyOccupant;
        MyFightData.BuyDriveNum = buyDrive;
        MyFightData.BuySupportNum = buySupport;
        MyFightData.BuyFiretNum = buyFire;
        MyFightData.HaveCityNum = have;
    }

    private void SetCityInfo(FactionCityInfo data)
    {
        CityInfo info = GetCityData((LeagueFightCity)data.ntype);
        // An occupant id of 0 means no holder, so the city is reset with Clear instead of keeping
        // the previous holder's id and name.
        if (data.occupant_id == 0)
        {
            info.Clear();
        }
        else
        {
            info.CityOccupantID = data.occupant_id;
            info.CityOccupantName = data.occupant_name;
        }
        // Count and time are written in both branches, so after Clear they hold the reply's
        // values.
        info.CityOccupyNum = data.occupant_num;
        info.CityOccupantTime = data.occupant_time;
    }

    /// <summary>
    /// Puts a stronghold at its 1-based position in its city's list, replacing what was there.
    /// </summary>
    private void SetStronghold(FactionCityUnitInfo unit, int cityType)
    {
        List<LeagueFightData> list = GetStrongholdData((LeagueFightCity)cityType);
        // Found by nindex, not by list position, so pages can arrive in any order.
        LeagueFightData data = list.Find((x) => { return x.StrongholdID == unit.nindex; });
        if (data == null)
        {
            data = new LeagueFightData { StrongholdID = unit.nindex };
            list.Add(data);
            // Sorts only when a new stronghold is added, which keeps the list ordered by id. For
            // example, pages with 4, 5 and then 1, 2 leave 1, 2, 4, 5.
            list.Sort((a, b) => { return a.StrongholdID.CompareTo(b.StrongholdID); });
        }
        data.CityType = (LeagueFightCity)cityType;
        data.StrongholdID = unit.nindex;
        data.StrongholdState = unit.bfighting;
        data.OccupyLeagueID = unit.faction_id;
        data.OccupyLeagueName = unit.faction_name;
        data.OccupyRoleID = unit.occupant_id;
        data.OccupyRoleIconID = unit.occupant_icon_id;
        data.OccupyRoleName = unit.occupant_name;
        data.OccupyRoleHP = unit.occupant_hp;
        data.OccupyRoleFightAtt = unit.occupant_power;
        data.StrongholSkill_HelpNum = unit.occupant_support;
        data.StrongholSkill_FireNum = unit.occupant_fire;
        data.StrongholProtectTime = unit.n_time;
    }

    /// <summary>
    /// A report's text is its Language row (record_id) filled with the string or number of each
    /// parameter in order.
    /// </summary>
    private LeagueReportData MakeReport(BattleRecordMsg msg)
    {
        // args[i] fills {i} in the text. For example, params ["A"] and [nvalue 3] turn "{0} ...
        // {1}" into "A ... 3".
        object[] args = new object[msg.param_list.Count];
        for (int i = 0; i < msg.param_list.Count; i++)
        {
            BattlePrarmUnit param = msg.param_list[i];
            // An empty svalue falls back to nvalue, so a parameter that should show an empty
            // string shows its number instead.
            args[i] = string.IsNullOrEmpty(param.svalue) ? (object)param.nvalue : param.svalue;
        }
        // string.Format throws FormatException when the text names a placeholder beyond the args
        // given, for example {2} with only two params.
        return new LeagueReportData(msg.record_index, string.Format(Config.instance.GetTextById(msg.record_id), args));
    }

    /// <summary>
    /// Type 1 units rank the alliances, type 2 the players of this alliance; each list is kept in
    /// rank order. The entry whose id is this alliance's (or this player's) fills
    /// LeagueRankData_All (or LeagueRankData_My).
    /// </summary>
    private void SetScoreRank(List<BattleScoreRankUnit> units)
    {
        // Every list is dropped first, so a type absent from this message ends up with no entry at
        // all rather than its old list.
        LeagueRankDataDic.Clear();
        for (int i = 0; i < units.Count; i++)
        {
            BattleScoreRankUnit unit = units[i];
            RankType type = (RankType)unit.ntype;
            LeagueRankInfo info = new LeagueRankInfo(type);
            info.RankName = unit.sname;
            info.RankScore = unit.nscore;
            info.RankLv = unit.nrank;
            info.RankLeagueID = unit.nfaction_id;
            List<LeagueRankInfo> list;
            if (!LeagueRankDataDic.TryGetValue(type, out list))
            {
                list = new List<LeagueRankInfo>();
                LeagueRankDataDic.Add(type, list);
            }
            list.Add(info);
            if (type == RankType.LeagueRank && IsMyLeagueMember(unit.nfaction_id))
            {
                // Overwrites the alliance's values only on a match; with no match, the values from
                // the previous message stay.
                LeagueRankData_All.RankScore = unit.nscore;
                LeagueRankData_All.RankLv = unit.nrank;
                LeagueRankData_All.RankLeagueID = unit.nfaction_id;
            }
            if (type == RankType.MyLeagueRank && unit.nfaction_id == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
            {
                // Updated the same way: the player's last known rank stays until a new list
                // contains them again.
                LeagueRankData_My.RankScore = unit.nscore;
                LeagueRankData_My.RankLv = unit.nrank;
                LeagueRankData_My.RankLeagueID = unit.nfaction_id;
            }
        }
        foreach (List<LeagueRankInfo> list in LeagueRankDataDic.Values)
        {
            // Sorted after all units are in, by RankLv ascending; units arriving as 3, 1, 2 end as
            // 1, 2, 3. List.Sort is not stable, so entries with equal ranks may swap places.
            list.Sort((a, b) => { return a.RankLv.CompareTo(b.RankLv); });
        }
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateLeagueRankData, null);
        // Raised even when the message was empty, after all lists have been cleared.
        CSystemEventManager.Trigger(ESystemEventType.UpdateUnionBattlePrompt);
    }
    #endregion
}
