/*
 * Keeps the client-side state of the food-raid activity and links it to the server and the UI.
 * Init registers a handler for each reply under main type 30, subtypes 43 to 52. InitData loads
 * the reward tables and the base allowances. Each public CS method sends one request, and the
 * matching private SC handler rewrites the lists or FightFactionData, then fires
 * CSystemEventManager events so panels redraw. A fight runs as list reply, start request, start
 * reply, result request and result reply. The start reply looks up the opponent in FightData or
 * HayEntityList according to FightingType. UpdateDate drives a per-call countdown from the times
 * saved by the last list reply.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;

public class LootFoodDataManage : MonoSingleton<LootFoodDataManage>
{
    #region UI显示变量
    /// <summary>
    /// Set only by the list reply: true when end_time is non-zero, false when it is zero.
    /// </summary>
    private bool m_IsOpenActive;//是否开启活动
    /// <summary>
    /// 奖励领取进度
    /// </summary>
    public List<LootFoodAchieveData> AchieveData = new List<LootFoodAchieveData>();

    /// <summary>
    /// Holds the same LootFoodAchieveData objects as AchieveData but keeps table order, because
    /// RewardSort reorders only AchieveData. An IsGet change made through either list is seen
    /// through the other.
    /// </summary>
    public List<LootFoodAchieveData> PromptAchieveData = new List<LootFoodAchieveData>();
    public List<LeagueRewardData> RankRewardData = new List<LeagueRewardData>();

    public List<LootFoodFightData> FightData = new List<LootFoodFightData>();//当前劫粮人员
    public List<HayEntity> HayEntityList = new List<HayEntity>();//挑战记录
    public FightFaction FightFactionData = new FightFaction();//劫粮模型绑定数据

    public int FightingType;//战斗类型 0为攻击，1为复仇
    public bool IsGetRankReward;//是否领取排名奖励
    #endregion

    /// <summary>
    /// 活动结束时间
    /// </summary>
    public int FightTime;
    UILabel times;
    /// <summary>
    /// Server time when the last list reply arrived. UpdateDate subtracts it from the current time
    /// to get elapsed seconds, and treats m_BeginTime and m_EndTime as second counts measured from
    /// this moment.
    /// </summary>
    private double m_NowTime;
    private int m_BeginTime;
    private int m_EndTime;
    /// <summary>
    /// Call counter that spaces out list re-requests once the countdown has expired.
    /// </summary>
    private int m_index;
    public bool IsOpenActive
    {
        get {return m_IsOpenActive;}
    }
    #region 基础函数接口
    protected override void Init()
    {
        // The subtype numbers match the ones the CS methods send, so each reply reaches the
        // handler for its request.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 43, ROOTSYSTEM_SC_REQ_ROBGRAINLIST);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 44, ROOTSYSTEM_SC_START_ROBGRAIN);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 45, ROOTSYSTEM_SC_SUB_GRAINREZULT);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 46, ROOTSYSTEM_SC_ADD_GRAINRERECORD);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 47, ROOTSYSTEM_SC_REQ_GRAINRERECORD);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 48, ROOTSYSTEM_SC_REQ_REFRESHROBLIST);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 49, ROOTSYSTEM_SC_REQ_ROBGRAINRANK);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 50, ROOTSYSTEM_SC_REQ_ROBGRAINAWARD);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 51, ROOTSYSTEM_SC_REQ_BUYROBGRAINNUM);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 52, ROOTSYSTEM_SC_REQ_ROBGRAINAWARDINFO);
        InitData();
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData()
    {
        // Clearing first lets InitData run again without duplicating table rows.
        RankRewardData.Clear();
        AchieveData.Clear();
        PromptAchieveData.Clear();
        Dictionary<int, Property> Tabel = Config.instance.GetTable(Config.Table.RobReward);
        foreach (Property item in Tabel.Values)
        {
            LeagueRewardData Data = new LeagueRewardData(item);
            RankRewardData.Add(Data);
        }
        Tabel = Config.instance.GetTable(Config.Table.RobAchieve);
        foreach (Property item in Tabel.Values)
        {
            LootFoodAchieveData Data = new LootFoodAchieveData(item);
            PromptAchieveData.Add(Data);
            // The same instance goes into both lists, which is what keeps their IsGet flags in
            // step.
            AchieveData.Add(Data);
        }
        // Row 3 of WorldBossConfig supplies the base refresh, attack and revenge allowances that
        // the list and buy replies subtract used counts from.
        Property ItemInfo = Config.instance.GetRow(Config.Table.WorldBossConfig, 3);
        this.FightFactionData.SetInitData(ItemInfo.GetProperty<int>(PID.Refresh), ItemInfo.GetProperty<int>(PID.AttackBaseTimes), ItemInfo.GetProperty<int>(PID.Revenge));
    }
    /// <summary>
    /// 根据当前名次查找奖励信息
    /// </summary>
    /// <param name="RankNum"></param>
    /// <returns></returns>
    public LeagueRewardData GetRewardDataInRank(int RankNum)
    {
        // Scans in list order for the first entry whose inclusive range Rewardleft..RewardRight
        // holds the rank. With ranges 1–1 and 2–3, rank 3 returns the second entry. If none
        // matches, the loop leaves the last entry in TempData; an empty list returns this fresh
        // default object.
        LeagueRewardData TempData = new LeagueRewardData();
        for (int i = 0; i < RankRewardData.Count; i++)
        {
            TempData = RankRewardData[i];
            if (RankNum>=TempData.Rewardleft&&RankNum<=TempData.RewardRight)
            {
                break;
            }
        }
        return TempData;
    }
    /// <summary>
    /// 请求劫粮列表
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_ROBGRAINLIST()
    {
        // Sent without a cooldown, because UpdateDate and the result handler may re-request the
        // list on their own.
        NetworkManager.Instance().SendMessageNoCd((ushort)30, (ushort)43);
    }
    private void ROOTSYSTEM_SC_REQ_ROBGRAINLIST(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.RetRobGrainListMsg)comm.Object;

        FightData.Clear();
        // Stored alongside the begin and end times so UpdateDate can later work out how much of
        // each has passed.
        m_NowTime = MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_Normal);
        m_BeginTime = realMsg.start_time;
        m_EndTime = realMsg.end_time;
        // An end_time of 0 marks the activity as closed, and the countdown then runs toward
        // start_time instead.
        m_IsOpenActive = realMsg.end_time == 0?false:true;
        FightTime = realMsg.end_time==0?realMsg.start_time:realMsg.end_time;
        for (int i = 0; i < realMsg.grain_list.Count; i++)
        {
            LootFoodFightData Data = new LootFoodFightData();
            Data.RoleID = realMsg.grain_list[i].object_id;
            Data.Lv = realMsg.grain_list[i].object_lev;
            Data.Name = realMsg.grain_list[i].object_name;
            Data.LootFoodNum = realMsg.grain_list[i].num;
            // When server_id is 0, the value comes from the local player's G_CREATECHARACTERTIMER
            // string instead of from the id.
            Data.ServerId = realMsg.grain_list[i].server_id == 0 ? PETools.PPT.Getleft(RelationManager.Instance().G_Mydatainfo.G_CREATECHARACTERTIMER) : PETools.PPT.Getleft((realMsg.grain_list[i].server_id).ToString());
            Data.FightAtt = realMsg.grain_list[i].object_power;
            Data.ModelID = realMsg.grain_list[i].model_id;
            Data.RoleIcon = realMsg.grain_list[i].object_icon;
            Data.IsWin=realMsg.grain_list[i].nwin ==1? true: false;
            FightData.Add(Data);
        }
        this.FightFactionData.FoodNum = realMsg.my_grain_num;
        // Remaining attacks equal base plus bought minus used. For example, a base of 10, 2 bought
        // and 5 used leaves 7. Revenge follows the same formula. Refresh adds no purchases, and
        // BuyNum stores the used refresh count.
        this.FightFactionData.NowAttNum = this.FightFactionData.AttNum + realMsg.buy_num - realMsg.att_num;
        this.FightFactionData.BuyAttNum = realMsg.buy_num;
        this.FightFactionData.NowRevengeNum = this.FightFactionData.RevengeNum + realMsg.buy_revenge_num - realMsg.revenge_num;
        this.FightFactionData.BuyRevengeNum = realMsg.buy_revenge_num;
        this.FightFactionData.NowRefreshNum = this.FightFactionData.FreeNum - realMsg.refresh_num;
        this.FightFactionData.BuyNum = realMsg.refresh_num;
        // Fired only after FightData and all counters are rebuilt, so listeners read a consistent
        // state.
        CSystemEventManager.Trigger<object>(ESystemEventType.UpdateLootFoodData, null);
        CSystemEventManager.Trigger(ESystemEventType.RobRevengeTipShow);

        CSystemEventManager.Trigger(ESystemEventType.RobGranaryRankPrompt);
    }
    public UILabel Times
    {
        get { return times; }
        set { times = value; }
    }
    private int GetTimes()
    {
        int TempTime = (int)( MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_Normal) - m_NowTime);
        if ((this.m_BeginTime - TempTime) <=0)
        {
            ROOTSYSTEM_CS_REQ_ROBGRAINLIST();
            return -1;
           
        }
        m_IsOpenActive = false;
        return m_BeginTime - TempTime;
    }
    /// <summary>
    /// Each call takes one second off the countdown, so it must be called once per second. It does
    /// nothing while no Times label is assigned. TotalHours lets long spans show past 24: 90061
    /// seconds gives "25:01:01".
    /// </summary>
    public void UpdateDate()
    {
        if (Times != null)
        {
            FightTime--;
            TimeSpan a = new TimeSpan(0, 0, FightTime);
            Times.text = string.Format("{0:00}:{1:00}:{2:00}", (int)a.TotalHours, a.Minutes, a.Seconds);
            // At zero, the seconds elapsed since the list reply decide the next step. If the begin
            // time has passed, FightTime is held at 1 and m_index spaces the list requests.
            // Starting from 0, a call requests and leaves 2, the next two calls leave 1 and then
            // 0, and the fourth call requests again, so a request goes out every third call.
            if (FightTime <= 0)
            {
                int TempTime = (int)(MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_Normal) - m_NowTime);
                if ((this.m_BeginTime - TempTime) <= 0)
                {
                    FightTime = 1;
                    if(m_index <= 0)
                    {
                        ROOTSYSTEM_CS_REQ_ROBGRAINLIST();
                        m_index = 3;
                    }
                    m_index -= 1;
                }
                else if ((this.m_EndTime - TempTime) <= 0)
                {
                    int AcTemtime = MonoSingleton<C_GameTimer>.instance.GetTimePeriod(3);
                    FightTime = 1;
                    if (AcTemtime == 1)
                    {
                        FightTime = this.m_BeginTime - TempTime+ C_GameTimer.OneDaySeconds;
                    }
                    else if (AcTemtime == 2)
                    {

                        FightTime = this.m_BeginTime - TempTime + C_GameTimer.OneDaySeconds*7;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 获取下一个奖励icon
    /// </summary>
    public int GetRewardIndex()
    {
        // Returns the position before the first PromptAchieveData entry whose FoodNum reaches
        // Max_FoodNum. With thresholds 100, 200 and 300 and a max of 150, the loop stops at
        // position 1 and returns 0. With no match it returns Count-2, and with an empty list or a
        // first entry already reached it returns -1.
        int index = 0;
        for (int i = 0; i < MonoSingleton<LootFoodDataManage>.instance.PromptAchieveData.Count; i++)
        {
            index = i;
            if(MonoSingleton<LootFoodDataManage>.instance.PromptAchieveData[i].FoodNum >= MonoSingleton<LootFoodDataManage>.instance.FightFactionData.Max_FoodNum)
            {
                break;
            }
        }
        return index-1;
    }
    /// <summary>
    /// 请求开始抢粮
    /// </summary>
    public void ROOTSYSTEM_CS_START_ROBGRAIN(int RoleId,int Type)
    {
        ReqStartGrainMsg SendMsg = new ReqStartGrainMsg();
        
        SendMsg.object_id = RoleId;
        SendMsg.ntype = Type;
        // A 1-second cooldown keeps repeated taps from sending several start requests.
        MonoSingleton<NetworkManager>.Instance().SendMessageWithCD(SendMsg, cmd.CmdRootType.CMD_ROOT_ACTIVITY, cmd.CmdMainType.ROOTSYSTEM_CS_START_ROBGRAIN, 1.0f);
    }
    private void ROOTSYSTEM_SC_START_ROBGRAIN(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.ArenaChallengeReturn)comm.Object;
        if (realMsg.retcode == 0)
        {
            FightingType = realMsg.object_type;//战斗类型 0为攻击，1为复仇
            // The first unit in unit_data is taken as the opponent; all units are passed to the
            // fight setup below.
            var challengeProp = realMsg.unit_data[0];
            LootFoodFightData TempData = new LootFoodFightData();
            // In an attack, the opponent's existing FightData entry is reused. In a revenge, level
            // and name come from the raid record with a matching RivalId. If nothing matches,
            // TempData stays a blank new object.
            if (FightingType == 0)
            {
                for (int i = 0; i < FightData.Count; i++)
                {
                    if (challengeProp.id == this.FightData[i].RoleID)
                    {
                        TempData = this.FightData[i];
                        break;
                    }
                }
            }      
            else if (FightingType == 1)
            {
                for (int i = 0; i < HayEntityList.Count; i++)
                {
                    if (challengeProp.id == this.HayEntityList[i].RivalId)
                    {
                        TempData.Lv = HayEntityList[i].Level;
                        TempData.Name = HayEntityList[i].Name;
                        break;
                    }
                }
            }
            RoleEntity TempRole_data = new RoleEntity();
            TempRole_data.equipList.Clear();
            for (int i = 0; i < challengeProp.equip_data.Count; i++)
            {
                TempRole_data.equipList.Add(new EquipEntity(challengeProp.equip_data[i]));
            }
            TempRole_data.skillList = challengeProp.skill_state;
            TempRole_data.level = TempData.Lv;
            TempRole_data.icon = Config.instance.GetRoleIconInId((int)challengeProp.icon);
            TempRole_data.name = TempData.Name;
            // The flag is set before the scene loads, so a second start reply arriving meanwhile
            // does not open another fight.
            if (!NoSingleton<Race.BeRaceData>.Instance().IsInFighting)
            {
                NoSingleton<Race.BeRaceData>.Instance().IsInFighting = true;
                MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(() =>
                {

                    Race.GeMain Main = new Race.GeMain();
                    NoSingleton<Race.BeRaceData>.Instance().InitData(realMsg.unit_data, Race.RaceType.LootFood, TempRole_data, Main);
                    JL_FightScene.instance.SetRaceMain(Main);
                    UIManager.Instance().OpenWindInMainScene(WinID.RobGranary,null);
                });
            }
            CSystemEventManager.Trigger(ESystemEventType.RobRevengeTipShow);
        }
        else
        {
            // A non-zero retcode shows tip 40125 for 3 seconds and leaves all state unchanged.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40125), 3.0f, 0);
        }
    }
    /// <summary>
    /// 请求结算战斗
    /// </summary>
    public void ROOTSYSTEM_CS_SUB_GRAINREZULT(int Win, int Type)
    {
        Sub_GrainRezultMsg SendMsg = new Sub_GrainRezultMsg();
        SendMsg.ret_code = Win;
        // The type sent is the FightingType stored by the start reply, so the result is reported
        // as the kind of fight that actually began.
        SendMsg.ntype = FightingType;//战斗类型 0为攻击，1为复仇
        MonoSingleton<NetworkManager>.Instance().SendMessage(SendMsg, 30, 45);
    }
    private void ROOTSYSTEM_SC_SUB_GRAINREZULT(ProtobufCommand comm)
    {
        var realMsg = comm.Object as RezultRetMsg;
        this.FightFactionData.FoodNum = realMsg.my_count;
        this.FightFactionData.ChallengeType = realMsg.ntype;
        if (realMsg.ntype == 0)
        {
            // The local remaining count is decremented instead of recomputed, so it stays valid
            // only until the next list or buy reply overwrites it.
            this.FightFactionData.NowAttNum -= 1;
        }
        if (realMsg.ntype == 1)
        {
            this.FightFactionData.NowRevengeNum -= 1;
        }
        // On a win, the beaten opponent is flagged and the flagged entries across FightData are
        // counted. Once 4 or more are flagged, for example 4 of 5, the rank and a new opponent
        // list are requested.
        if (realMsg.ret_code == 1)
        {
            int num = 0;
            for (int i = 0; i < FightData.Count; i++)
            {
                if(FightData[i].RoleID == realMsg.object_id)
                {
                    FightData[i].IsWin = true;
                }
                if (FightData[i].IsWin == true)
                {
                    num += 1;
                }
            }
            if(num >= 4)
            {
                ROOTSYSTEM_CS_REQ_ROBGRAINRANK();
                ROOTSYSTEM_CS_REQ_ROBGRAINLIST();
            }
            CSystemEventManager.Trigger<object>(ESystemEventType.UpdateLootFoodData, null);
        }
        // Fired on both win and loss, and it carries the reply so the fight screen can show the
        // outcome.
        CSystemEventManager.Trigger(ESystemEventType.Fight_ReceiveLootFoodResult, realMsg);
    }
    /// <summary>
    /// 请求被劫记录
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_GRAINRERECORD()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)30, (ushort)47);
    }
    private void ROOTSYSTEM_SC_REQ_GRAINRERECORD(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.RetAllGrainRecordMsg)comm.Object;
        // The server sends the full record set, so the list is rebuilt rather than merged.
        HayEntityList.Clear();
        UnityEngine.Debug.LogError("服务器返回军工战场复仇人数=" + realMsg.record_list.Count);
        for (int i = 0; i < realMsg.record_list.Count; i++)
        {
            HayEntity TempHayEntity = new HayEntity(realMsg.record_list[i]);
            HayEntityList.Add(TempHayEntity);
        }
        Debug.LogError("客户端接收服务器人数=" + HayEntityList.Count);
        CSystemEventManager.Trigger(ESystemEventType.RobRevengeShow);
        CSystemEventManager.Trigger(ESystemEventType.RobRevengeTipShow);
    }
    /// <summary>
    /// 新增被劫记录
    /// </summary>
    private void ROOTSYSTEM_SC_ADD_GRAINRERECORD(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.AddGrainRecordMsg)comm.Object;
        // A pushed raid record subtracts the food taken from the player's total before the record
        // is appended.
        this.FightFactionData.FoodNum = this.FightFactionData.FoodNum - realMsg.num;
        HayEntity TempHayEntity = new HayEntity(realMsg);
        HayEntityList.Add(TempHayEntity);
        Debug.LogError("新增=" + HayEntityList.Count);
        CSystemEventManager.Trigger(ESystemEventType.RobRevengeShow);
        CSystemEventManager.Trigger(ESystemEventType.RobRevengeTipShow);
        CSystemEventManager.Trigger<object>(ESystemEventType.RobMianPanelTipsShow, null);
    }
    /// <summary>
    /// 请求刷新
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_REFRESHROBLIST()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)30, (ushort)48);
    }
    private void ROOTSYSTEM_SC_REQ_REFRESHROBLIST(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.ReqRefreshRobGrainListMsg)comm.Object;
        if (realMsg.recode == 0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40146), 3.0f, 0);
            // Only the remaining refresh count is recomputed here; a non-zero recode leaves
            // everything unchanged and shows no tip.
            this.FightFactionData.NowRefreshNum = this.FightFactionData.FreeNum - realMsg.refresh_num;
            CSystemEventManager.Trigger<object>(ESystemEventType.UpdateLootFoodData, null);
        }
    }
    /// <summary>
    /// 请求排行榜
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_ROBGRAINRANK()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)30, (ushort)49);
    }
    private void ROOTSYSTEM_SC_REQ_ROBGRAINRANK(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.RetRobGrainRankListMsg)comm.Object;
        // A page that starts at rank 1 replaces the shared ranking list, and any other page is
        // appended to it. The page is sorted by rank before adding, so entries within a page stay
        // in order.
        if (realMsg.rank_list.Count>0&& realMsg.rank_list[0].rank==1)
        {
            MonoSingleton<PvpDataManager>.instance.RankList_LootFood.Clear();
        }
        RobGrainRankUnitMsg unit = null;
        realMsg.rank_list.Sort(delegate (RobGrainRankUnitMsg dataA, RobGrainRankUnitMsg dataB) { return dataA.rank.CompareTo(dataB.rank); });
        for (int i = 0; i < realMsg.rank_list.Count; i++)
        {
            unit = realMsg.rank_list[i];
            RankingListData rankingList = new RankingListData(AllRankType.Ranking_Exploit);
            rankingList.Ranking_Icon = unit.league_icon;
            rankingList.Ranking_VipLv = unit.league_vip;
            rankingList.SetRankName(unit.league_name, unit.faction_name, unit.league_lev, 0);
            rankingList.Ranking_Value = unit.grain_count;
            // The player's own row is found by comparing league_id with the player id, and it
            // refreshes NowRank and FoodNum.
            if (unit.league_id == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
            {
                this.FightFactionData.NowRank = unit.rank;
                this.FightFactionData.FoodNum = unit.grain_count;
            }
            MonoSingleton<PvpDataManager>.instance.RankList_LootFood.Add(rankingList);
        }
        CSystemEventManager.Trigger<object>(ESystemEventType.RobMianPanelTipsShow, null);
        CSystemEventManager.Trigger(ESystemEventType.RobRevengeTipShow);
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_Exploit);
    }
    /// <summary>
    /// 请求领取奖励
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_ROBGRAINAWARD(int Type)
    {
        ReqRobGrainAwardMsg SendMsg = new ReqRobGrainAwardMsg();
        SendMsg.ntype = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(SendMsg, 30, 50);
    }
    private void ROOTSYSTEM_SC_REQ_ROBGRAINAWARD(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.RetRobGrainAwardMsg)comm.Object;
        if (realMsg.recode == 0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40147), 3.0f, 0);
            if (realMsg.ntype == 1)
            {
                // A type 1 claim advances MaxIndex_Id by one and flags every achievement up to it
                // as claimed. Moving from 2 to 3 flags ids 1 to 3. The list is then re-sorted.
                this.FightFactionData.Index_Id = realMsg.index_id;
                FightFactionData.MaxIndex_Id += 1;
                for (int i = 0; i < AchieveData.Count; i++)
                {
                    if(AchieveData[i].Id <= FightFactionData.MaxIndex_Id)
                    {
                        AchieveData[i].IsGet = true;
                    }
                }
                RewardSort();
                CSystemEventManager.Trigger(ESystemEventType.RobAchivePanel);
                CSystemEventManager.Trigger(ESystemEventType.RobGranaryRewardPrompt);
            }
            else if (realMsg.ntype == 2)
            {
                // A type 2 claim clears IsGetRankReward, and the rank prompt and rank-reward data
                // are refreshed.
                IsGetRankReward = false;
                CSystemEventManager.Trigger(ESystemEventType.RobGranaryRankPrompt);
                CSystemEventManager.Invoke(ESystemEventType.UpdateRobRankRewardData, null);
            }
        }
    }
    /// <summary>
    /// 请求购买抢夺次数
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM(int Type)
    {
        ReqBuyRobGrainNumMsg SendMsg = new ReqBuyRobGrainNumMsg();
        SendMsg.ntype = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(SendMsg, 30, 51);
    }
    private void ROOTSYSTEM_SC_REQ_BUYROBGRAINNUM(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.RetBuyRobGrainNumMsg)comm.Object;
        if (realMsg.recode==0)
        {
            // Uses the same base plus bought minus used formulas as the list reply; the refresh
            // count is left unchanged.
            this.FightFactionData.NowAttNum = this.FightFactionData.AttNum + realMsg.buy_att_num - realMsg.att_num;
            this.FightFactionData.BuyAttNum = realMsg.buy_att_num;
            this.FightFactionData.NowRevengeNum = this.FightFactionData.RevengeNum + realMsg.buy_revenge_num - realMsg.revenge_num;
            this.FightFactionData.BuyRevengeNum = realMsg.buy_revenge_num;
            CSystemEventManager.Trigger<object>(ESystemEventType.UpdateLootFoodData, null);
            CSystemEventManager.Trigger(ESystemEventType.RobRevengeTipShow);
        }
    }
    /// <summary>
    /// 请求获取奖励信息
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)30, (ushort)52);
    }
    private void ROOTSYSTEM_SC_REQ_ROBGRAINAWARDINFO(ProtobufCommand comm)
    {
        var realMsg = (HeroEraProto.RetGrainAwardInfoMsg)comm.Object;
        // Every IsGet flag is reset before nindex is applied, so the server state fully replaces
        // whatever local claims were marked before.
        this.FightFactionData.Max_FoodNum = realMsg.max_num;
        IsGetRankReward = realMsg.is_get==1?true:false;
        FightFactionData.MaxIndex_Id = realMsg.nindex;
        for (int i = 0; i < AchieveData.Count; i++)
        {
            AchieveData[i].IsGet = false;
            if (AchieveData[i].Id <= FightFactionData.MaxIndex_Id)
            {
                AchieveData[i].IsGet = true;
            }
        }
        RewardSort();
        CSystemEventManager.Trigger(ESystemEventType.ShowPanel);
        CSystemEventManager.Trigger(ESystemEventType.RobAchivePanel);
        CSystemEventManager.Invoke(ESystemEventType.UpdateRobRankRewardData, null);
        CSystemEventManager.Invoke(ESystemEventType.RobAchiveTips, null);
        CSystemEventManager.Trigger(ESystemEventType.RobGranaryRankPrompt);
        CSystemEventManager.Trigger(ESystemEventType.RobGranaryRewardPrompt);

    }
    /// <summary>
    /// 奖励排序
    /// </summary>
    public void RewardSort()
    {
        // Unclaimed entries come before claimed ones because false compares lower than true, and
        // within each group the order follows Id. With ids 1 and 2 claimed and 3 and 4 not, the
        // result is 3, 4, 1, 2.
        AchieveData.Sort(delegate (LootFoodAchieveData data_a, LootFoodAchieveData data_b)
        {
            if (data_a.IsGet == data_b.IsGet )
            {
                return data_a.Id.CompareTo(data_b.Id);
            }
            return data_a.IsGet.CompareTo(data_b.IsGet);

        });
    }
    #endregion
}
