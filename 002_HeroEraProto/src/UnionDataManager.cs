/*
 * Holds the client's alliance activity and alliance dungeon data and carries their network
 * exchange. Init registers one reply handler per server command, then InitData builds lists and a
 * chapter-by-boss grid from config tables. Each public ROOTSYSTEM_CS_ method sends a request under
 * the same command id its ROOTSYSTEM_SC_ handler listens on. The handler writes the reply into
 * this object or into LeagueDataManage, then raises CSystemEventManager events that open windows
 * use to redraw. The kits and bless requests store their argument in m_Indext or m_Id so the reply
 * can apply it, and a second request before the reply overwrites it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionDataManager:MonoSingleton<UnionDataManager> {

    public List<UnionData> BlessList = new List<UnionData>();
    /// <summary>
    /// Grid indexed as [chapter - 1, boss type - 1] with four boss types per chapter. InitData
    /// builds it, and the dungeon replies update its cells in place.
    /// </summary>
    public UnionLevel[,] UnionLevelDataArr;

    /// <summary>
    /// Items from kits replies. They are appended and never cleared here, and the kit window reads
    /// entries 0 and 1.
    /// </summary>
    public List<UnionKitsInfo> MyUnionKitsList = new List<UnionKitsInfo>();
    public List<UnionActivityData> UnionActivityList = new List<UnionActivityData>();

    /// <summary>
    /// Activity data the kit window reads for its kits field. It is created empty and not replaced
    /// by any handler here.
    /// </summary>
    public HeroEraProto.RetFactionInfo UnionActivityData = new HeroEraProto.RetFactionInfo();
    public List<UnionLevelRewardData> LevelRewardData = new List<UnionLevelRewardData>();
    public NowUnionLevel NowUnionLevelData = new NowUnionLevel();
    public UnionLevel UnionLevelData = new UnionLevel();
    /// <summary>
    /// The box config list for the boss last queried through the FBAWARD_INFO reply.
    /// </summary>
    public List<UnionBox> UnionAllBox;
    public List<UnionBox> UnionBoxList = new List<UnionBox>();
    /// <summary>
    /// Box state of one boss: the 0-based SectionId and BossType of the last queried boss, and
    /// BoxNum, the boxes left per type 1-4 in slots 0-3.
    /// </summary>
    public UnionBox UnionBoxData = new UnionBox();

    /// <summary>
    /// InstanceBox rows grouped by Id / 100, so row 1203 goes under key 12. Replies find a box by
    /// award_id / 100 and then entry award_id % 100 - 1, which depends on each list keeping table
    /// order with the low two digits counting up from 1.
    /// </summary>
    public Dictionary<int, List<UnionBox>> UnionBoxDictionary = new Dictionary<int, List<UnionBox>>();

    /// <summary>
    /// Damage ranking rebuilt by the DIMAGERANK reply, ordered by damage from high to low.
    /// </summary>
    public List<UnionRank> RankList = new List<UnionRank>();
    UnionRank myRankData = new UnionRank();
    /// <summary>
    /// Holds the player's own place in RankList. It is updated only when the player appears in a
    /// ranking reply, so it keeps old values otherwise.
    /// </summary>
    public UnionRank MyRankData
    {
        get { return myRankData; }
        private set { myRankData = value;}
    }

    /// <summary>
    /// Chapter row indices with a boss reward ready. UpdateSkipData rebuilds the list, and a row
    /// appears once per ready boss.
    /// </summary>
    public List<int> SkipIdList = new List<int>();

    /// <summary>
    /// Bag index from the last kits request. The reply passes it to UpdateBrocade.
    /// </summary>
    int m_Indext;
    /// <summary>
    /// 1-based bless index from the last bless request. The reply uses it to pick the entry to
    /// advance.
    /// </summary>
    int m_Id;
    int m_BlessId;
    int m_RewardId;
    int m_Num;
    int m_Completion;
    int m_BoxType;

    /// <summary>
    /// RewardId, Num and Completion are written one LaternReward row at a time by
    /// UnionActivityHall.GetGoodsInfo. Completion is read right after each write.
    /// </summary>
    public int RewardId
    {
        get { return m_RewardId; }
        set { m_RewardId = value; }
    }
    public int Num
    {
        get { return m_Num; }
        set { m_Num = value; }
    }
    public int Completion
    {
        get { return m_Completion; }
        set { m_Completion = value; }
    }
    public int BoxTypeevent
    {
        get { return m_BoxType; }
        set { m_BoxType = value; }
    }

    /// <summary>
    /// True when at least one boss reward is ready in the chapters up to the current one.
    /// UpdateSkipData sets it.
    /// </summary>
    public bool IsSkip;
    /// <summary>
    /// Rebuilds every config-derived collection from scratch. Calling it again resets the grid, so
    /// any reward or hp state the replies wrote is lost.
    /// </summary>
    public void InitData()
    {
        BlessList.Clear();
        Dictionary<int, Property> table =null;
        table = Config.instance.GetTable(Config.Table.LaternReward);
        foreach (Property item in table.Values)
        {
           UnionData blessIndex=  new UnionData(item);
          BlessList.Add(blessIndex);
        }

        UnionActivityList.Clear();
        table = Config.instance.GetTable(Config.Table.UnionActivityConfig);
        // Activities keep the config table's enumeration order. UnionActivityHall depends on
        // positions 0, 1 and 2 being kits, bless and wine.
        foreach (Property item in table.Values)
        {
            UnionActivityData activeData = new UnionActivityData(item);
            UnionActivityList.Add(activeData);
        }
        UnionLevelDataArr = null;
        table = Config.instance.GetTable(Config.Table.UnionInstance);
        // Integer division gives one chapter per four table rows. For example, 42 rows give 10
        // chapters and the last two rows are left out.
        int sLen = table.Count / 4;
        UnionLevelDataArr = new UnionLevel[sLen, 4];
        for (int i = 0; i < sLen; ++i)
        {
            for (int j = 0; j < 4; ++j)
            {
                // Rows are looked up by the 1-based chapter and boss type. A missing row leaves
                // that grid cell null.
                Property pro = Config.instance.GetRow(Config.Table.UnionInstance, i + 1, j + 1);
                if (pro != null)
                {
                    UnionLevel cdata = new UnionLevel(pro);
                    UnionLevelDataArr[i, j] = cdata;
                }
            }
        }
        UnionBoxDictionary.Clear();
        table = Config.instance.GetTable(Config.Table.InstanceBox);

        foreach (Property item in table.Values)
        {
            int Id = item.GetProperty<int>(PID.Id);
            // The hundreds part of the box Id becomes the group key. For example, 1203 / 100 = 12.
            Id /= 100;
            UnionBox UnionBoxData = new UnionBox(item);
            if (UnionBoxDictionary.ContainsKey(Id))
            {
                UnionBoxDictionary[Id].Add(UnionBoxData);
            }
            else
            {
                List<UnionBox> UnionBoxList = new List<UnionBox>();
                UnionBoxList.Add(UnionBoxData);
                UnionBoxDictionary.Add(Id, UnionBoxList);
            }
        }
        LevelRewardData.Clear();
        table = Config.instance.GetTable(Config.Table.InstanceAchieve);
        foreach (Property item in table.Values)
        {
            UnionLevelRewardData RewardData = new UnionLevelRewardData(item);
            LevelRewardData.Add(RewardData);
        }
        table = Config.instance.GetTable(Config.Table.InstanceAchieve);
    }
    protected override void Init()
    {
        base.Init();
        // Every handler is registered before InitData runs.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_KITS, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_KITS));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_UPDATE_FACIONT_BLESSINFO, new MsgHandle(ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESS, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_BLESS));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_BLESSAWARD));

        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_ATT_FACIONT_FB, new MsgHandle(ROOTSYSTEM_SC_QEQ_ATT_FACIONT_FB));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_UPDATE_FACIONT_FB_INFO, new MsgHandle(ROOTSYSTEM_SC_QEQ_UPDATE_FACIONT_FB_INFO));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FB_INFO, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_FB_INFO));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FB_DIMAGERANK, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_FB_DIMAGERANK));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FB_GETAWARD, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_FB_GETAWARD));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FBAWARD_INFO, new MsgHandle(ROOTSYSTEM_SC_QEQ_FACIONT_FBAWARD_INFO));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_UPDATE_FACIONT_FB_RESETRULE, new MsgHandle(ROOTSYSTEM_SC_UPDATE_FACIONT_FB_RESETRULE));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_UPDATE_FACIONT_CHAPT_INFO, new MsgHandle(ROOTSYSTEM_SC_UPDATE_FACIONT_CHAPT_INFO));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_REQ_BUY_FACIONT_FB_ATTNUM, new MsgHandle(ROOTSYSTEM_SC_REQ_BUY_FACIONT_FB_ATTNUM));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((int)cmd.CmdMainType.SYSTEM_CS, (int)cmd.SYSTEMCmd.SC_QEQ_SUB_FACIONT_FB_REZULT, new MsgHandle(ROOTSYSTEM_SC_QEQ_SUB_FACIONT_FB_REZULT));
        InitData();
    }

    /// <summary>
    /// Returns the first reward entry with the given Id. If none matches, it logs an error and
    /// returns null, so callers must handle null.
    /// </summary>
    public UnionLevelRewardData GetUnionLevelData(int LevelId)
    {
        UnionLevelRewardData levelReward = null;
        int Index = LevelRewardData.FindIndex((x) =>
        {
            return x.Id == LevelId;
        });
        if (Index >= 0)
        {
            levelReward = LevelRewardData[Index];
        }
        else
        {
            Logger.LogError("联盟关卡错误");
        }
        return levelReward;
    }

    //更新跳转数据
    public void UpdateSkipData()
    {
        // Rebuilt from scratch on every call. Only rows 0 through NowUnionLevelData.Id, inclusive,
        // are scanned.
        SkipIdList.Clear();
        IsSkip = false;
        for (int i = 0; i <= NowUnionLevelData.Id; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                // A row is added once for each ready boss, so a row with rewards on bosses 1 and 3
                // appears twice in SkipIdList.
                if (UnionLevelDataArr[i, j].IsGetReward)
                {
                    IsSkip = true;
                    SkipIdList.Add(i);
                }
            }
        }
    }
    /// <summary>
    /// Returns the start flag of the first activity whose panel name matches the dungeon window id,
    /// or false if no activity matches.
    /// </summary>
    public bool IsOpenActive()
    {
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Count; i++)
        {
            ActivityData activeData = MonoSingleton<ActivityDataManage>.instance.ActivityDataList[i];
            if (activeData.ActivePanal == WinID.UnionEctype.ToString())
            {
                return activeData.IsActiveStart;
            }
        }
        return false;
    }
    #region  Method

    #region ROOTSYSTEM_CS_QEQ_FACIONT_KITS  请求联盟红包信息
    //获取联盟套餐信息(请求联盟红包信息)
    public void ROOTSYSTEM_CS_QEQ_FACIONT_KITS(int index)
    {
        // Stored so the reply, which carries no bag index, can tell the kit window which bag to
        // open. The request itself has no body.
        m_Indext = index;
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_KITS, null);
    }
    void ROOTSYSTEM_SC_QEQ_FACIONT_KITS(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.ReqFactionKitsRetMsg data = (HeroEraProto.ReqFactionKitsRetMsg)comm.Object;
        if (data.ret_code == 0)
        {
            // Reply items are appended to whatever the list already holds.
            for (int i = 0; i < data.item_list.Count; i++)
            {
                UnionKitsInfo kitsinfo = new UnionKitsInfo();
                kitsinfo.Item_id = data.item_list[i].item_id;
                kitsinfo.Item_Num = data.item_list[i].item_num;
                MyUnionKitsList.Add(kitsinfo);
            }
            // Marks the kit as taken. From now on the kit window's Lock clicks and the hall's kits
            // marker treat it as done.
            MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Iskits = 1;
            // Kit window first with the stored bag, then the hall markers, then the main view.
            CSystemEventManager.Invoke(ESystemEventType.UpdateBrocade, m_Indext);
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateAvtivityPanel);
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateMianShow);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(3154);
        }

    }
    #endregion
    #region ROOTSYSTEM_CS_QEQ_FACIONT_BLESS  祝福升级接口
    //祝福升级
    public void ROOTSYSTEM_CS_QEQ_FACIONT_BLESS(int index_id)
    {
        HeroEraProto.ReqFactionBlessMsg data = new HeroEraProto.ReqFactionBlessMsg();
        // Kept for the reply, which advances the bless entry at m_Id - 1.
        m_Id = index_id;
        data.index_id = index_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESS, null);
    }
    void ROOTSYSTEM_SC_QEQ_FACIONT_BLESS(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.ReqFactionBlessRetMsg data = (HeroEraProto.ReqFactionBlessRetMsg)comm.Object;
        if (data.ret_code == 0)
        {
            // The 1-based index picks the entry. For example, index_id 2 adds one to
            // UnionBlessDataList[1].Pross.
            MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList[m_Id - 1].Pross += 1;
            MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless = 1;
            //更新Icon红点
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateAvtivityPanel);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(3157);
        }
        // Raised on both success and failure so the bless window always redraws.
        CSystemEventManager.Invoke(ESystemEventType.Union_UpdateBlessPanel);
    }
    #endregion

    #region ROOTSYSTEM_CS_QEQ_FACIONT_BLESSAWARD 请求祝福奖励
    //请求祝福奖励
    public void ROOTSYSTEM_CS_QEQ_FACIONT_BLESSAWARD(int index_id)
    {
        HeroEraProto.ReqFactionBlessMsg data = new HeroEraProto.ReqFactionBlessMsg();
        int Type = index_id;
        // Each index 1-4 checks its own Isbless_reward flag. An index already claimed shows popup
        // 3159 and sends nothing, and any other index does nothing at all.
        switch (Type)
        {
            case 1:
                if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless_reward1 == 1)
                {
                    UITipManager.Instance().ShowPopupsById(3159);
                }
                else
                {
                    data.index_id = index_id;
                    MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, null);
                }
                break;
            case 2:
                if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless_reward2 == 1)
                {
                    UITipManager.Instance().ShowPopupsById(3159);
                }
                else
                {
                    data.index_id = index_id;
                    MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, null);
                }
                break;
            case 3:
                if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless_reward3 == 1)
                {
                    UITipManager.Instance().ShowPopupsById(3159);
                }
                else
                {
                    data.index_id = index_id;
                    MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, null);
                }
                break;
            case 4:
                if (MonoSingleton<LeagueDataManage>.instance.MyUnionActivityData.Isbless_reward4 == 1)
                {
                    UITipManager.Instance().ShowPopupsById(3159);
                }
                else
                {
                    data.index_id = index_id;
                    MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, null);
                }
                break;
        }
    }
    public void ROOTSYSTEM_SC_QEQ_FACIONT_BLESSAWARD(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.ReqFactionBlessAwardRetMsg data = (HeroEraProto.ReqFactionBlessAwardRetMsg)comm.Object;
        if (data.ret_code == 0)
        {

            for (int j = 0; j < MonoSingleton<LeagueDataManage>.instance.JudgeBlessRewardArray.Length; j++)
            {
                // The loop writes the same slot on every pass, so the result is that slot index_id
                // - 1 holds index_id. For example, award 3 sets slot 2 to 3, and since that is at
                // least 1, the hall's bless check skips that entry.
                MonoSingleton<LeagueDataManage>.instance.JudgeBlessRewardArray[data.index_id - 1] = data.index_id;
            }
            //刷新祝福界面。
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateBlessPanel);
            //Icon刷新红点
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateAvtivityPanel);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(3159);
        }
    }
    #endregion

    #region     ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO 更新祝福
    void ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.UpdateFactionBlessInfoMsg data = (HeroEraProto.UpdateFactionBlessInfoMsg)comm.Object;
        // The list was just cleared, so the count test always passes and the list is always
        // rebuilt from the push.
        MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList.Clear();
        if(MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList.Count == 0)
            {
                for (int i = 0; i < data.bless.Count; i++)
                {
                    UnionBlessInfo BlessInfo = new UnionBlessInfo();
                    BlessInfo.Pross = data.bless[i].pross;
                    BlessInfo.GoodsId = data.bless[i].item_id;
                    MonoSingleton<LeagueDataManage>.instance.UnionBlessDataList.Add(BlessInfo);
                }
            }
        CSystemEventManager.Invoke(ESystemEventType.ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO);
    }
    #endregion

    #region   联盟副本主体部门
    #region  ROOTSYSTEM_CS_QEQ_ATT_FACIONT_FB  请求攻击首领
    public void ROOTSYSTEM_CS_QEQ_ATT_FACIONT_FB(int Lev, int BossType)
    {
        HeroEraProto.ReqAttFactionFBMsg data = new HeroEraProto.ReqAttFactionFBMsg();
        // Both values are 1-based. The reply uses them minus one to pick the grid cell.
        data.fb_lev = Lev;
        data.boss_type = BossType;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_ATT_FACIONT_FB, null);
    }
    #endregion

    #region  ROOTSYSTEM_SC_QEQ_ATT_FACIONT_FB  联盟副本-攻击首领
    public void ROOTSYSTEM_SC_QEQ_ATT_FACIONT_FB(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetAttFactionFBMsg data = (HeroEraProto.RetAttFactionFBMsg)comm.Object;
        if (data.ret_code == 0)
        {
            // Spends one attack locally right away. A later dungeon info reply replaces it with
            // the server's count.
            NowUnionLevelData.AttNum = NowUnionLevelData.AttNum - 1;
            UnionLevel UnionLeveData = UnionLevelDataArr[data.fb_lev - 1, data.boss_type - 1];
            // The fight scene is built in a callback. The boss's hp comes from this reply, not
            // from the grid cell.
            MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(delegate
            {
                Race.GeMain _Main = new Race.GeMain();
                NoSingleton<Race.BeRaceData>.Instance().InitBossData(UnionLeveData.MonsterID, data.boss_hp, _Main, Race.RaceType.UnionLevel,data.fb_lev,data.boss_type);
                JL_FightScene.instance.SetRaceMain(_Main);
                UIManager.Instance().OpenWindInMainScene(WinID.UnionEctype);
            });
        }
        else
        {
            // The reply's error code doubles as the popup id.
            UITipManager.Instance().ShowPopupsById(data.ret_code);
        }
    }
    #endregion

    #region ROOTSYSTEM_CS_QEQ_SUB_FACIONT_FB_REZULT  反馈伤害结果
    public void ROOTSYSTEM_CS_QEQ_SUB_FACIONT_FB_REZULT(int Lev, int BossType, int AttHp)
    {
        HeroEraProto.SubAttFactionFBRezultMsg data = new HeroEraProto.SubAttFactionFBRezultMsg();
        data.fb_lev = Lev;
        data.boss_type = BossType;
        data.att_hp = AttHp;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_SUB_FACIONT_FB_REZULT, null);
    }
    #endregion

    #region  ROOTSYSTEM_SC_QEQ_SUB_FACIONT_FB_REZULT  反馈伤害结果
    void ROOTSYSTEM_SC_QEQ_SUB_FACIONT_FB_REZULT(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetAttFactionFBRezultMsg data = (HeroEraProto.RetAttFactionFBRezultMsg)comm.Object;
        // Records whether this player's hit killed the boss.
        UnionLevelDataArr[data.fb_lev - 1, data.boss_type - 1].IsMeKill = data.is_kill == 1 ? true : false;
        //战报显示中部通知
        CSystemEventManager.Trigger<HeroEraProto.RetAttFactionFBRezultMsg>(ESystemEventType.UnionDResultBack, data);
        //显示首领掉血
        CSystemEventManager.Trigger<HeroEraProto.RetAttFactionFBRezultMsg>(ESystemEventType.UnionLevelDamageShow, data);
        // Only a killing blow opens the reward panel, passing the reply along.
        if (data.is_kill == 1)
        {
            UIManager.Instance().OpenWindow(WinID.WorldBossRewardPanel, null, 3, data);
        }
    }
    #endregion

    #region ROOTSYSTEM_SC_QEQ_UPDATE_FACIONT_FB_INFO 主动推送需改变的副本信息

    void ROOTSYSTEM_SC_QEQ_UPDATE_FACIONT_FB_INFO(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.UpdateFactionBossInfoMsg data = (HeroEraProto.UpdateFactionBossInfoMsg)comm.Object;
        // UnionLevelData is one shared instance apart from the grid. It holds only the hp of the
        // boss in the latest push.
        UnionLevelData.BossNowHP = data.boss_hp;
        NowUnionLevelData.BossType = data.boss_type;
        // The pushed level also moves the current chapter, which bounds the rows UpdateSkipData
        // scans.
        NowUnionLevelData.Id = data.fb_lev - 1;
        UnionLevelDataArr[data.fb_lev - 1, data.boss_type - 1].BossNowHP = data.boss_hp;
        if (data.boss_hp <= 0)
        {
            RoleMemberInfo killMember = null;
            MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary.TryGetValue(data.kill_id, out killMember);
            // If the killer is not in the member dictionary, a fixed placeholder name is stored.
            UnionLevelDataArr[data.fb_lev - 1, data.boss_type - 1].KillBossName = killMember != null ? killMember.RoleName : "暂无数据";
        }
        // A boss-info push marks the boss's reward as ready only when the boss died.
        if (data.boss_hp <= 0)
            UnionLevelDataArr[data.fb_lev - 1, data.boss_type - 1].IsGetReward = true;
        //主动推送需改变...
        CSystemEventManager.Invoke(ESystemEventType.UpdateFbLeveData, 1);
    }
    #endregion

    #region ROOTSYSTEM_CS_UPDATE_FACIONT_FB_RESETRULE 推送副本重置规则
    public void ROOTSYSTEM_CS_UPDATE_FACIONT_FB_RESETRULE(int Reset_Rule)
    {
        HeroEraProto.ReqResetFBRuleMsg data = new HeroEraProto.ReqResetFBRuleMsg();
        data.reset_rule = Reset_Rule;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_UPDATE_FACIONT_FB_RESETRULE, null);
    }
    #endregion

    #region ROOTSYSTEM_SC_UPDATE_FACIONT_FB_RESETRULE 主动推送-重置副本消息

    void ROOTSYSTEM_SC_UPDATE_FACIONT_FB_RESETRULE(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetResetFBRuleMsg data = (HeroEraProto.RetResetFBRuleMsg)comm.Object;
        // Stores the rule the server echoes back, not the value that was sent.
        NowUnionLevelData.Reset_Nums = data.reset_rule;
    }
    #endregion


    #region  ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO  请求联盟副本信息
    public void ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FB_INFO, null);
    }
    #endregion

    #region  ROOTSYSTEM_SC_QEQ_FACIONT_FB_INFO  联盟副本-请求联盟副本信息-返回
    void ROOTSYSTEM_SC_QEQ_FACIONT_FB_INFO(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetFactionFBInfoMsg data = (HeroEraProto.RetFactionFBInfoMsg)comm.Object;
        // The reset rule, as the reset-rule push also sets it, is the one the dungeon window shows.
        NowUnionLevelData.Reset_Nums = data.reset_rule;
        // Each field is replaced wholesale from the reply. The attack counts overwrite the local
        // decrement made after each attack.
        NowUnionLevelData.TodayStartlev = data.fb_start_lev;
        NowUnionLevelData.Max_Level = data.fb_maxlev;
        NowUnionLevelData.Id = data.fb_lev - 1;
        NowUnionLevelData.EndTime = data.end_time;
        NowUnionLevelData.StartTime = data.start_time;
        NowUnionLevelData.BuyAttNum = data.buy_att_num;
        NowUnionLevelData.AttNum = data.att_num;

        int AchieveId = data.acheve_index;
        NowUnionLevelData.MaxIndex_Id = AchieveId;
        CSystemEventManager.Trigger(ESystemEventType.UpdataSelectData);
        // Marks every reward with Id at or below the reply's achievement index. For example, index
        // 3 marks Ids 1, 2 and 3. It never clears IsGet, so a lower index leaves earlier marks in
        // place.
        for (int i = 0; i < LevelRewardData.Count; i++)
        {
            if (LevelRewardData[i].Id <= AchieveId)
            {
                LevelRewardData[i].IsGet = true;
            }
        }
        // Re-sorts after marking so unclaimed rewards come first.
        RewardSort();
        // Every cell in chapters 1 through fb_lev is cleared to hp 0 with no reward ready. The
        // lines below then restore the current chapter's hp and the ready rewards.
        for (int i = 0; i < data.fb_lev; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                UnionLevelDataArr[i, j].BossNowHP = 0;
                UnionLevelDataArr[i, j].IsGetReward = false;
            }
        }
        // Holds only until UpdateSkipData near the end of this handler resets IsSkip and
        // recomputes it from the reward flags.
        IsSkip = data.boss_hp.Count > 0;
        for (int i = 0;i < data.boss_hp.Count; i++)
        {
            // Boss hp values are listed in boss-type order, so position i fills boss type i + 1 of
            // the current chapter.
            UnionLevelDataArr[data.fb_lev - 1, i].BossNowHP = data.boss_hp[i];
        }
        for (int i = 0; i < data.fb_award.Count; i++)
        {
            // Each award code is split as value % 100 for the row and value / 100 for the column.
            // For example, 205 marks row 4, column 1.
            int boss_index = data.fb_award[i] % 100;
            int boss_type = data.fb_award[i] / 100;
            UnionLevelDataArr[boss_index -1, boss_type - 1].IsGetReward = true;
        }
        for (int i = 0; i < data.kill_id.Count; i++)
        {
            // Same split as the award codes. A killer name is recorded only for a boss whose cell
            // hp is 0 or less.
            int boss_index = data.kill_id[i].chapt_id % 100;
            int boss_type = data.kill_id[i].chapt_id / 100;
            if (UnionLevelDataArr[boss_index - 1, boss_type - 1].BossNowHP <= 0)
            {
                RoleMemberInfo killMember = null;
                if(MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary.TryGetValue(data.kill_id[i].kill_id, out killMember))
                {
                    UnionLevelDataArr[boss_index - 1, boss_type - 1].KillBossName = killMember.RoleName;
                }
                else
                {
                    UnionLevelDataArr[boss_index - 1, boss_type - 1].KillBossName = "暂无数据";
                }

            }        
        }


        //更据数据刷新           
        //刷新副本信息
        UpdateSkipData();
        // Events are raised after the grid and skip data are final, so listeners read consistent
        // state.
        CSystemEventManager.Invoke(ESystemEventType.UpdateFbInfo, 0);
        CSystemEventManager.Invoke(ESystemEventType.UpdateMianPanel);
        CSystemEventManager.Invoke(ESystemEventType.UpdateUnionEctypePrompt);     
        CSystemEventManager.Trigger(ESystemEventType.CheckPromptReward);
    }
    #endregion

    #region ROOTSYSTEM_SC_UPDATE_FACIONT_CHAPT_INFO  主动推送-章节信息

    private void ROOTSYSTEM_SC_UPDATE_FACIONT_CHAPT_INFO(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.UpdateFactionChaptInfoMsg data = (HeroEraProto.UpdateFactionChaptInfoMsg)comm.Object;
        // A chapter push moves the current chapter and refreshes its boss hp. It does not touch
        // reward flags or killer names.
        NowUnionLevelData.Id = data.fb_lev - 1;

        for (int i = 0; i < data.boss_hp.Count; i++)
        {
            // Position i fills boss type i + 1 of the pushed chapter.
            UnionLevelDataArr[data.fb_lev - 1, i].BossNowHP = data.boss_hp[i];
        }       
        CSystemEventManager.Trigger(ESystemEventType.UpdataSelectData);       
            // Level data event with 0, where the boss-info push uses 1.
            CSystemEventManager.Invoke(ESystemEventType.UpdateFbLeveData,0);     
    }
    #endregion

    #region  ROOTSYSTEM_CS_QEQ_FACIONT_FB_DIMAGERANK  请求联盟副本伤害排名信息
    public void ROOTSYSTEM_CS_QEQ_FACIONT_FB_DIMAGERANK()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FB_DIMAGERANK, null);
    }
    #endregion

    #region  ROOTSYSTEM_SC_QEQ_FACIONT_FB_DIMAGERANK  返回联盟副本伤害排名信息
    private void ROOTSYSTEM_SC_QEQ_FACIONT_FB_DIMAGERANK(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetFactionBossDamageRankMsg data = (HeroEraProto.RetFactionBossDamageRankMsg)comm.Object;
        // The ranking is rebuilt from scratch on every reply.
        RankList.Clear();
        for (int i = 0; i < data.damage_list.Count;i++ )
        {
            UnionRank rankData = new UnionRank();
            rankData.AttNum = data.damage_list[i].att_num;
            rankData.Damage = data.damage_list[i].ndamage;
            RoleMemberInfo memberRank = null;
            // Members missing from the league dictionary are dropped. Rank keeps the position in
            // the server's list, so later entries keep their numbers even when one is dropped.
            if (MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary.TryGetValue(data.damage_list[i].league_id, out memberRank))
            {
                rankData.Id = data.damage_list[i].league_id;
                rankData.Name = memberRank.RoleName;
                rankData.Rank = i + 1;
                RankList.Add(rankData);
            }
        }
        // Sorted by damage from high to low. An entry's Rank field is not renumbered after the
        // sort.
        RankList.Sort((data_a,data_b) =>
        {
            return data_b.Damage.CompareTo(data_a.Damage);
        });
        // The player's own place comes from position after the sort. For example, index 0 becomes
        // rank 1.
        int Index = RankList.FindIndex((x) =>
        {
            return x.Id == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;
        });
        if(Index >= 0)
        {
            this.MyRankData.Rank = Index + 1;
            this.MyRankData.AttNum = RankList[Index].AttNum;
            this.MyRankData.Damage = RankList[Index].Damage;
            MyRankData.Name = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateUnionRank);
    }
    #endregion

    #region ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD  请求联盟副本-领取进度奖励
    /// <summary>
    /// 请求领取进度奖励
    /// </summary>
    /// <param name="Type">1:表示Type，2：表示Awards，区别是接受类型的不同。</param>
    public void ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD(int Type,int Lev,int BossType,int BoxIndex)
    {
        HeroEraProto.ReqFactionBossAeardMsg data = new HeroEraProto.ReqFactionBossAeardMsg();
        // Type 1 sends only the chapter and type 2 adds boss and box. Any other type sends the
        // message with none of these fields set.
        if (Type == 1)
        {
            data.award_type = Type;
            data.fb_lev = Lev;
        }
        if (Type == 2)
        {
            data.award_type = Type;
            data.fb_lev = Lev;
            data.boss_type = BossType;
            data.box_index = BoxIndex;
        }
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FB_GETAWARD, null);
    }
    #endregion

    #region ROOTSYSTEM_SC_QEQ_FACIONT_FB_GETAWARD  返回请求副本进度奖励
    void ROOTSYSTEM_SC_QEQ_FACIONT_FB_GETAWARD(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetFactionBossAeardMsg data = (HeroEraProto.RetFactionBossAeardMsg)comm.Object;
        // A non-zero code changes nothing and shows no tip.
        if (data.recode == 0)
        {
            if (data.award_type == 1)
            {
                // A progress claim moves the achievement index up by one and re-marks every reward
                // at or below it.
                NowUnionLevelData.MaxIndex_Id = NowUnionLevelData.MaxIndex_Id + 1;
                for (int i = 0; i < LevelRewardData.Count; i++)
                {
                    if (LevelRewardData[i].Id <= NowUnionLevelData.MaxIndex_Id)
                    {
                        LevelRewardData[i].IsGet = true;
                    }
                }
                RewardSort();
                // Progress rewards also refresh the faction details in LeagueDataManage.
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
                CSystemEventManager.Invoke(ESystemEventType.UnionEctypeReward);
            }
            if (data.award_type == 2)
            {
                // Builds a box record for the list the box window shows, named after the local
                // player.
                UnionBox Box = new UnionBox();
                Box.SectionId = data.fb_lev;
                Box.BossType = data.boss_type;
                Box.ItemIndex = data.box_index;
                List<UnionBox> Ubox;
                int BoxId = data.award_id;
                Box.OpenBoxName = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
                // award_id / 100 picks the config group and award_id % 100 - 1 the entry. For
                // example, award_id 1203 reads entry 2 of group 12.
                UnionBoxDictionary.TryGetValue(BoxId / 100, out Ubox);
                Box.RewardNum = Ubox[BoxId - (BoxId / 100) * 100 - 1].BoxRewardNum;
                Box.ItemId = Ubox[BoxId - (BoxId / 100) * 100 - 1].BoxID;
                // Opening a box clears that boss's ready flag before UpdateSkipData recomputes the
                // skip list.
                UnionLevelDataArr[data.fb_lev - 1, data.boss_type - 1].IsGetReward = false;
                // Box type 1-4 takes one from BoxNum slot 0-3. Other types leave the counts as
                // they are.
                switch (Ubox[BoxId - (BoxId / 100) * 100 - 1].BoxType)
                {
                    case 1:
                        UnionBoxData.BoxNum[0]--;
                        break;
                    case 2:
                        UnionBoxData.BoxNum[1]--;
                        break;
                    case 3:
                        UnionBoxData.BoxNum[2]--;
                        break;
                    case 4:
                        UnionBoxData.BoxNum[3]--;
                        break;
                }
                UnionBoxList.Add(Box);
                UpdateSkipData();
                CSystemEventManager.Invoke(ESystemEventType.UpdateBoxData, 2);
                //更新首领箱子数据
                CSystemEventManager.Invoke(ESystemEventType.UpdateFbInfo, 1);
            }
            // Raised for both award types after a successful claim.
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateFactionInfo, null);
            CSystemEventManager.Invoke(ESystemEventType.UpdateUnionEctypePrompt);
        }
    }
    #endregion

    #region  ROOTSYSTEM_CS_QEQ_FACIONT_FBAWARD_INFO  请求首领击杀记录详细信息
    public void ROOTSYSTEM_CS_QEQ_FACIONT_FBAWARD_INFO(int Lev, int Type)
    {
        HeroEraProto.ReqFactionBossAeardInfoMsg data = new HeroEraProto.ReqFactionBossAeardInfoMsg();
        data.fb_lev = Lev;
        data.boss_type = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(data, (ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_QEQ_FACIONT_FBAWARD_INFO, null);
    }
    #endregion

    #region ROOTSYSTEM_SC_QEQ_FACIONT_FBAWARD_INFO  返回击杀记录详细信息
    void ROOTSYSTEM_SC_QEQ_FACIONT_FBAWARD_INFO(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetFactionBossAeardInfoMsg data = (HeroEraProto.RetFactionBossAeardInfoMsg)comm.Object;
        // Stores the boss as 0-based indices. The grid lookup below uses them directly.
        UnionBoxData.SectionId = data.fb_lev - 1;
        UnionBoxData.BossType = data.boss_type - 1;
        //获取箱子数量
        List<int[]> BoxStateList = UnionLevelDataArr[UnionBoxData.SectionId, UnionBoxData.BossType].BoxDataList;       
        // The first entry of the boss's box list supplies the config group, by its id / 100.
        UnionBoxDictionary.TryGetValue((BoxStateList[0])[0]/ 100, out UnionAllBox);
        // Column 1 of the i-th BoxDataList entry seeds the count for box type slot i, so the list
        // needs at least as many entries as BoxNum has slots.
        for (int i = 0; i < UnionBoxData.BoxNum.Length;i++ )
        {
            UnionBoxData.BoxNum[i] = (BoxStateList[i])[1];
        }
        UnionBoxList.Clear();
        // The list was just cleared, so this branch always runs.
        if (UnionBoxList.Count == 0)
        {
            List<UnionBox> Ubox;
            for (int i = 0; i < data.box_info.Count; i++)
            {
                UnionBox Box = new UnionBox();
                RoleMemberInfo killMember = null;
                MonoSingleton<LeagueDataManage>.instance.LeagueMemberDictionary.TryGetValue(data.box_info[i].league_id, out killMember);
                // Boxes opened by players not in the member dictionary are left out of the list
                // and do not lower BoxNum.
                if (killMember == null)
                    continue;
                Box.OpenBoxName = killMember.RoleName;
                int BoxId = data.box_info[i].award_id;
                UnionBoxDictionary.TryGetValue(BoxId / 100, out Ubox);
                Box.RewardNum = Ubox[BoxId - (BoxId / 100) * 100 - 1].BoxRewardNum;
                Box.ItemId = Ubox[BoxId - (BoxId / 100) * 100 - 1].BoxID;
                Box.ItemIndex = data.box_info[i].boss_index;
                // Each listed box lowers its type's count. For example, five type-2 boxes with
                // three opened leaves BoxNum[1] at 2.
                switch (Ubox[BoxId - (BoxId / 100) * 100 - 1].BoxType)
                {
                    case 1:
                        UnionBoxData.BoxNum[0]--;
                        break;
                    case 2:
                        UnionBoxData.BoxNum[1]--;
                        break;
                    case 3:
                        UnionBoxData.BoxNum[2]--;
                        break;
                    case 4:
                        UnionBoxData.BoxNum[3]--;
                        break;
                }                    
                UnionBoxList.Add(Box);
            }
        }
        // Raised with 1, where the box claim reply uses 2.
        CSystemEventManager.Invoke(ESystemEventType.UpdateBoxData, 1);
        //通知刷新详细数据.
    }
    #endregion

    #region ROOTSYSTEM_CS_REQ_BUY_FACIONT_FB_ATTNUM  购买攻击次数
    public void ROOTSYSTEM_CS_REQ_BUY_FACIONT_FB_ATTNUM()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.CmdMainType.SYSTEM_CS, (ushort)cmd.SYSTEMCmd.SC_REQ_BUY_FACIONT_FB_ATTNUM, null);
    }
    #endregion

    #region ROOTSYSTEM_SC_REQ_BUY_FACIONT_FB_ATTNUM  应答购买攻击次数
    private void ROOTSYSTEM_SC_REQ_BUY_FACIONT_FB_ATTNUM(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.RetBuyFactionFBAttNumMsg data = (HeroEraProto.RetBuyFactionFBAttNumMsg)comm.Object;
        // On failure the counts stay as they are, but the main panel still redraws.
        if(data.recode == 0)
        {
            NowUnionLevelData.AttNum = data.att_num;
            NowUnionLevelData.BuyAttNum = data. buy_att_num;
        }
        //刷新副本信息。
        CSystemEventManager.Invoke(ESystemEventType.UpdateMianPanel);
    }
    #endregion
    #endregion

    #region  自定义方法
    public void RewardSort()
        {
            // Unclaimed rewards sort first because false compares below true, and each group sorts
            // by ascending Id. For example, 1 claimed, 2 unclaimed and 3 unclaimed give the order
            // 2, 3, 1.
            LevelRewardData.Sort((data_a, data_b) =>
            {
                if (data_a.IsGet == data_b.IsGet)
                    return data_a.Id.CompareTo(data_b.Id);
                else
                    return data_a.IsGet.CompareTo(data_b.IsGet);
            });
        }

    #endregion

    #endregion
}
