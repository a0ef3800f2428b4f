/*
 * Drives the main scene. Awake publishes the single instance, and Start closes open windows, finds
 * or adds the AudioSource under Setting, fills the static target array, draws the buildings,
 * copies them into JL_MainSceneDataManage and subscribes eight event handlers. Start then opens
 * the windows queued in UIManager.OutFightOpanWinList, requests world-boss data and starts the
 * guide one frame later through a coroutine. FixedUpdate advances JL_MainSceneDataManage on each
 * physics step, and OnDestroy clears the instance and removes the same eight handlers.
 * MainSceneRewardData pairs a hero list with one monster.
 */
using HeroEraProto;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class MainScene : JL_Scene
{
}
public class JL_MainScene : MonoBehaviour
{
    private static JL_MainScene _instance = null;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before Awake and after this object is
    /// destroyed.
    /// </summary>
    public static JL_MainScene instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Static, so it keeps the last scene's transforms until Start overwrites all six slots with
    /// Traget1 to Traget6 under Map/Build_17/Target. A missing child leaves null in its slot.
    /// </summary>
    public static Transform[] StaticbTransfromArr = new Transform[6];

    public AudioSource MainAudioSource
    {
        get
        {
            return m_AudioSource;
        }

        private set
        {
            m_AudioSource = value;
        }
    }

    /// <summary>
    /// Looks up the CameraControl child on every access rather than caching it.
    /// </summary>
    public CameraControl GetCameraControl
    {
        get
        {
            return transform.Find("CameraControl").GetComponent<CameraControl>();
        }
    }

    private void Awake()
    {
        _instance = this;
    }

    // Use this for initialization
    void Start()
    {
        UIManager.Instance().CloseAll(false);

        // GetComponent gives null when Setting has no AudioSource; one is then added so
        // MainAudioSource is not left null.
        m_AudioSource = transform.Find("Setting").GetComponent<AudioSource>();
        if (m_AudioSource == null)
        {
            m_AudioSource = transform.Find("Setting").gameObject.AddComponent<AudioSource>();
        }

        for (int i = 0; i < StaticbTransfromArr.Length; i++)
        {
            StaticbTransfromArr[i] = transform.Find("Map/Build_17/Target/Traget" + (i + 1));
        }

        var tempTransform = transform.Find("Map/Build_17");
        // The wide 65 x 5 x 10 collider goes with the first building model. UpdateSceneButton
        // switches to BuildModel1 with a 10 x 10 x 10 collider.
        if (tempTransform.Find("BuildModel").gameObject.activeSelf == true)
        {
            tempTransform.Find("BoxCollider").localScale = new Vector3(65, 5, 10);
        }

        var tempBuildEvent = transform.Find("Map").GetComponent<JL_MainBuiLdEvent>();
        // Draws the buildings before the list is copied below, so the manager receives the
        // transforms SetBuildData has just activated.
        tempBuildEvent.SetBuildData();

        if (tempBuildEvent != null)
        {
            MonoSingleton<JL_MainSceneDataManage>.Instance().MainSceneBuildList.Clear();

            // Copies all but the last two entries; for example, 18 entries give elements 0 to 15.
            for (int i = 0; i < tempBuildEvent.MainSceneBuildList.Count - 2; i++)
            {
                MonoSingleton<JL_MainSceneDataManage>.Instance().MainSceneBuildList.Add(tempBuildEvent.MainSceneBuildList[i]);
            }
        }

        // Listeners are added before DoAnything, so events raised while it opens windows reach
        // this scene's handlers.
        AddEvent();
        DoAnything();

        MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_REQ_BOSSACTIVE_INFO();

        StartCoroutine(NewGuide());

        OpenRewardsPanal();

        SetBoxCollider(true);
    }

    /// <summary>
    /// Waits one frame, so the guide and broadcast start only after Start has finished.
    /// </summary>
    IEnumerator NewGuide()
    {
        yield return null;
        MonoSingleton<NewGuideManager>.instance.TriggerNewGuide();
        UITipManager.Instance().OpenBroadcast();
    }

    /// <summary>
    /// Ticks the scene data manager at the physics rate rather than once per rendered frame.
    /// </summary>
    private void FixedUpdate()
    {
        MonoSingleton<JL_MainSceneDataManage>.instance.UpdateData();
    }

    void OnDestroy()
    {
        _instance = null;
        DelEvent();
    }
    private AudioSource m_AudioSource;
    private Transform CountryMap;
    /// <summary>
    /// Runs the post-load work in order. If an exception is thrown it is logged, and the remaining
    /// steps are skipped, including clearing the queued windows.
    /// </summary>
    private void DoAnything()
    {
        try
        {
            MonoSingleton<JL_MainSceneDataManage>.instance.ProcessJudge();
            CSystemEventManager.Trigger(ESystemEventType.DrawKinName);

            // Handles each queued window in order. The country-battle and union entries need extra
            // setup; any other window ID is opened with its stored args.
            for (int i = 0; i < UIManager.Instance().OutFightOpanWinList.Count; i++)
            {
                if (UIManager.Instance().OutFightOpanWinList[i].NextOpenWin == WinID.CountryBattlePanel)
                {
                    MonoSingleton<CountryBattleManage>.instance.IsFromAtt = true;
                    CityData tempCityData = null;
                    if (MonoSingleton<CountryBattleManage>.instance.AggerssionDictionary.TryGetValue(MonoSingleton<CountryBattleManage>.instance.NowOpenCityID, out tempCityData))
                    {
                        // A MyData state of 0 or 100 opens HarryPanel and any other state opens
                        // BattlePanel. Both cross-server requests below are sent either way, even
                        // when NowOpenCityID is not in AggerssionDictionary.
                        if (MonoSingleton<CountryBattleManage>.instance.MyData.State == 0 || MonoSingleton<CountryBattleManage>.instance.MyData.State == 100)
                        {
                            UIManager.Instance().OpenWindow(WinID.HarryPanel, null, tempCityData, 0);
                        }
                        else
                        {
                            UIManager.Instance().OpenWindow(WinID.BattlePanel, null, tempCityData, 0);
                        }
                    }
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSINFO();
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCITYINFO(MonoSingleton<CountryBattleManage>.instance.NowOpenCityID, 1);
                }
                else if (UIManager.Instance().OutFightOpanWinList[i].NextOpenWin == WinID.UnionEctype)
                {
                    // UnionPanel is opened before UnionEctype, and then the faction list is
                    // requested.
                    UIManager.Instance().OpenWindow(WinID.UnionPanel);
                    UIManager.Instance().OpenWindow(WinID.UnionEctype);
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REQLIST();
                }
                else
                {
                    UIManager.Instance().OpenWindow(UIManager.Instance().OutFightOpanWinList[i].NextOpenWin, null, UIManager.Instance().OutFightOpanWinList[i].args);
                }
            }

            // Cleared after the loop so each queued window opens only once.
            UIManager.Instance().OutFightOpanWinList.Clear();

            MonoSingleton<JL_MainSceneDataManage>.instance.InitData();

            MainSceneCameraMove.IsRun = true;

            Main.instance.CameraCtrl.AlignTo(GetCameraControl);

            // Switches Build_17 to its second model only when the manager asks for a map update
            // and no story is running.
            if (MonoSingleton<JL_MainSceneDataManage>.instance.IsUpdateMap && !MonoSingleton<Story>.instance.IsRunning)
            {
                UpdateSceneButton();
            }

            StartCoroutine(UpdateHeroHotelTask());
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    /// <summary>
    /// Requests hero hotel data 1.2 seconds after DoAnything starts this coroutine.
    /// </summary>
    IEnumerator UpdateHeroHotelTask()
    {
        yield return new WaitForSeconds(1.2f);
        MonoSingleton<HeroDataManager>.instance.UpdateHeroHotelAsk();
    }

    #region 网络数据

    private void AddEvent()
    {
        CSystemEventManager.AddEventListener(ESystemEventType.OpenRewardsPanal, OpenRewardsPanal);

        CSystemEventManager.AddEventListener(ESystemEventType.TriggerNewGuide, TriggerNewGuide);

        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_MapID, ChangeMap);

        CSystemEventManager.AddEventListener<GeneralHotel>(ESystemEventType.JL_UpdateAddHero, UpdateAddHero);

        CSystemEventManager.AddEventListener<bool>(ESystemEventType.BeginWorldBoss, BeginWorldBoss);

        CSystemEventManager.AddEventListener(ESystemEventType.addCreateCountryMap, addCreateCountryMap);

        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateSceneMap, UpdateSceneButton);

        CSystemEventManager.AddEventListener<DataManage.ServerSendMonsterData>(ESystemEventType.UpdateMainSceneMonster, AddMonster);
    }

    public void DelEvent()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.OpenRewardsPanal, OpenRewardsPanal);

        CSystemEventManager.RemoveEventListener(ESystemEventType.TriggerNewGuide, TriggerNewGuide);

        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_MapID, ChangeMap);

        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateSceneMap, UpdateSceneButton);

        CSystemEventManager.RemoveEventListener<GeneralHotel>(ESystemEventType.JL_UpdateAddHero, UpdateAddHero);

        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.BeginWorldBoss, BeginWorldBoss);

        CSystemEventManager.RemoveEventListener(ESystemEventType.addCreateCountryMap, addCreateCountryMap);

        CSystemEventManager.RemoveEventListener<DataManage.ServerSendMonsterData>(ESystemEventType.UpdateMainSceneMonster, AddMonster);
    }

    /// <summary>
    /// 打开奖励面板
    /// </summary>
    private void OpenRewardsPanal()
    {
        // The flag is cleared before the panel opens, so the function notice appears once each
        // time the flag is set.
        if (MonoSingleton<JL_MainSceneDataManage>.instance.IsOpenFunction == true)
        {
            MonoSingleton<JL_MainSceneDataManage>.instance.IsOpenFunction = false;
            UIManager.Instance().OpenWindow(WinID.FuncNoticePanel);
        }
        // Opens the rewards panel with argument 0 only when it is not already flagged open, no
        // guide step is active and no story is running.
        if (!MonoSingleton<JL_SignInDataManage>.instance.IsOpenRewardsPanal && !MonoSingleton<NewGuideManager>.Instance().IsDoingGuide && !MonoSingleton<Story>.instance.IsRunning)
        {
            UIManager.Instance().OpenWindow(WinID.JL_GetRewardsPanel, null, 0);
        }
        if (Main.instance.IsShowNotice && MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddres != string.Empty)
        {
            // IsShowNotice is cleared whenever the announcement address is non-empty, even if the
            // notice is then held back by AnnounTrigger or a running story.
            Main.instance.IsShowNotice = false;
            if (!MonoSingleton<UserDataManager>.Instance().AnnounTrigger && !MonoSingleton<Story>.instance.IsRunning)
            {
                UIManager.Instance().OpenWindow(WinID.NoticePanel, null, MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddres);
                // Marks the announcement as shown, so later calls skip it while this flag stays
                // set.
                MonoSingleton<UserDataManager>.Instance().AnnounTrigger = true;
            }
        }
    }

    private void UpdateAddHero(GeneralHotel _GeneralHotel)
    {
        MonoSingleton<RoleUnitDataManage>.instance.CreateHeroUnit(_GeneralHotel.HeroData, _GeneralHotel.uID);
    }
    private void AddMonster(DataManage.ServerSendMonsterData data)
    {
        MonoSingleton<JL_MainSceneDataManage>.instance.AddMonsterUnit(data.EventID, data.uID, true);
    }

    private void BeginWorldBoss(bool IsDrawBoss)
    {
        if (IsDrawBoss == true)
        {
            MonoSingleton<WordBoosDataManage>.instance.AddBoosModel();
        }
        else
        {
            MonoSingleton<WordBoosDataManage>.instance.DelBoosModel();
        }
    }

    private void addCreateCountryMap()
    {
        // The country map is instantiated only once and reused, but InitCityMap runs on every
        // event.
        if (CountryMap == null)
        {
            var temTran = GameObject.Instantiate(Resources.Load("UI/CountryBattleMap")) as GameObject;
            CountryMap = temTran.transform;
        }
        MonoSingleton<CountryBattleManage>.instance.InitCityMap(CountryMap);
    }

    private void UpdateSceneButton()
    {
        // Hides the first model, shows BuildModel1 and shrinks the collider to 10 on each axis,
        // replacing the wide scale Start may have set.
        Transform tempTrans = transform.Find("Map/Build_17").transform;
        tempTrans.Find("BuildModel").gameObject.SetActive(false);
        tempTrans.Find("BuildModel1").gameObject.SetActive(true);
        tempTrans.Find("BoxCollider").localScale = new Vector3(10, 10, 10);
    }

    private void ChangeMap(int arg1, int arg2)
    {
        // Passes the second argument to UpdateScene and resets NowProgress_GVG to 0.
        MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(true, arg2, null);
        MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_GVG = 0;
    }

    #endregion
    private void TriggerNewGuide()
    {
        StartCoroutine(NewGuide());
    }

    /// <summary>
    /// Shows or hides this whole scene object, not only a collider.
    /// </summary>
    public void SetBoxCollider(bool IsShow)
    {
        gameObject.SetActive(IsShow);
    }
}

/// <summary>
/// Each instance creates its own hero list and its own MonsterUnit.
/// </summary>
public class MainSceneRewardData
{
    public List<HeroUnit> PlayerList = new List<HeroUnit>();
    public MonsterUnit Monster = new MonsterUnit();
}
