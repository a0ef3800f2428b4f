/*
 * Holds the campaign's progress in memory and carries the level traffic to and from the server.
 * Init registers six reply handlers, then builds every chapter and level from the config tables
 * with all levels locked except the first. Server reports then pass through UpdateLevel, which
 * marks levels passed and opens the next one in chapter order. A fight request stores its type,
 * chapter and level so the quit request can report the same fight, and each reply updates the
 * level's counts and raises a system event for listeners. Every handler finds its level through
 * GetLevel.
 */
using System.Collections.Generic;
using cmd;
using HeroEraProto;
using Race;
using Sellelio.Unity.Net.Client;

/// <summary>
/// The campaign's levels: the chapters and their levels from the chapter_map table with the
/// state the server reports for each (passed, open, locked), and the level fight's requests:
/// start a fight, report its result, sweep.
/// </summary>
public class LevelDataManager : MonoSingleton<LevelDataManager>
{
    /// <summary>Level states: open to fight (not passed yet), passed, locked.</summary>
    public const int State_Pass = 1;
    public const int State_Open = 0;
    public const int State_Lock = 2;

    /// <summary>
    /// Ordered by chapter id, and each chapter's levels are in ascending level id; UpdateLevel's
    /// search for the next level relies on both orders.
    /// </summary>
    public List<ChapterEntity> ChapterDataList = new List<ChapterEntity>();
    /// <summary>
    /// Keyed by level id and replaced as a whole, not merged, on each load.
    /// </summary>
    public Dictionary<int, Property> LevelConfigList = new Dictionary<int, Property>();
    public List<GuideFightData> GuideFightList = new List<GuideFightData>();
    public int CurrentMaxChapterId;
    /// <summary>
    /// These two ids advance only when the first level is opened at load or when UpdateLevel opens
    /// a locked level, so they name the furthest level opened so far.
    /// </summary>
    public int CurrentMaxLevelId;
    /// <summary>
    /// Set from the server's battle reply, not from the request.
    /// </summary>
    public int NowLevelId;
    /// <summary>
    /// Copied from CurrentMaxLevelId when a fight result arrives, so after a first win it names the
    /// level that win just opened.
    /// </summary>
    public int NextLevelId;

    /// <summary>
    /// Set by the last fight request and read back by the quit request; a second request before
    /// quitting overwrites them.
    /// </summary>
    private FBType m_eFightType;
    private int m_iFightChapterId;
    private int m_iFightLevelId;

    protected override void Init()
    {
        base.Init();
        // Each handler sits under the same root type, and the matching requests are sent by the
        // public methods below.
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_SC_AREA_FB_DATA_SEND, ROOTFB_SC_AREA_FB_DATA_SEND);
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_SC_PASS_ONE_FB_SEND, ROOTFB_SC_PASS_ONE_FB_SEND);
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_SC_FB_BATTLE, ROOTFB_SC_FB_BATTLE);
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_SC_QUIT_FB_BATTLE_RETURN, ROOTFB_SC_QUIT_FB_BATTLE_RETURN);
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN, ROOTFB_SC_USE_CD_FB_BATTLE_RETURN);
        NetworkManager.Instance().RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_SC_FB_BUYNUMRET, ROOTFB_SC_FB_BUYNUMRET);
        // The config load follows registration; until server reports arrive, every level except
        // the first stays locked.
        LoadLevelConfig();
    }

    /// <summary>
    /// Builds the chapters from the level rows (their Map_Id), every level locked until the
    /// server says otherwise, and the tutorial fights from the guide table.
    /// </summary>
    private void LoadLevelConfig()
    {
        ChapterDataList.Clear();
        // A missing table gives an empty dictionary, which leaves no chapters and skips opening
        // the first level.
        LevelConfigList = Config.Instance.GetTable(Config.Table.chapter_map) ?? new Dictionary<int, Property>();
        List<int> levelIds = new List<int>(LevelConfigList.Keys);
        // Sorting the keys adds each chapter's levels in ascending id order, so rows listed as
        // 1003, 1001, 1002 are added as 1001, 1002, 1003.
        levelIds.Sort();
        foreach (int levelId in levelIds)
        {
            Property row = LevelConfigList[levelId];
            // Every level starts locked; only server reports, or the first-level step below,
            // change that.
            LevelEntity level = new LevelEntity(row, 0, State_Lock);
            // The first row seen for a chapter creates it, so the chapter takes its name and
            // background from its lowest level id.
            ChapterEntity chapter = ChapterDataList.Find(x => x.ChartetId == level.ChapterId);
            if (chapter == null)
            {
                chapter = new ChapterEntity();
                chapter.ChartetId = level.ChapterId;
                chapter.Name = row.GetProperty<string>(PID.Chapter, string.Empty);
                chapter.Icon = row.GetProperty<string>(PID.Background, string.Empty);
                chapter.Site = new List<int[]>();
                ChapterDataList.Add(chapter);
            }
            chapter.LevelDataList.Add(level);
            // Site gets one entry per level at the same index as LevelDataList; a row without a
            // Site falls back to {0, 0}.
            chapter.Site.Add(row.GetProperty<int[]>(PID.Site) ?? new int[] { 0, 0 });
        }
        ChapterDataList.Sort((a, b) => a.ChartetId.CompareTo(b.ChartetId));
        GuideFightList.Clear();
        Dictionary<int, Property> guides = Config.Instance.GetTable(Config.Table.Newly_Fight);
        if (guides != null)
        {
            // Guide fights follow the dictionary's value order, and none are added when the table
            // is missing.
            foreach (Property guide in guides.Values)
            {
                GuideFightData data = new GuideFightData();
                data.property = guide;
                GuideFightList.Add(data);
            }
        }
        // Only the first level of the first chapter opens locally, with its full challenge count;
        // empty data skips this step.
        if (ChapterDataList.Count > 0 && ChapterDataList[0].LevelDataList.Count > 0)
        {
            LevelEntity first = ChapterDataList[0].LevelDataList[0];
            first.State = State_Open;
            first.RemainChanllengeTimes = first.MaxChanllengeTimes;
            CurrentMaxChapterId = first.ChapterId;
            CurrentMaxLevelId = first.LevelId;
        }
    }

    /// <summary>
    /// A linear search over all chapters that returns the first level with that id, or null.
    /// </summary>
    private LevelEntity GetLevel(int levelId)
    {
        for (int i = 0; i < ChapterDataList.Count; i++)
        {
            LevelEntity level = ChapterDataList[i].LevelDataList.Find(x => x.LevelId == levelId);
            if (level != null)
            {
                return level;
            }
        }
        return null;
    }

    public bool CheckPassLevel(int levelId)
    {
        LevelEntity level = GetLevel(levelId);
        return level != null && level.State == State_Pass;
    }

    /// <summary>
    /// A level the server reports: passed when it has stars, and the level after the last
    /// passed one becomes the current (open) one.
    /// </summary>
    private void UpdateLevel(FBProp fb)
    {
        // Ids with no level from the config are ignored.
        LevelEntity level = GetLevel(fb.fb_id);
        if (level == null)
        {
            return;
        }
        // The server's counts always replace the local ones, whatever the level's state.
        level.RemainChanllengeTimes = fb.remain_times;
        level.BuyTimes = fb.buy_times;
        // Any star count above zero means passed; zero stars only opens a locked level and never
        // turns a passed level back to open.
        if (fb.fb_star > 0)
        {
            level.State = State_Pass;
            // a guide level (its Type naming a Newly_Fight row) passes that tutorial fight in the guide list
            GuideFightData guide = GuideFightList.Find(x => x.property.GetProperty<int>(PID.Id) == level.LevelType);
            if (guide != null)
            {
                guide.IsPass = true;
            }
            LevelEntity next = null;
            // The loop finds the chapter that holds this level by reference. The next level is the
            // following one in that chapter, or else the first level of the next chapter; e.g.
            // after the last level of chapter 2 it is chapter 3's first level, and after the very
            // last level it is null.
            for (int i = 0; i < ChapterDataList.Count && next == null; i++)
            {
                List<LevelEntity> levels = ChapterDataList[i].LevelDataList;
                int index = levels.IndexOf(level);
                if (index >= 0)
                {
                    next = index + 1 < levels.Count ? levels[index + 1]
                        : (i + 1 < ChapterDataList.Count && ChapterDataList[i + 1].LevelDataList.Count > 0 ? ChapterDataList[i + 1].LevelDataList[0] : null);
                }
            }
            // Only a locked successor is opened and moves the current maximum. When reports come
            // in ascending order, the maximum ends on the level after the last passed one.
            if (next != null && next.State == State_Lock)
            {
                next.State = State_Open;
                // Opening refills the count to its maximum; a later report for that level replaces
                // it.
                next.RemainChanllengeTimes = next.MaxChanllengeTimes;
                CurrentMaxChapterId = next.ChapterId;
                CurrentMaxLevelId = next.LevelId;
            }
        }
        else if (level.State == State_Lock)
        {
            level.State = State_Open;
        }
    }

    private void ROOTFB_SC_AREA_FB_DATA_SEND(ProtobufCommand protobufCommand)
    {
        AreaFBDataReturn msg = protobufCommand.Object as AreaFBDataReturn;
        if (msg == null)
        {
            return;
        }
        // Levels are applied in message order, area by area, so the opening of successors follows
        // that order.
        for (int i = 0; i < msg.all_area_fb_data.Count; i++)
        {
            for (int j = 0; j < msg.all_area_fb_data[i].fb.Count; j++)
            {
                UpdateLevel(msg.all_area_fb_data[i].fb[j]);
            }
        }
    }

    private void ROOTFB_SC_PASS_ONE_FB_SEND(ProtobufCommand protobufCommand)
    {
        FBProp msg = protobufCommand.Object as FBProp;
        if (msg != null)
        {
            UpdateLevel(msg);
            // The event fires after the state update, so listeners read the new state.
            CSystemEventManager.Trigger(ESystemEventType.ROOTFB_SC_PASS_ONE_FB_SEND);
        }
    }

    /// <summary>
    /// Asks to fight a level; the fight starts when the server agrees.
    /// </summary>
    public void ROOTFB_CS_FB_BATTLE(FBType fbType, int chapterId, int levelId)
    {
        // These are stored before sending so that ROOTFB_CS_QUIT_FB_BATTLE reports this fight.
        m_eFightType = fbType;
        m_iFightChapterId = chapterId;
        m_iFightLevelId = levelId;
        FBBattleRequest request = new FBBattleRequest();
        request.fb_type = fbType;
        request.area_fb_id = chapterId;
        request.fb_id = levelId;
        NetworkManager.Instance().SendMessage(request, (ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_CS_FB_BATTLE);
    }

    /// <summary>
    /// The server agreed (retcode 0): the fight scene opens and the level's battle starts in it;
    /// a guide level (its Type naming a Newly_Fight row) fights that tutorial fight.
    /// </summary>
    private void ROOTFB_SC_FB_BATTLE(ProtobufCommand protobufCommand)
    {
        FBBattleReturn msg = protobufCommand.Object as FBBattleReturn;
        // A null message or a non-zero retcode does nothing, so the prepare and choose windows
        // stay open.
        if (msg == null || msg.retcode != 0)
        {
            return;
        }
        NowLevelId = msg.fb_id;
        UIManager.Instance().CloseWindow(WinID.JL_FightPrepare);
        UIManager.Instance().CloseWindow(WinID.JL_LevelChoose);
        // This callback runs when the fight scene has been added. A level with a non-zero Type
        // takes the guide setup, which is not given main; SetRaceMain runs only when the chosen
        // setup returns true.
        MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(() =>
        {
            GeMain main = new GeMain();
            LevelEntity level = GetLevel(msg.fb_id);
            if (level != null && level.LevelType != 0 ? NoSingleton<BeRaceData>.Instance().InitDataFromNewGuide(level.LevelType) : NoSingleton<BeRaceData>.Instance().InitDataFromLevel(msg.fb_id, main))
            {
                JL_FightScene.instance.SetRaceMain(main);
            }
        });
    }

    /// <summary>
    /// Reports the fight's end (battle_rezult 1 for a win); the reply carries the rewards.
    /// </summary>
    public void ROOTFB_CS_QUIT_FB_BATTLE(bool bWin)
    {
        QuitFBBattleRequest request = new QuitFBBattleRequest();
        request.fb_type = m_eFightType;
        request.area_fb_id = m_iFightChapterId;
        request.fb_id = m_iFightLevelId;
        // Any result other than a win is sent as 0.
        request.battle_rezult = bWin ? 1 : 0;
        NetworkManager.Instance().SendMessage(request, (ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_CS_QUIT_FB_BATTLE_REQUEST);
    }

    private void ROOTFB_SC_QUIT_FB_BATTLE_RETURN(ProtobufCommand protobufCommand)
    {
        QuitFBBattleReturn msg = protobufCommand.Object as QuitFBBattleReturn;
        if (msg == null)
        {
            return;
        }
        // The reply's counts replace the level's; an unknown level still passes the result on to
        // listeners.
        LevelEntity level = GetLevel(msg.fb_id);
        if (level != null)
        {
            level.RemainChanllengeTimes = msg.fb_times;
            level.BuyTimes = msg.fb_buytimes;
        }
        // CurrentMaxLevelId has already moved if a pass report for this fight arrived before this
        // reply.
        NextLevelId = CurrentMaxLevelId;
        CSystemEventManager.Trigger<QuitFBBattleReturn>(ESystemEventType.Fight_ReceiveResult, msg);
    }

    public void ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST(FBType fbType, int chapterId, int levelId, FBSweepType sweepType)
    {
        UseCDFBBattleRequest request = new UseCDFBBattleRequest();
        request.fb_type = fbType;
        request.area_fb_id = chapterId;
        request.fb_id = levelId;
        request.sweep_type = sweepType;
        NetworkManager.Instance().SendMessage(request, (ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST);
    }

    private void ROOTFB_SC_USE_CD_FB_BATTLE_RETURN(ProtobufCommand protobufCommand)
    {
        UseCDFBBattleReturn msg = protobufCommand.Object as UseCDFBBattleReturn;
        if (msg == null)
        {
            return;
        }
        // The remaining-count event fires only for a known level, while the sweep result event
        // always fires.
        LevelEntity level = GetLevel(msg.fb_id);
        if (level != null)
        {
            level.RemainChanllengeTimes = msg.remain_times;
            CSystemEventManager.Trigger<int>(ESystemEventType.Level_RemainChallengeTimes, msg.remain_times);
        }
        CSystemEventManager.Trigger<UseCDFBBattleReturn>(ESystemEventType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN, msg);
    }

    /// <summary>Buys num more fights of a level.</summary>
    public void ROOTFB_CS_FB_BUYNUM(int chapterId, int levelId, int num)
    {
        UserFBNumBuyRequest request = new UserFBNumBuyRequest();
        request.area_fb_id = chapterId;
        request.fb_id = levelId;
        request.num = num;
        NetworkManager.Instance().SendMessage(request, (ushort)CmdRootType.CMD_ROOT_FB, (ushort)CmdMainType.ROOTFB_CS_FB_BUYNUM);
    }

    private void ROOTFB_SC_FB_BUYNUMRET(ProtobufCommand protobufCommand)
    {
        UserFBNumBuyReturn msg = protobufCommand.Object as UserFBNumBuyReturn;
        // A null message, a non-zero retcode or an unknown level all return with no change and no
        // event.
        LevelEntity level = msg == null || msg.retcode != 0 ? null : GetLevel(msg.fb_id);
        if (level == null)
        {
            return;
        }
        level.RemainChanllengeTimes = msg.remain_times;
        level.BuyTimes = msg.buy_times;
        CSystemEventManager.Trigger<int>(ESystemEventType.Level_RemainChallengeTimes, msg.remain_times);
    }
}
