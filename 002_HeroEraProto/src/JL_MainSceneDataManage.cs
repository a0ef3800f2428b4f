/*
 * Keeps the main-scene state for the wild map and reacts to server messages on root command 33. It
 * records monster spawns and removals, GVG siege progress, map changes and kill rewards, then
 * passes them on through CSystemEventManager events and the RoleUnitDataManage and SiegeDataManage
 * singletons. Client actions flow the other way: main-scene clicks are raycast and routed to
 * monster windows, and attack and kill requests go back to the server. An attack reply stores
 * which heroes fought a monster in ShowMainSceneRewardData, and the later reward message (33,14)
 * consumes that entry to post a chat record. It also loads the main and fight scenes, picks
 * background music from the game state, and cycles the camera through attackable monsters.
 */
using DataManage;
using Sellelio.Unity.Net.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 主场景数据管理类
/// </summary>
public class JL_MainSceneDataManage : MonoSingleton<JL_MainSceneDataManage>
{
    /// <summary>
    /// 自增加的Add_uID,用于怪物的uID和英雄的uID和Add_uID相加以覆盖相同的uID
    /// </summary>
    private static long Unit_uID = -1;

    /// <summary>
    /// Hands out ids counting down from -1: the first read returns -1, the next -2, and so on.
    /// Every read of this getter changes the shared static counter.
    /// </summary>
    public static long GetUnit_uID
    {
        get
        {
            long tuui = Unit_uID;
            Unit_uID -= 1;
            return tuui;
        }
    }

    /// <summary>
    /// Pending reward notes keyed by local monster uid (server uid + RoleUnitDataManage.Add_uID).
    /// AskAttackMonsterBack fills them, GetMainSceneRewardData removes them, and DelAllData wipes
    /// them.
    /// </summary>
    public Dictionary<long, MainSceneRewardData> ShowMainSceneRewardData = new Dictionary<long, MainSceneRewardData>();

    /// <summary>
    /// 所有怪物数据
    /// </summary>
    public List<ServerSendMonsterData> AllMousterDataList = new List<ServerSendMonsterData>();

    /// <summary>
    /// 是否在战斗场景，如果在，呢么就不执行怪物移动和英雄移动
    /// </summary>
    public bool isInFightScene = false;

    /// <summary>
    /// isInMainScene and MainSceneId together let SceneChange skip a reload when the requested map
    /// is already loaded. AddFightScene resets both, so the next return to the main scene always
    /// reloads.
    /// </summary>
    private bool isInMainScene = false;
    private int MainSceneId = 0;

    /// <summary>
    /// Cursor into RoleUnitListMonster used by ChangeCamanePos, walked from the end toward 0. A
    /// value of -1 means restart from the last monster, and AddMonsterUnit and DelAllData reset it
    /// to -1.
    /// </summary>
    private int _index = -1;

    public List<Transform> MainSceneBuildList = new List<Transform>();

    //类型
    public GameState NowGameState = GameState.Game_Normal;

    /// <summary>
    /// Routes built in InitData from Patrol_path rows whose Type is not 1. Each route is a 4-slot
    /// Vector3 array.
    /// </summary>
    public List<Vector3[]> PatrolPathList_In = new List<Vector3[]>();

    /// <summary>
    /// Routes from Patrol_path rows with Type 1, which is also the default when the column is
    /// missing.
    /// </summary>
    public List<Vector3[]> PatrolPathList_Out = new List<Vector3[]>();

    public int TestTime = 40;

    /// <summary>
    /// Scene chat lines grouped by the Type column of scene_chat. SceneChatData fills this once.
    /// </summary>
    public Dictionary<int, List<string>> DialogueDataDictionary = new Dictionary<int, List<string>>();

    /// <summary>
    /// 是否开启新功能
    /// </summary>
    public bool IsOpenFunction = false;

    /// <summary>
    /// Set by OnUpdateMap at the same time SiegeRewardData receives the notice's item list.
    /// </summary>
    public bool IsSiegeRewards = false;

    /// <summary>
    /// Item list taken from the map-change notice; each notice replaces it.
    /// </summary>
    public List<HeroEraProto.MonsterReward> SiegeRewardData = new List<HeroEraProto.MonsterReward>();

    /// <summary>
    /// 开放城池的数量
    /// </summary>
    public int NowOpenNum = 4;

    /// <summary>
    /// Scene resource name read from the wildmap row in SceneChange and handed to the scene loader.
    /// </summary>
    string sceneName = string.Empty;

    /// <summary>
    /// Small- and large-legion progress written by OnUpdateProgress. NowProgress_GVG comes from the
    /// first GVG step message; it is forced to 1 on a map-change notice and to 3 when the full
    /// monster list carries the map-change flag.
    /// </summary>
    public int NowProgress_XiaoJunTuan;
    public int NowProgress_DaJunTuan;
    public int NowProgress_GVG;

    private bool _IsUpdateMap;
    private bool _FirstGVG;
    public bool _IsGVG;

    /// <summary>
    /// The setter mirrors the value into SiegeDataManage.IsChangeMap so both singletons agree.
    /// Assign through the property, not the backing field, to keep them in step.
    /// </summary>
    public bool IsUpdateMap
    {
        get { return _IsUpdateMap; }
        set
        {
            _IsUpdateMap = value;
            MonoSingleton<SiegeDataManage>.instance.IsChangeMap = _IsUpdateMap;
        }
    }

    /// <summary>
    /// Uid of the monster the HUD or camera last targeted, set by AddMonsterUnit and
    /// ChangeCamanePos.
    /// </summary>
    long _lockID;

    /// <summary>
    /// 第一次的GVG
    /// </summary>
    public bool FirstGVG
    {
        get { return _FirstGVG; }
        // FirstGVG and IsGVG both write the same SiegeDataManage.IsSiege flag, so the last one set
        // wins. For example, FirstGVG = true followed by IsGVG = false leaves IsSiege false.
        set
        {
            _FirstGVG = value;
            MonoSingleton<SiegeDataManage>.instance.IsSiege = _FirstGVG;
        }
    }

    /// <summary>
    /// 是否开启gvg
    /// </summary>
    public bool IsGVG
    {
        get { return _IsGVG; }
        // _IsGVG is public, and assigning it directly skips the SiegeDataManage sync done here.
        // IsGVG also stops unit updates in UpdateData and selects siege music in PlayerMusic.
        set
        {
            _IsGVG = value;
            MonoSingleton<SiegeDataManage>.instance.IsSiege = _IsGVG;
        }
    }

    // *******Function***********
    public HeroEraProto.Request_HangUp_Reward_Ret RewardData = null;

    /// <summary>
    /// Wires each root-33 subcommand to its handler: 1 full monster list, 2 one spawn, 3 removal, 5
    /// kill reward event, 8 and 12 GVG step, 10 map change, 13 progress, 14 reward chat record, 15
    /// hang-up reward.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 1, GetServerAllMonsterData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 2, OnServerMousterAdd);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 8, OnServerGVGStep);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 12, FirstOnServerGVGStep);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 3, OnServerDeleteMouster);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 10, OnUpdateMap);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 13, OnUpdateProgress);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 5, OnRetMonsterReward);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 14, GetMainSceneRewardData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(33, 15, GetRequestRewardData);
    }

    /// <summary>
    /// 服务器下发所有怪物数据
    /// </summary>
    /// <param name="Command"></param>
    private void GetServerAllMonsterData(ProtobufCommand data)
    {
        // Records are appended, not replaced. If the full list arrives twice without DelAllData in
        // between, AllMousterDataList holds duplicate entries and InitData passes each one to
        // AddMonsterUnit again.
        HeroEraProto.SendAllWildData wildMonsterList = (HeroEraProto.SendAllWildData)data.Object;

        // A map-change flag ends siege mode: progress is forced to 3, IsGVG is cleared, and the
        // map event fires before any monster from this message is announced.
        if (wildMonsterList.is_change_map == 1)
        {
            IsUpdateMap = true;
            NowProgress_GVG = 3;
            IsGVG = false;
            CSystemEventManager.Trigger(ESystemEventType.JL_UpdateSceneMap);
        }
        else
        {
            IsUpdateMap = false;
        }

        for (int i = 0; i < wildMonsterList.all_monster_data.Count; i++)
        {
            ServerSendMonsterData data1 = new ServerSendMonsterData();
            data1.uID = wildMonsterList.all_monster_data[i].WildMonster_uid;
            data1.EventID = wildMonsterList.all_monster_data[i].WildMonster_id;

            // Each record is both kept, so InitData can rebuild units after a scene reload, and
            // announced at once through UpdateMainSceneMonster.
            AllMousterDataList.Add(data1);

            CSystemEventManager.Trigger(ESystemEventType.UpdateMainSceneMonster, data1);
        }
    }

    /// <summary>
    /// 服务器下发一个怪物数据
    /// </summary>
    /// <param name="Command"></param>
    private void OnServerMousterAdd(ProtobufCommand data)
    {
        // Single-spawn version of the bulk conversion: uid and event id are copied, stored and
        // announced the same way.
        HeroEraProto.WildMonsterProp wp = (HeroEraProto.WildMonsterProp)data.Object;
        ServerSendMonsterData data1 = new ServerSendMonsterData();
        data1.uID = wp.WildMonster_uid;
        data1.EventID = wp.WildMonster_id;
        AllMousterDataList.Add(data1);

        CSystemEventManager.Trigger(ESystemEventType.UpdateMainSceneMonster, data1);
    }

    /// <summary>
    /// 服务器下发GVG进度
    /// </summary>
    /// <param name="Command"></param>
    private void OnServerGVGStep(ProtobufCommand data)
    {
        HeroEraProto.FightCityStep_ToC wgsInfo = (HeroEraProto.FightCityStep_ToC)data.Object;
    }

    private void FirstOnServerGVGStep(ProtobufCommand data)
    {
        HeroEraProto.FightCityStep_ToC FightCityStep_ToC = (HeroEraProto.FightCityStep_ToC)data.Object;
        // Assigning FirstGVG also sets SiegeDataManage.IsSiege to true through its setter.
        NowProgress_GVG = FightCityStep_ToC.nstep;
        FirstGVG = true;
    }

    /// <summary>
    /// 服务器下发删除怪物数据
    /// </summary>
    /// <param name="Command"></param>
    private void OnServerDeleteMouster(ProtobufCommand Command)
    {
        HeroEraProto.DelMonster delmonster = (HeroEraProto.DelMonster)Command.Object;
        // Server uids are offset by RoleUnitDataManage.Add_uID to find the local unit; server uid
        // 5 is looked up as 5 + Add_uID. Only EventType_4 units are marked US_REMOVE, and
        // EventType_2 completes the small-legion guide step. Other types only get IsReceiveMsg.
        // The stored record in AllMousterDataList is left for DelMonsterUnit.
        MonsterUnit monster = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.GetUnit(delmonster.WildMonster_uid + RoleUnitDataManage.Add_uID);
        if (monster != null)
        {
            monster.IsReceiveMsg = true;
            if (monster.MonsterType == MonterEventType.EventType_4)
            {
                monster.UnitDataStates = Race.BeUnitState.US_REMOVE;  //设置怪物死亡状态
            }
            if (monster.MonsterType == MonterEventType.EventType_2)
            {
                MonoSingleton<NewGuideManager>.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_SMALL_CROPS);
            }
        }
        else
        {
            Logger.LogError(string.Format("服务器下发的怪物uID=>{0}<=不存在。", delmonster.WildMonster_uid + RoleUnitDataManage.Add_uID));
        }
    }

    #region 协议回调
    /// <summary>
    /// 服务器下发切换场景消息
    /// </summary>
    /// <param name="Command"></param>
    public void OnUpdateMap(ProtobufCommand data)
    {
        // Order matters here. IsGVG is cleared before PlayerMusic, so the state resolves to
        // Normal, Story or Fight rather than Siege. IsUpdateMap is then synced into
        // SiegeDataManage before its data is cleared, and units are re-enabled before
        // JL_UpdateSceneMap listeners run.
        HeroEraProto.NoticeChangeMap_ToC nctmInfo = (HeroEraProto.NoticeChangeMap_ToC)data.Object;

        NowProgress_GVG = 1;
        IsGVG = false;
        PlayerMusic();
        IsUpdateMap = true;
        IsSiegeRewards = true;
        MonoSingleton<SiegeDataManage>.instance.ClearData();
        SetRoleActive(true);
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateSceneMap);
        SiegeRewardData = nctmInfo.item_list;

        //播放剧情对话
        Property property = Config.Instance.GetRow(global::Config.Table.wildmap, MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
        // StoryId2 from the current map's wildmap row; 0 means no story, so the story panel opens
        // only for non-zero ids. The rewards panel opens in either case with argument 1.
        int id = property.GetProperty<int>(PID.StoryId2);
        if (id != 0)
            UIManager.Instance().OpenWindow(WinID.StoryPanel, null, id);

        UIManager.Instance().OpenWindow(WinID.JL_GetRewardsPanel, null, 1);
        MonoSingleton<NewGuideManager>.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_FINSHE_CITYWAR);
    }

    /// <summary>
    /// 服务器下发进度
    /// </summary>
    /// <param name="Command"></param>
    void OnUpdateProgress(ProtobufCommand data)
    {
        // Stores both counters, then notifies listeners with no payload; they read the values back
        // from this singleton.
        HeroEraProto.WildNotice_Info_ToC wnotieinfo = (HeroEraProto.WildNotice_Info_ToC)data.Object;
        NowProgress_XiaoJunTuan = wnotieinfo.small_wild;
        NowProgress_DaJunTuan = wnotieinfo.big_wild;

        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateProgress, null);

    }
    /// <summary>
    /// 服务器下发野怪奖励
    /// </summary>
    /// <param name="Command"></param>
    void OnRetMonsterReward(ProtobufCommand data)
    {
        // Only relays the kill payload to WildMonsterReward listeners; no local state changes.
        HeroEraProto.KillMonster_ToC killmonster = (HeroEraProto.KillMonster_ToC)data.Object;
        CSystemEventManager.Trigger(ESystemEventType.WildMonsterReward, killmonster);
    }

    void GetMainSceneRewardData(ProtobufCommand data)
    {
        HeroEraProto.KillMonster_ToC killmonster = (HeroEraProto.KillMonster_ToC)data.Object;

        // Builds the same key AskAttackMonsterBack used. If no note exists (the attack reply was
        // never handled, or the data was cleared), nothing is recorded.
        long uid = killmonster.WildMonster_uid + RoleUnitDataManage.Add_uID;
        if (ShowMainSceneRewardData.ContainsKey(uid))
        {
            string PlayerName = string.Empty;
            for (int i = 0; i < ShowMainSceneRewardData[uid].PlayerList.Count; i++)
            {
                // Joins hero names with "、" and no leading separator: heroes A, B and C give
                // "A、B、C".
                PlayerName += (PlayerName == string.Empty ? string.Empty : "、") + ShowMainSceneRewardData[uid].PlayerList[i].HeroData.Hero_Name;
            }

            List<RewardsRecord> rewardsRecord = new List<RewardsRecord>();
            for (int i = 0; i < killmonster.item_list.Count; i++)
            {
                RewardsRecord rd = new RewardsRecord();
                rd.itemID = killmonster.item_list[i].item_id;
                rd.itemCount = killmonster.item_list[i].item_num;

                rewardsRecord.Add(rd);
            }

            // Posts one chat record with text 48820, the joined names, the monster's Name (default
            // "Monster") and the items. The note is then dropped, so each attack yields at most
            // one record.
            MonoSingleton<ChatDataManager>.instance.UpdateMainUIRewardsRecord_AtkMonster(ShowMainSceneRewardData[uid].Monster.MonsterType, Config.instance.GetTextById(48820), PlayerName, ShowMainSceneRewardData[uid].Monster.MonsterData.GetProperty<string>(PID.Name, "Monster"), rewardsRecord);
            ShowMainSceneRewardData.Remove(uid);
        }
    }

    /// <summary>
    /// 检查副本是否在执行中响应
    /// </summary>
    /// <param name="data"></param>
    void GetRequestRewardData(ProtobufCommand data)
    {
        // The result is dropped while a story runs. Otherwise it is stored in RewardData for
        // OpenRewardsPanal listeners to read.
        HeroEraProto.Request_HangUp_Reward_Ret hrrr = (HeroEraProto.Request_HangUp_Reward_Ret)data.Object;
        if (MonoSingleton<Story>.instance.IsRunning)
            return;
        this.RewardData = hrrr;
        CSystemEventManager.Trigger(ESystemEventType.OpenRewardsPanal);
    }

    #endregion

    #region 发送协议
    /// <summary>
    /// 向服务器发送攻击死亡的野怪
    /// </summary>
    /// <param name="uID"></param>
    /// <param name="monsterData"></param>
    public void AskAttackDeathMonster(long uID, MonsterUnit monsterData)
    {
        HeroEraProto.KillMonster_ToS killmonster = new HeroEraProto.KillMonster_ToS();
        // The uid and hero uids are narrowed to int before sending. No reply callback is
        // registered for this request.
        killmonster.WildMonster_uid = ((int)uID);

        //发送上阵英雄数据
        for (int j = 0; j < monsterData.HeroDataList.Count; j++)
        {
            killmonster.hero_id.Add((int)monsterData.HeroDataList[j].uID);
        }

        MonoSingleton<NetworkManager>.Instance().SendMessageWithCD<HeroEraProto.KillMonster_ToS>(killmonster,
                     cmd.CmdRootType.CMD_ROOT_WILD_MONSTER,
                    cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, 0, null);

    }

    /// <summary>
    /// 向服务器发送攻击野怪 
    /// </summary>
    /// <param name="uID">用来设置怪物死亡状态</param>
    public void AskAttackMonster(long uID)
    {
        // Unlike the kill request, this registers AskAttackMonsterBack as the reply handler, which
        // creates the reward note.
        HeroEraProto.AttackMonster_ToS attMonster = new HeroEraProto.AttackMonster_ToS();
        attMonster.WildMonster_uid = (int)uID;
        MonoSingleton<NetworkManager>.Instance().SendMessageWithCD<HeroEraProto.AttackMonster_ToS>(attMonster,
                     cmd.CmdRootType.CMD_ROOT_WILD_MONSTER,
                    cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, 0, AskAttackMonsterBack,
                    cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, true);
    }

    /// <summary>
    /// 向服务器发送攻击野怪服务器相应
    /// </summary>
    /// <param name="Command"></param>
    private void AskAttackMonsterBack(ProtobufCommand Command)
    {
        HeroEraProto.AttackMonster_ToC attackInfo = (HeroEraProto.AttackMonster_ToC)Command.Object;
        // The reply is mapped back to the local unit through the Add_uID offset. Only the first
        // reply for a monster stores its heroes and the unit itself; later replies for the same
        // uid leave the note as it is. The key is monster.uID, which GetMainSceneRewardData must
        // reproduce as server uid + Add_uID.
        MonsterUnit monster = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.GetUnit(attackInfo.WildMonster_uid + RoleUnitDataManage.Add_uID);
        if (monster != null)
        {
            monster.IsReceiveMsg = true;

            //服务器响应战斗,开启弹出奖励框
            if (!ShowMainSceneRewardData.ContainsKey(monster.uID))
            {
                MainSceneRewardData wowData = new MainSceneRewardData();

                for (int i = 0; i < monster.HeroDataList.Count; i++)
                {
                    wowData.PlayerList.Add(monster.HeroDataList[i]);
                }
                wowData.Monster = monster;
                ShowMainSceneRewardData.Add(monster.uID, wowData);
            }

        }
        else
        {
            Logger.LogError(string.Format("服务器下发的怪物uID=>{0}<=不存在。", attackInfo.WildMonster_uid + RoleUnitDataManage.Add_uID));
        }
    }

    /// <summary>
    /// 向服务器发送攻城进度
    /// </summary>
    public void AskUpdateProgress()
    {
        // Sends payload 0 on 33/13; the answer is handled by OnUpdateProgress.
        MonoSingleton<NetworkManager>.Instance().SendMessage<int>(0, (ushort)33, (ushort)13);
    }
    #endregion

    /*********Function**********/

    /// <summary>
    /// NPC聊天随机数据
    /// </summary>
    public void SceneChatData()
    {
        // Loads once: any existing entry returns early, so later table changes are not picked up,
        // and the Clear below only ever runs on an empty dictionary.
        if (DialogueDataDictionary.Count > 0)
        {
            return;
        }

        DialogueDataDictionary.Clear();
        Dictionary<int, Property> scene_chat = Config.instance.GetTable(Config.Table.scene_chat);

        foreach (int key in scene_chat.Keys)
        {
            // A missing Content becomes the text "null", and a missing Type falls into group 1.
            string content = scene_chat[key].GetProperty<string>(PID.Content, "null");
            int type = scene_chat[key].GetProperty<int>(PID.Type, 1);

            if (DialogueDataDictionary.ContainsKey(type))
            {
                DialogueDataDictionary[type].Add(content);
            }
            else
            {
                List<string> dataList = new List<string>();
                dataList.Add(content);
                DialogueDataDictionary.Add(type, dataList);
            }
        }
    }

    /// <summary>
    /// 播放音乐
    /// </summary>
    public void PlayerMusic()
    {
        // Fight scene wins first; otherwise story, then siege (IsGVG), then normal. Music plays
        // only if the matching scene singleton exists.
        if (SceneManager.GetActiveScene().name == "FightScene")
        {
            NowGameState = GameState.Game_Fight;
            if (JL_FightScene.instance != null)
            {
                PlayBGM(JL_FightScene.instance.FightAudioSource);
            }

        }
        else
        {
            if (MonoSingleton<Story>.instance.IsRunning == true)
            {
                NowGameState = GameState.Game_Story;
            }
            else if (IsGVG == true)
            {
                NowGameState = GameState.Game_Siege;
            }
            else
            {
                NowGameState = GameState.Game_Normal;
            }

            if (JL_MainScene.instance != null)
            {
                PlayBGM(JL_MainScene.instance.MainAudioSource);
            }

        }
    }

    void PlayBGM(AudioSource audioSource)
    {
        // Without a SceneResource row for the map, the source keeps its own clip: it is muted
        // according to MusicOn and started looping if idle.
        string musicId = "bgm_waterarea";
        float volume = 0.3f;

        Property sceneResource = Config.Instance.GetRow(Config.Table.SceneResource, MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
        if (sceneResource == null)
        {
            audioSource.mute = !(MonoSingleton<HelperDataManager>.instance.MusicOn);
            if (!audioSource.isPlaying)
            {
                audioSource.loop = true;
                audioSource.Play();
            }
        }
        else
        {
            // With a row, volume defaults to 0.8 and the column matching NowGameState names the
            // clip, defaulting to "10001".
            volume = sceneResource.GetProperty<float>(PID.Volumn, 0.8f);
            switch (NowGameState)
            {
                case GameState.Game_Story:
                    musicId = sceneResource.GetProperty<string>(PID.Novice_Bgm, "10001");
                    Utils.PlayBGM(audioSource, "Bgm", musicId, volume);
                    break;
                case GameState.Game_Normal:
                    musicId = sceneResource.GetProperty<string>(PID.Main_Bgm, "10001");
                    Utils.PlayBGM(audioSource, "Bgm", musicId, volume);
                    break;
                case GameState.Game_Siege:
                    musicId = sceneResource.GetProperty<string>(PID.Siege_Bgm, "10001");
                    Utils.PlayBGM(audioSource, "Bgm", musicId, volume);
                    break;
                case GameState.Game_Fight:
                    musicId = sceneResource.GetProperty<string>(PID.Fight_Bgm, "10001");
                    Utils.PlayBGM(audioSource, "Bgm", musicId, volume);
                    break;
            }

        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData()
    {
        // Paths are built only when both lists are empty, so repeated InitData calls keep the
        // first set.
        if (PatrolPathList_Out.Count <= 0 && PatrolPathList_In.Count <= 0)
        {
            PatrolPathList_Out.Clear();
            PatrolPathList_In.Clear();
            //巡逻路线
            Dictionary<int, Property> patrol_path = Config.instance.GetTable(Config.Table.Patrol_path);
            List<float[]> pathList = null;
            foreach (Property pt in patrol_path.Values)
            {
                pathList = pt.GetProperty<List<float[]>>(PID.Path);
                // Each route has exactly 4 slots; a path row with fewer points leaves the trailing
                // slots at Vector3.zero.
                Vector3[] pathTrans = new Vector3[4];
                if (pt.GetProperty<int>(PID.Type, 1) == 1)
                {
                    for (int i = 0; i < pathList.Count; i++)
                    {
                        pathTrans[i] = new Vector3(pathList[i][0], pathList[i][1], pathList[i][2]);
                    }
                    PatrolPathList_Out.Add(pathTrans);
                }
                else
                {
                    for (int i = 0; i < pathList.Count; i++)
                    {
                        pathTrans[i] = new Vector3(pathList[i][0], pathList[i][1], pathList[i][2]);
                    }
                    PatrolPathList_In.Add(pathTrans);
                }
                pathList.Clear();
            }
        }

        // After paths and chat, units are rebuilt from AllMousterDataList without tips (showTips
        // false). Enemy patrols start only when no story is running.
        SceneChatData();
        MonoSingleton<RoleUnitDataManage>.instance.InitData();
        for (int i = 0; i < AllMousterDataList.Count; i++)
        {
            AddMonsterUnit(AllMousterDataList[i].EventID, AllMousterDataList[i].uID, false);
        }

        if (!MonoSingleton<Story>.instance.IsRunning)
            MonoSingleton<SiegeDataManage>.instance.InitEnemyPatrol();
    }

    /// <summary>
    /// 点击主场景事件
    /// </summary>
    public void MainSceneClickEvent()
    {
        // Only the first collider hit is used. Its tag picks the action and its GameObject name
        // carries the id.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            //点击建筑怪
            if (hit.collider.tag.Equals(FightTeamTag.MainSceneBuild))
            {
                hit.collider.GetComponentInParent<JL_MainsceneBuild>().ClickBuild();
            }
            //点击怪物
            else if (hit.collider.tag == FightTeamTag.ClickAttMouster)
            {
                long monsterUID = 0;
                // Monster colliders are named by their local uid, so a collider named "1005" calls
                // ClickMonster(1005). A non-numeric name is only logged.
                if (long.TryParse(hit.collider.name, out monsterUID))
                {
                    ClickMonster(monsterUID);
                }
                else
                {
                    Logger.LogError("点击野怪,名字转为long类型出错==>名字:" + hit.collider.name);
                }
            }
            //点击大野怪
            else if (hit.collider.tag == FightTeamTag.ClickAttWorldBoss)
            {
                int monsterID = 0;
                if (int.TryParse(hit.collider.name, out monsterID))
                {
                    // World boss ids are parsed as int and passed straight to GetUnit with no
                    // offset added.
                    MonsterUnit monster = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.GetUnit(monsterID);
                    if (monster != null)
                    {
                        ClickWorldBoss(monster);
                    }
                }
                else
                {
                    Logger.LogError("点击野怪,名字转为int类型出错==>名字:" + hit.collider.name);
                }
            }
            else if (hit.collider.tag == FightTeamTag.CountryCity)
            {
                int countryCityID = 0;
                if (int.TryParse(hit.collider.name, out countryCityID))
                {
                    // Country city ids are only forwarded as an event; nothing else happens here.
                    CSystemEventManager.Trigger(ESystemEventType.JL_ClickCountryCity, countryCityID);
                }
                else
                {
                    Logger.LogError("点击野怪,名字转为int类型出错==>名字:" + hit.collider.name);
                }
            }
        }
    }

    /// <summary>
    /// 点击怪物做相应事件
    /// </summary>
    /// <param name="Monster_uID"></param>
    public void ClickMonster(long Monster_uID)
    {
        // Locked monsters show tip 40137 and open nothing. Type 2 opens JL_ATTMonsterUI, types 3
        // and 7 open JL_ATTMonsterInFigh, and every other type does nothing on click.
        MonsterUnit monster = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.GetUnit(Monster_uID);
        if (monster != null)
        {
            //处于保护状态
            if (monster.IsLock)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40137));
                return;
            }

            //打开怪物窗口
            switch (monster.MonsterType)
            {
                //动态生成的小怪
                case MonterEventType.EventType_1:
                    break;
                //EventType_2: 小蝈蝈团、大蝈蝈团  ATT
                case MonterEventType.EventType_2:
                    UIManager.Instance().OpenWindow(WinID.JL_ATTMonsterUI, null, monster);
                    break;
                //EventType_3:野怪，是自动刷新的,  
                case MonterEventType.EventType_3:
                    UIManager.Instance().OpenWindow(WinID.JL_ATTMonsterInFigh, null, monster);
                    break;
                //EventType_4 攻城事件, 这类事件第一次存进怪物列表,不点击打开窗口.gvg战斗平台ATT 
                case MonterEventType.EventType_4:
                    break;
                //EventType_5野怪，是自动刷新的,  
                case MonterEventType.EventType_5:
                    break;
                //EventType_6'抢粮食'的事件类型
                case MonterEventType.EventType_6:
                    break;
                //世界boss
                case MonterEventType.EventType_7:
                    UIManager.Instance().OpenWindow(WinID.JL_ATTMonsterInFigh, null, monster);
                    break;
                default:
                    break;

            }
        }
        else
        {
            Logger.LogError("未发现点击野怪uID:" + Monster_uID);
        }
    }

    void ClickWorldBoss(MonsterUnit data)
    {
        // Only EventType_8 reacts, by asking WordBoosDataManage to enter the boss map.
        switch (data.MonsterType)
        {
            case MonterEventType.EventType_8:
                MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_ENTER_MAP();
                break;
        }
    }

    /// <summary>
    /// 自动执行消息请求
    /// </summary>
    public void UpdateData()
    {
        //战斗中计时器暂停
        if (MonoSingleton<Story>.instance.IsRunning)
        {
            // Per-tick order: nothing runs during a story; siege data updates otherwise; units and
            // tips update only outside GVG.
            return;
        }

        MonoSingleton<SiegeDataManage>.instance.UpdateData();
        //攻城战斗中一个计时器。
        if (IsGVG)
        {
            return;
        }

        MonoSingleton<RoleUnitDataManage>.instance.UpdateData();
        UITipManager.Instance().UpdateData();

    }

    /// <summary>
    /// 设置Role激活状态
    /// </summary>
    /// <param name="IsActive"></param>
    public void SetRoleActive(bool IsActive)
    {
        MonoSingleton<RoleUnitDataManage>.instance.SetAllDataActive(IsActive);
    }

    /// <summary>
    /// 怪物进出战斗,更新巡逻
    /// </summary>
    public void AddPatrolHeroUnit(long uID)
    {
        // Both methods forward the local uid to RoleUnitDataManage to start or stop patrol.
        MonoSingleton<RoleUnitDataManage>.instance.BeginPatrol(uID);
    }
    public void DelPatrolHeroUnit(long uID)
    {
        MonoSingleton<RoleUnitDataManage>.instance.CancelPatrol(uID);
    }

    /// <summary>
    /// 驻守怪物进出场景
    /// </summary>
    /// <param name="EventID"></param>
    /// <param name="uID"></param>
    /// <param name="id"></param>
    public void AddMonsterUnit(int EventID, long uID, bool showTips)
    {
        // Only types 2, 3 and 4 get a HUD entry, and a null result from creation does nothing.
        // Adding one resets the camera cursor and retargets _lockID to the new unit.
        MonsterUnit newMonster = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.CreateMonsterUnit(EventID, uID);

        if (newMonster != null)
        {
            //小蝈蝈团11001 ; 大蝈蝈团 11002; 攻城战 17001
            if (newMonster.MonsterType == MonterEventType.EventType_2 ||
                newMonster.MonsterType == MonterEventType.EventType_3 ||
                newMonster.MonsterType == MonterEventType.EventType_4)
            {
                if (newMonster.MonsterType == MonterEventType.EventType_2)
                {
                    CSystemEventManager.Trigger(ESystemEventType.AddMonsterTwo);
                }

                _index = -1;
                _lockID = newMonster.uID;

                HUDDrawUI draw = new HUDDrawUI();
                draw.ShowTips = showTips;
                draw.S_MessageType = EventID;
                draw.IsAddEventMessage = true;
                //攻城战和世界boss启用target提示
                if (newMonster.MonsterType == MonterEventType.EventType_4)
                {
                    // Siege events point the HUD at StaticbTransfromArr[5] and use
                    // UIGVG_ATTButton. GVG_OnelyID stores the uid with the Add_uID offset removed.
                    draw._WinID = WinID.UIGVG_ATTButton;
                    draw.HUD_Target = JL_MainScene.StaticbTransfromArr[5];
                    GVG_OnelyID = newMonster.uID - RoleUnitDataManage.Add_uID;
                }
                CSystemEventManager.Invoke(ESystemEventType.JL_HUDAdd, draw);

            }

        }
    }

    /// <summary>
    /// Uid, without the Add_uID offset, of the most recent siege-event monster added in
    /// AddMonsterUnit.
    /// </summary>
    public long GVG_OnelyID;

    //计时器提示处理
    public void DelMonsterUnit(long uID)
    {
        // Finds the stored record by uid to learn its event id and removes only the first match.
        // With no match, EventID stays 0 and the wildevent lookup for 0 decides whether the HUD is
        // touched.
        int EventID = 0;
        for (int i = 0; i < AllMousterDataList.Count; i++)
        {
            ServerSendMonsterData data = AllMousterDataList[i];
            if (data.uID == uID)
            {
                EventID = AllMousterDataList[i].EventID;
                AllMousterDataList.Remove(AllMousterDataList[i]);
                break;
            }
        }

        Property row = Config.instance.GetRow(Config.Table.wildevent, EventID);

        if (row != null)
        {
            // Event_Type above 1 (default 0) sends an empty JL_HUDDel payload.
            int eType = row.GetProperty<int>(PID.Event_Type, 0);
            //目标是大边栏小怪团,回复大边栏提示
            if (eType > 1)
            {
                HUDDrawUI draw = new HUDDrawUI();
                CSystemEventManager.Invoke(ESystemEventType.JL_HUDDel, draw);

            }

        }
    }

    /// <summary>
    /// 获得怪物数量
    /// </summary>
    /// <returns></returns>
    public int GetMonsterCount()
    {
        // Counts units of types 2 to 4, the same set AddMonsterUnit gives HUD entries.
        int count = 0;
        for (int i = 0; i < MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count; i++)
        {
            MonsterUnit RoLeunit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[i];
            if (RoLeunit.MonsterType == MonterEventType.EventType_2 ||
                RoLeunit.MonsterType == MonterEventType.EventType_3 ||
                RoLeunit.MonsterType == MonterEventType.EventType_4)
            {
                count += 1;
            }
        }
        return count;
    }

    public int GetNewEventID()
    {
        // Scans from the end, so it returns the ID of the last-listed type 2 to 4 monster, or 0
        // when there is none.
        for (int i = MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count - 1; i >= 0; i--)
        {
            MonsterUnit RoLeunit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[i];
            if (RoLeunit.MonsterType == MonterEventType.EventType_2 ||
                RoLeunit.MonsterType == MonterEventType.EventType_3 ||
                RoLeunit.MonsterType == MonterEventType.EventType_4)
            {
                return RoLeunit.ID;
            }
        }
        return 0;
    }

    /// <summary>
    /// 切换镜头焦点
    /// </summary>
    public void ChangeCamanePos(bool IsChangeIcon = true, bool smallarmy = false)
    {
        // First pass walks RoleUnitListMonster backward from _index for an unlocked target: type 2
        // only when smallarmy, types 2 to 4 otherwise. It moves CameraFollowTarget to it and opens
        // its window after 0.4 s. A window already pending returns at once.
        int oldIndex = _index;

        // An out-of-range cursor wraps to the last element; with 6 monsters and _index -1, the
        // scan starts at 5.
        if (_index <= -1 || _index >= MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count)
        {
            _index = MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count - 1;
        }

        for (int i = _index; i >= 0; i--)
        {
            MonsterUnit RoLeunit2 = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index];
            _lockID = RoLeunit2.uID;
            if (MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].uID == _lockID)
            {
                Transform CameraTarget = JL_MainScene.instance.transform.Find("CameraFollowTarget").transform;
                if (CameraTarget)
                {
                    if (!IsOpenAtkMonsterWindow)
                    {
                        MonsterUnit RoLeunit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index];
                        if (smallarmy)
                        {
                            if (RoLeunit != null && !RoLeunit.IsLock)
                            {
                                //小蝈蝈团
                                if (RoLeunit.MonsterType == MonterEventType.EventType_2)
                                {
                                    IsOpenAtkMonsterWindow = true;
                                    StartCoroutine(OpenAttMonsterWindow(MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].uID));
                                    // Keeps the current height and sits 5 units lower on z:
                                    // OriginalPos (10, 0, 20) puts the target at (10, y, 15).
                                    CameraTarget.localPosition = new Vector3(MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].OriginalPos.x,
                                                                              CameraTarget.localPosition.y,
                                                                              MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].OriginalPos.z - 5);
                                    // Moves the cursor past the chosen monster, so the next call
                                    // continues with the one before it.
                                    _index -= 1;
                                    break;
                                }
                            }
                        }
                        else if (RoLeunit != null && !RoLeunit.IsLock)
                        {
                            //小蝈蝈团//野怪战斗
                            if (RoLeunit.MonsterType == MonterEventType.EventType_2 ||
                                RoLeunit.MonsterType == MonterEventType.EventType_3 ||
                                RoLeunit.MonsterType == MonterEventType.EventType_4)
                            {
                                IsOpenAtkMonsterWindow = true;
                                StartCoroutine(OpenAttMonsterWindow(MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].uID));
                                CameraTarget.localPosition = new Vector3(MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].OriginalPos.x,
                                                                          CameraTarget.localPosition.y,
                                                                          MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index].OriginalPos.z - 5);
                                _index -= 1;
                                break;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }

            }

            // Steps the cursor down each time an entry is not chosen.
            _index -= 1;

        }

        // Second pass: if no unlocked candidate exists anywhere (type 2 only when smallarmy), show
        // tip 40261 and stop.
        bool Isbreak = true;

        for (int i = 0; i < MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count; i++)
        {
            MonsterUnit RoLeunit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[i];
            if (smallarmy)
            {
                if (!RoLeunit.IsLock && RoLeunit.MonsterType == MonterEventType.EventType_2)
                {
                    Isbreak = false;
                    break;
                }
            }
            else if (!RoLeunit.IsLock)
            {
                Isbreak = false;
                break;
            }
        }

        if (Isbreak)
        {
            UITipManager.Instance().ShowTipByID(40261);
            return;
        }

        // With IsChangeIcon false the cursor is restored, so focusing the camera does not advance
        // the HUD cycle.
        if (!IsChangeIcon)
        {
            _index = oldIndex;
            return;
        }

        // Third pass sends a HUD update for the next unlocked type 2 to 4 monster from the cursor,
        // wrapping at the start and trying at most Count entries.
        for (int i = 0; i < MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count; i++)
        {
            if (_index <= -1 || _index >= MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count)
            {
                _index = MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster.Count - 1;
            }

            MonsterUnit RoLeunit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListMonster[_index];

            //小蝈蝈团,野怪 ，攻城事件显示
            if (RoLeunit.MonsterType == MonterEventType.EventType_2 ||
                RoLeunit.MonsterType == MonterEventType.EventType_3 ||
                RoLeunit.MonsterType == MonterEventType.EventType_4)
            {
                if (!RoLeunit.IsLock)
                {
                    _lockID = RoLeunit.uID;

                    HUDDrawUI draw = new HUDDrawUI();
                    draw.S_MessageType = RoLeunit.ID;
                    CSystemEventManager.Invoke(ESystemEventType.JL_HUDUpdate, draw);
                    return;
                }
            }

            _index -= 1;
        }

    }

    /// <summary>
    /// Set before the coroutine starts and cleared after ClickMonster, so ChangeCamanePos returns
    /// early during the 0.4 s wait.
    /// </summary>
    bool IsOpenAtkMonsterWindow = false;
    IEnumerator OpenAttMonsterWindow(long uID)
    {
        yield return new WaitForSeconds(0.4f);
        ClickMonster(uID);
        IsOpenAtkMonsterWindow = false;
    }

    /// <summary>
    /// 清理所有Monster数据
    /// </summary>
    public void DelAllData()
    {
        // Clears units, stored records, the cursor, the HUD, siege data, reward notes and the
        // hotel hero list. SceneChange calls this when IsCleanData is set.
        MonoSingleton<RoleUnitDataManage>.instance.ClearAllData();
        AllMousterDataList.Clear();
        _index = -1;
        HUDDrawUI draw = new HUDDrawUI();
        CSystemEventManager.Invoke(ESystemEventType.JL_HUDDel, draw);
        MonoSingleton<SiegeDataManage>.instance.ClearData();

        ShowMainSceneRewardData.Clear();
        // 清理旅馆内英雄的HeroDataManager.heroIdsInHotel
        MonoSingleton<RoleUnitDataManage>.instance.RefreshHeroHotel();
    }
    /// <summary>
    /// 更新场景
    /// </summary>
    /// <param name="IsCleanData"></param>
    /// <param name="id"></param>
    public void UpdateScene(bool IsCleanData, int _MapID = 0, System.Action callback = null)
    {
        IsBeginStory();
        // A map id of 0 means the player's current MapId.
        int MapID = _MapID != 0 ? _MapID : MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId;
        SceneChange(MapID, IsCleanData, callback);
    }

    /// <summary>
    /// 场景切换
    /// </summary>
    /// <param name="_MapID"></param>
    private void SceneChange(int _MapID, bool IsCleanData, System.Action callback = null)
    {
        // If the same map is already active, the callback runs at once with no reload and no data
        // cleanup, even when IsCleanData is true.
        if (isInMainScene && MainSceneId == _MapID)
        {
            if (callback != null)
                callback();
            return;
        }

        // State is updated before the lookup. If wildmap lacks the id, the state still changes and
        // the callback still runs.
        MainSceneId = _MapID;
        isInMainScene = true;
        isInFightScene = false;

        Dictionary<int, Property> wildMaps = Config.instance.GetTable(Config.Table.wildmap);
        Property wildMap = null;
        if (wildMaps.TryGetValue(_MapID, out wildMap))
        {
            sceneName = wildMap.GetProperty<string>(PID.Scene_Resource, "null");
            if (IsCleanData)
            {
                DelAllData();
            }

            JL_SceneManager _sceneMgr = MonoSingleton<JL_SceneManager>.instance;
            string _sName = sceneName;
            bool _anim = false;
            bool _isAsync = true;
            // After the async load, every root object of the active scene is activated before the
            // caller's callback runs.
            Action _callback = delegate
            {
                foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects())
                {
                    go.gameObject.SetActive(true);
                }
                if (callback != null)
                    callback();
            };
            _sceneMgr.LoadSceneByName(_sName, _anim, _isAsync, _callback, LoadType.LoadScene);

        }
        else
        {
            Debug.LogError("配置表wildmap,没有发现MapID:" + _MapID);
            if (callback != null)
                callback();
        }
    }

    /// <summary>
    /// 增加战斗场景
    /// </summary>
    public void AddFightScene(System.Action callback = null)
    {
        // Re-entry guard: while already in the fight scene, the call does nothing and the callback
        // is not invoked.
        if (isInFightScene)
        {
            return;
        }

        //初始化英雄战斗设置数据，否则战斗场景无法加载英雄
        MonoSingleton<RoleUnitDataManage>.instance.ChangeScene();

        // Hides the main scene and resets the main-scene flags so a later SceneChange reloads it.
        // The guide is disabled until ProcessJudge re-enables it.
        if (JL_MainScene.instance != null)
            JL_MainScene.instance.gameObject.SetActive(false);

        MainSceneId = 0;
        isInMainScene = false;
        isInFightScene = true;

        MonoSingleton<NewGuideManager>.instance.GuideEnable = false;
        // This runs after the null check above and is guarded the same way.
        if (JL_MainScene.instance != null)
            JL_MainScene.instance.DelEvent();
        // The fight scene loads asynchronously with the animation flag set; the caller's callback
        // runs when loading finishes.
        MonoSingleton<JL_SceneManager>.instance.LoadSceneByName("FightScene", true, true, () =>
        {
            if (callback != null)
                callback();

        }, LoadType.LoadFightScene);
    }

    /// <summary>
    /// 是否开始剧情
    /// </summary>
    /// <returns></returns>
    private bool IsBeginStory()
    {
        // FirstStrike 0 means the opening story should start.
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.FirstStrike == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 处理判断
    /// </summary>
    public void ProcessJudge()
    {

        // The story is initialised and run only when FirstStrike is 0 and Story already reports
        // IsRunning. The guide is re-enabled and music is re-picked in every case.
        if (IsBeginStory())
        {
            if (MonoSingleton<Story>.Instance().IsRunning)
            {
                MonoSingleton<Story>.Instance().InitData();
                MonoSingleton<UserDataManager>.Instance().AnnounTrigger = true;
                MonoSingleton<Story>.Instance().RunStory();
            }
        }
        MonoSingleton<NewGuideManager>.instance.GuideEnable = true;


        PlayerMusic();
    }

}
