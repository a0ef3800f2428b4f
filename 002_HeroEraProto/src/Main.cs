/*
 * Bootstraps and supervises the game client as a single scene component. Awake attaches platform
 * components and records the first Main as the static instance. Start runs a coroutine that may
 * show a splash transform, then DoInit creates the UI manager, the network callbacks, the
 * data-manager singletons and the stage table. ReLogin tears everything down through UnInit and
 * replays InitData and Start, so DoInit and UnInit must stay paired. Keyed lock tables drive a
 * full-screen collider and an input validator that block touches while waits are pending. The
 * remaining members are thin forwarders to native Android or iOS components, chosen by runtime
 * platform and SDK_Type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

/// <summary>
/// 游戏总管理器
/// </summary>
[RequireComponent(typeof(Utils))]
[RequireComponent(typeof(Config))]
[RequireComponent(typeof(CacheBundle))]
public class Main : MonoBehaviour
{
    /// <summary>
    /// Keys for the touch lock kept in lockDic1. A key counts as locking while its stored value is
    /// 1, and the screen stays blocked while any key in either lock table is 1.
    /// </summary>
    public enum LockKey
    {
        HeartWaiting, //等待响应

        SendMsg,      //发送消息
        ChangeScene,  //切场景
        ChangeUI,     //切UI
        PlaySeq,      //序列
        PlayMagic,    //法术

        PlayAnim,     //动画
        PlayAudio,    //声音

        CameraFade,   //镜头颜色的渐变
        Spawn,        //兵线

        MovingCamera, //移动镜头
    }
    public bool IsDownloadRes = false;//是否能下载资源

    public Font baseFont;
    /// <summary>
    /// Static, so it keeps its value across ReLogin. CloseAdvertisingBtn sets it to false and then
    /// asks an open main panel to refresh.
    /// </summary>
    public static bool ShowAdvertising = true;
	/// <summary>
	/// Set once by InitData to the first Main that reaches it and read by both instance accessors.
	/// UnInit does not clear it.
	/// </summary>
	private static Main _instance;

    /// <summary>
    /// When true, Start returns before the Init coroutine, so no managers, stages or network
    /// callbacks are created.
    /// </summary>
    public bool Local = false;
    public bool ChildrenProtectedEnabled = false;
    public string persistentDataPath = string.Empty;
    public bool IsShowNotice = true;
    //过场动画图片
    public Transform startTex;
    /// <summary>
    /// Set the first time the splash is shown, so an Init run started by ReLogin skips the
    /// three-second splash and only waits for the end of a frame.
    /// </summary>
    bool IsInitTex = false;
    // 【海外-定义】 获得组件信息 安卓设备接口及IOS内购接口
    public Android AndroidComponent;
    /// <summary>
    /// Looked up on the first DoInit. On every later DoInit the same component has its bundles
    /// cleared instead of being looked up again.
    /// </summary>
    private CacheBundle m_CacheBundle;
    private string m_NowLoginID = string.Empty;
    public bool IsOpenWX_QQLogin = false;    //是否开启微信QQ登陆  :有的项目不需要此接口，需要时开启

    #region 声音 改变音效饰演此处
    public AudioSource m_AudioSound;
    #endregion

    #region IOS内购参数
    public IAPInterface m_IAPInterface;
    #endregion
    
	#region (AudioSound) 
	///播放音效接口
    public void PlaySound(int id)
    {
        // m_AudioSound is null until InitData creates the AudioSound child, so calls made earlier
        // are ignored. The sound entry is looked up by id, Pack and SoundName default to empty
        // strings, and the volume is always 1.0.
        if (m_AudioSound != null)
        {
            Utils.PlayEffectSound(m_AudioSound, Utils.SetSoundTypeID(id).GetProperty<string>(PID.Pack, string.Empty), Utils.SetSoundTypeID(id).GetProperty<string>(PID.SoundName, string.Empty), 1.0f);
        }

    }
    //播放音效接口2
    public void PlaySound(AudioSource Sound, int id)
    {
        // Same lookup as the first overload, but it plays on a source the caller supplies and
        // skips the call when that source is null.
        if (Sound != null)
        {
            Utils.PlayEffectSound(Sound, Utils.SetSoundTypeID(id).GetProperty<string>(PID.Pack, string.Empty), Utils.SetSoundTypeID(id).GetProperty<string>(PID.SoundName, string.Empty), 1.0f);
        }
    }
    public void PlayEffect(int id)
    {
        if (m_AudioSound != null)
        {
            // Same id lookup as PlaySound, but routed through PlayButtonEffect on the shared
            // source.
            Utils.PlayButtonEffect(m_AudioSound, Utils.SetSoundTypeID(id).GetProperty<string>(PID.Pack, string.Empty), Utils.SetSoundTypeID(id).GetProperty<string>(PID.SoundName, string.Empty), 1.0f, false);
        }
    }
	#endregion

    /// <summary>
	/// 获取Main实例
	/// </summary>
	public static Main instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Method form of the instance property. Both return the same static field, which is null
    /// before the first InitData.
    /// </summary>
    public static Main Instance()
    {
        return _instance;
    }

    /// <summary>
    /// False after Awake and set to true by ReLogin before the teardown starts.
    /// </summary>
    bool m_IsRestart;
    public bool IsRestart
    {
        get { return m_IsRestart; }
        set { m_IsRestart = value; }
    }

    /// <summary>
    /// Raised by DoInit after every singleton has been created and before InitStage. Subscribers
    /// can reach the managers, but no stage has been entered yet. It is raised again on each
    /// ReLogin.
    /// </summary>
    public event VoidCallback OnInited;
    public bool IsDisconnectionLogin = false;
    /// <summary>
    /// 游戏当前正在使用的ServerInfo
    /// 当有特殊服务器时，这个无效，使用SpecialServerIP，SpecialServerPort
    /// </summary>
    public ServerManager.ServerInfo NowServerInfo;

    public string NowLoginID
    {
        get { return m_NowLoginID; }
        set { m_NowLoginID = value; }
    }
    /// <summary>
    /// 获取服务器列表的URL地址
    /// </summary>
    [Tooltip("获取登录区服,只需修改游戏ID")]
    public string ServerRuestAddress = "http://game.example/api.php?c=Game&action=serverlist&game_id=1";
    /// <summary>
    /// 游戏ID
    /// </summary>
    [Tooltip("必填，当前游戏ID与区服中的游戏ID一致")]
    public string NowGameID = string.Empty;
    /// <summary>
    /// 如果这个不是为空，那么就代表是特殊服务器登录，对应的IP是这个。如果是特殊服务器，忽略NowServerInfo
    /// </summary>
    public string SpecialServerIP = "s1.server.example";
    public int SpecialServerPort = 8102;


    public bool IsCommercialPackage
    {
        // Any non-empty SpecialServerIP marks the build as commercial. With the inspector default
        // this is true until that field is cleared.
        get { return !string.IsNullOrEmpty(SpecialServerIP); }
    }
 
    public int PreloadFeatureMemory = 150;
    public SDKType SDK_Type;
    public LanguageType Language_Type;
    //游戏场景引用
    private CGameStageBase[] stages = new CGameStageBase[(int)StageType.Max];
    public StageType InitStatge = StageType.None;
    private StageType curStage = StageType.None;
    public StageType CurStage { get { return curStage; } }

    /// <summary>
    /// Created by InitLoadingAnim. Its collider is the full-screen touch blocker switched by
    /// MsgWaitingCollider, and its Loading child is the spinner shown by HeartWaiting.
    /// </summary>
    private GameObject msgWaiting;
    private GameObject LoadingAnimation;

    public bool PlayNewPlayerAnim = false;

    /// <summary>
    /// 当前镜头上的声音组件
    /// </summary>
    public static AudioSource audioSource
    {
        get
        {
            // Prefers the camera under CameraCtrl. Otherwise it falls back to Camera.main, which
            // is null when no camera is tagged MainCamera, and the call then throws.
            if (instance.CameraCtrl != null && instance.CameraCtrl.ControledCamera != null)
            {
                return instance.CameraCtrl.ControledCamera.GetComponent<AudioSource>();
            }
            return Camera.main.GetComponent<AudioSource>();
        }
    }

    /// <summary>
    /// 摄像机控制
    /// </summary>
    public CameraControl CameraCtrl { get; private set; }
    public UICamera UICamera { get; private set; }

    //---------------------初始化,如果再增加预加载资源,请添加在Init() 方法内----------------------------

    void Awake()
    {
        // Flags are reset and platform components are attached before InitData. InitData calls
        // InitLoginQQ on the ITenceWxLogin component that InitIosCompenent adds on iPhone.
        IsRestart = false;
        IsDisconnectionLogin = false;
        InitIosCompenent();
        if (SDK_Type == SDKType.SDK_QuickSDK)
        {
        }
        InitData();
    }
    //组件
    private void InitIosCompenent()
    {
        // Both fields are assigned before the platform check, so on every platform they hold
        // whatever components are already attached, possibly null.
        AndroidComponent   = GetComponent<Android>();
        m_IAPInterface     = GetComponent<IAPInterface>();
        //目标平台选择
        if (Application.platform != RuntimePlatform.IPhonePlayer)
            return;
        #region IOS内购管理
        IAPInterface mIAP = GetComponent<IAPInterface>();
        if (mIAP == null)
        {
            gameObject.AddComponent<IAPInterface>();
        }
        #endregion
       
        ITenceWxLogin mQQIOS = GetComponent<ITenceWxLogin>();
        // Added only when IsOpenWX_QQLogin is set. InitData uses the same two conditions before
        // calling InitLoginQQ.
        if (mQQIOS == null && IsOpenWX_QQLogin)
        {
            gameObject.AddComponent<ITenceWxLogin>();
        }
    }


    void InitData()
    {      
        //日志输出
        IsShowNotice = true;
        Logger.isDegLog = false;
        try
        {
            // Only the first Main becomes the instance. A second copy logs an error and skips all
            // of the setup below, leaving its cameras and audio source unset.
            if (_instance != null)
            {                
                Logger.LogError(string.Format("The second instance:{0}: come out!!!!", this.name));
                return;
            }
            _instance = this;
            persistentDataPath = Application.persistentDataPath;
            // Needs children at CameraControl and UIRoot/2DCamera. FindChild returns null when a
            // child is missing, and the GetComponent call then throws into the catch below.
            CameraCtrl = transform.FindChild("CameraControl").GetComponent<CameraControl>(); CameraCtrl.name = "Main_CameraControl";
            UICamera = transform.FindChild("UIRoot/2DCamera").GetComponent<UICamera>();
            //音效挂载
			#region Main中需要的客户端组件
            GameObject audioSound = new GameObject(); audioSound.name = "AudioSound";
            // worldPositionStays false keeps the new child at the local origin under Main.
            audioSound.transform.SetParent(transform, false);
            audioSound.AddComponent<AudioSource>();
            this.m_AudioSound = audioSound.GetComponent<AudioSource>();
			#endregion

            Screen.sleepTimeout = -1; //设置Handheld灭屏时间，可用整数为单位秒，也可用-1代表永不灭屏
            if (baseFont != null)
            {
                // Asks the dynamic font to place the characters of testTxt.sChaneseTxt in its
                // texture up front.
                baseFont.RequestCharactersInTexture(testTxt.sChaneseTxt);
            }
            //IOS下平台SDK 微信
            if (Application.platform == RuntimePlatform.IPhonePlayer && IsOpenWX_QQLogin)
            {

                GetComponent<ITenceWxLogin>().InitLoginQQ();
            }
        }
        catch (System.Exception ex)
        {
            // Any exception in setup is logged and swallowed. Fields after the failing step stay
            // unset, but Awake still completes.
            Debug.LogException(ex);
        }
    }

    void Start()
    {
        if (Local) return;
        // Initialisation is deferred to a coroutine so that the splash can be timed before DoInit
        // runs.
        StartCoroutine(Init());
    }


    IEnumerator Init()
    {
        // On the first run with a splash, it shows the splash for three seconds and hides it.
        // Every other run waits only until the end of the current frame before DoInit.
        if(startTex != null && !IsInitTex)
        {
            IsInitTex = true;
            startTex.gameObject.SetActive(true);
            yield return new WaitForSeconds(3.0f);
            startTex.gameObject.SetActive(false);
        }
        else
        {
            yield return new WaitForEndOfFrame();
        }

        DoInit();
    }

    void DoInit()
    {
        try
        {          
            // Order: the UI manager is initialised first, then the bundle cache is fetched or
            // cleared, then Utils, all before any data manager is created.
            UIManager.Instance().Init();
            //缓存管理类
            if (m_CacheBundle == null)
            {
                m_CacheBundle = GetComponent<CacheBundle>();
            }
            else
            {
                m_CacheBundle.ClearBundle();
            }
            Utils.Instance.Init();

            #region 逻辑系统的代理初始化
            // The two network singletons exist before their static hooks are set. acceptHeartBeat
            // starts as null until OnEnterGame replaces it, heartbeat waits go to HeartWaiting,
            // and reconnects go to OnReconnect.
            MonoSingleton<NetworkManager>.Create();
            MonoSingleton<NetworkManagerA>.Create();
            NetworkManager.acceptHeartBeat = null;
            NetworkManager.onEnterGame = OnEnterGame;
            NetworkManager.onHeatBeat = HeartWaiting;
            NetworkManager.onReconnect = OnReconnect;

            MonoSingleton<ServerManager>.Create();

            MonoSingleton<JL_SignInDataManage>.Create();
            MonoSingleton<C_GameTimer>.Create();
            MonoSingleton<CPlayerDataManger>.Create();
            MonoSingleton<FightDataManage>.Create();
            MonoSingleton<JL_MainSceneDataManage>.Create();
            MonoSingleton<WordBoosDataManage>.Create();
            MonoSingleton<AlarmClock>.Create();
            MonoSingleton<DayGuideDataManager>.Create();
            ISingleton<CGlobleConfig>.Create();
            MonoSingleton<CGameTimer>.Create();
            // UIHome.Init runs between the two groups of singleton creation.
            UIHome.Init();


            MonoSingleton<HeroDataManager>.Create();
            MonoSingleton<PvpDataManager>.Create();
            MonoSingleton<ShiBingDataManage>.Create();
            MonoSingleton<JL_EmailDataManage>.Create();
            MonoSingleton<JL_FriendDatamanage>.Create();
            MonoSingleton<MailDataManager>.Create();
            MonoSingleton<ChatDataManager>.Create();
            MonoSingleton<LeagueDataManage>.Create();
            MonoSingleton<LevelDataManager>.Create();
            MonoSingleton<ResearchDataManage>.Create();
            MonoSingleton<ShopDataManager>.Create();
            MonoSingleton<BagDataManager>.Create();
            MonoSingleton<EquipDataManager>.Create();
            MonoSingleton<LeagueFightDatamanage>.Create();
            MonoSingleton<JL_GameSetDataManage>.Create();
            MonoSingleton<VipManager>.Create();
            MonoSingleton<ModuleManager>.Create();
			MonoSingleton<LineRecordManage>.Create();
            MonoSingleton<LineManage>.Create();
            #endregion

            if (OnInited != null)
            {
                OnInited();
            }

            // Rebuilds the stage table and enters InitStatge. After UnInit, curStage is None, so
            // the enter runs unless InitStatge is also None.
            InitStage();

            if (!IsDisconnectionLogin)
            {
            }
            ResourceMgr.GCCollect();

        }
        catch (System.Exception ex)
        {
            // A throw anywhere above is logged, and the remaining steps after the failing one are
            // skipped.
            Logger.LogException(ex);
        }
    }

    public void AndroidExitGame(string str)
    {
        // Native-facing entry point with one string argument. It simply runs GameOver.
        GameOver();
    }

    public void GameOver()
    {
        // Reports the exit event first, which reaches native code only on Android with
        // SDK_Android_VelvaTor, then quits. Application.Quit has no effect in the editor.
        logOut();
        Application.Quit();
    }

    /// <summary>Whether this is a Windows build, which quits on a lost connection instead of starting again.</summary>
    public bool IsWinningRe()
    {
        return Application.platform == RuntimePlatform.WindowsPlayer;
    }

    /// <summary>
    /// 重新登录,反初始化后重新初始化
    /// </summary>
    public static void ReLogin()
    {
        try
        {
            // Teardown order: scene colliders are switched off, loading panels and bundles are
            // cleared, the UI camera mask is set, and the restart flag and prompt-destroy event
            // are raised. Only then does UnInit destroy the managers, after which InitData and
            // Start rebuild. Start reruns Init, which skips the splash because IsInitTex is
            // already true.
            if (JL_MainScene.instance != null)
            {
                JL_MainScene.instance.SetBoxCollider(false);
            }
            if (JL_SceneManager.instance != null)
            {
                if (JL_SceneManager.instance.m_ElfGameLoad != null)
                {
                    JL_SceneManager.instance.m_ElfGameLoad.ClearBundle();
                }
                JL_SceneManager.instance.ClearLoadPanal(true);
            }
            // Needs the UIRoot/2DCamera child and assigns its culling mask the fixed value 256.
            instance.transform.Find("UIRoot/2DCamera").GetComponent<Camera>().cullingMask = 256;
            instance.IsRestart = true;
            CSystemEventManager.Trigger(ESystemEventType.DestroyMainPlamePrompt);
            instance.UnInit();
            instance.InitData();
            instance.Start();
        }
        catch (System.Exception ex)
        {
            // If any step throws, the exception is logged and the game exits through GameOver.
            Debug.LogException(ex);
            instance.GameOver();
        }
    }

	public void Android_ReLogin(string arg)
	{
		// Resets IsFirstLogin to 0, then runs ReLogin after a 0.8 second delay in a coroutine on
		// this component.
		PlayerPrefs.SetInt ("IsFirstLogin", 0);
		StartCoroutine (StartQiehuan ());

	}

	IEnumerator StartQiehuan()
    {

        yield return new WaitForSeconds(0.8f);
        ReLogin();
    }

    public static void ReplaceDefFont(GameObject go)
    {
        // Passing true includes inactive labels, so hidden panels get the default font as well.
        UILabel[] labels = go.GetComponentsInChildren<UILabel>(true);
        foreach (UILabel item in labels)
        {
            item.bitmapFont = UIManager.Instance().defFont;
        }
    }

    /// <summary>
    /// 反初始化,和初始化对应
    /// </summary>
    void UnInit()
    {
        // Roughly the reverse of DoInit. Data singletons are destroyed first, then the camera,
        // network, scenes, events, Utils, UI, resources, timers and tips are reset.
        MonoSingleton<NetworkManager>.Destroy();
        MonoSingleton<ServerManager>.Destroy();
        MonoSingleton<JL_SignInDataManage>.Destroy();

        MonoSingleton<CPlayerDataManger>.Destroy();
        MonoSingleton<FightDataManage>.Destroy();
        MonoSingleton<WordBoosDataManage>.Destroy();
        MonoSingleton<AlarmClock>.Destroy();
        MonoSingleton<DayGuideDataManager>.Destroy();
        MonoSingleton<CGameTimer>.Destroy();

        MonoSingleton<HeroDataManager>.Destroy();
        MonoSingleton<PvpDataManager>.Destroy();
        MonoSingleton<ShiBingDataManage>.Destroy();
        MonoSingleton<JL_EmailDataManage>.Destroy();

        // DeleteClon, ClearAllData and ClearData run through the live instances, so each must come
        // before the matching Destroy.
        JL_BuildDataManage.instance.DeleteClon();
        MonoSingleton<JL_BuildDataManage>.Destroy();

        RoleUnitDataManage.instance.ClearAllData();
        MonoSingleton<RoleUnitDataManage>.Destroy();
        SiegeDataManage.instance.ClearData();
        MonoSingleton<SiegeDataManage>.Destroy();

        MonoSingleton<Story>.Destroy();
        MonoSingleton<JL_FriendDatamanage>.Destroy();
        MonoSingleton<MailDataManager>.Destroy();
        MonoSingleton<ChatDataManager>.Destroy();
        MonoSingleton<LeagueDataManage>.Destroy();
        MonoSingleton<LevelDataManager>.Destroy();
        MonoSingleton<ResearchDataManage>.Destroy();
        MonoSingleton<ShopDataManager>.Destroy();
        MonoSingleton<BagDataManager>.Destroy();
        MonoSingleton<EquipDataManager>.Destroy();
        MonoSingleton<LeagueFightDatamanage>.Destroy();
        MonoSingleton<JL_GameSetDataManage>.Destroy();
        MonoSingleton<VipManager>.Destroy();
        MonoSingleton<ModuleManager>.Destroy();
        MonoSingleton<JL_MainSceneDataManage>.Destroy();
        CameraCtrl.Reset();
        NetworkManager.instance.UnInit();
        JL_SceneManager.instance.UnloadAll();
        CSystemEventManager.UnInit();
        Utils.Instance.UnInit();
        UIManager.Instance().UnInit();
        ResourceMgr.Instance.UnInit();
        TimeMgr.ClearData();
        UITipManager.Instance().UnInit();
        //清除平台的内容
        if (PlatformPlugin.Instance.enable)
        {
            // Runs only when the platform plugin is enabled, and resets its account Valid flag to
            // false.
            PlatformPlugin.Instance.Account.Valid = false;
        }
        //解锁
        UnLock();

        // The index advances only for children not tagged Manager. The Clear handler, invoked
        // synchronously by SendMessage, must detach the child or change its tag, or the loop keeps
        // visiting the same index.
        for (int i = 0; i < transform.childCount; )
        {
            Transform childTran = transform.GetChild(i);
            if (childTran.tag == Tag.Manager) childTran.SendMessage("Clear");
            else i++;
        }

        // Reset so that the next SetCurretStage treats InitStatge as a change and calls its Enter.
        curStage = StageType.None;

    }

    void Update()
    {
        // Debug hotkey. Pressing P deletes the stored NoShowHelp flags and their Day companions
        // for Stairs, Arena, WorldBoss and Rob.
        if (Input.GetKeyDown(KeyCode.P))
        {
            PlayerPrefs.DeleteKey("NoShowHelpStairs");
            PlayerPrefs.DeleteKey("NoShowHelpStairsDay");
            PlayerPrefs.DeleteKey("NoShowHelpArena");
            PlayerPrefs.DeleteKey("NoShowHelpArenaDay");
            PlayerPrefs.DeleteKey("NoShowHelpWorldBoss");
            PlayerPrefs.DeleteKey("NoShowHelpWorldBossDay");
            PlayerPrefs.DeleteKey("NoShowHelpWorldBoss");
            PlayerPrefs.DeleteKey("NoShowHelpWorldBossDay");
            PlayerPrefs.DeleteKey("NoShowHelpRob");
            PlayerPrefs.DeleteKey("NoShowHelpRobDay");
        }
    }

    //是否下次内存是否满足游戏正常使用
    void CheckMemSize(Action recall)
    {
        // Without the platform plugin there is no memory reading, so the callback runs at once.
        if (!PlatformPlugin.IsEnable)
        {
            recall();
            return;
        }
        try
        {
            PlatformPlugin.Instance.Call(U3DCallback.GetFreeMemory, delegate (JsonData data)
            {
                if (data == null)
                {
                    recall();
                    return;
                }
                string mem = (string)data["data0"];//获取剩余内存大小
                string memSuggest = (string)data["data1"];//获取温馨提示信息
                long MemNum = long.Parse(mem);
                string MemTips = memSuggest;
                // The limit is 200*1024*1024 = 209,715,200. A reading of 157,286,400 shows tip
                // 37029 with recall and GameOver as its two callbacks. A reading of 0 is treated
                // as no reading, so the game continues.
                if ( MemNum != 0 && MemNum < 200 * 1024 * 1024)
                {
                    UITipManager.Instance().ShowTipByID(37029, recall, GameOver);
                }
                else
                {
                    recall();
                }
             });
        }
        catch (Exception)
        {
            // If the plugin call throws synchronously, the game continues as if memory were
            // sufficient.
            recall();
        }
    }

    void OnEnterGame()
    {
        // Replaces the null predicate set in DoInit. From now on heartbeats are accepted only
        // while the current stage is MainUI or Battle.
        NetworkManager.acceptHeartBeat = delegate ()
        {
            return CurStage == StageType.MainUI || CurStage == StageType.Battle;
        };

        MonoSingleton<UserDataManager>.Instance().SetPromptTipDefaultData();
    }

    void OnApplicationPause(bool pause)
    {
        // When the app pauses, any open web view is closed with a Close message.
        if (pause && UniWebView.mUniWebView != null)
        {
            var uniWebViewMessage = new UniWebViewMessage();
            uniWebViewMessage.path = "Close";
            UniWebView.mUniWebView.CloseUniWeb(UniWebView.mUniWebView, uniWebViewMessage);
        }
        // -2 is SleepTimeout.SystemSetting, used while paused. -1 is NeverSleep, restored on
        // resume.
        Screen.sleepTimeout = pause ? -2 : -1; //防止玩家后台挂机时自动关闭游戏=-2
    }

  #region SDK -> RedFinger
    public void SendRoleToSDKServer(SendRoletype sendRoletype)
    {
        // Only SDK_RedFinger on Android forwards the role. Every other SDK type does nothing.
        switch (SDK_Type)
        {
            case SDKType.SDK_RedFinger:
            {
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        AndroidComponent.SendRoleToSDKServer();
                    }                               
            }
            break;
        }
    }
    #endregion

    #region 游戏环节 如：更新II）登录=》主界面=》战斗前及战斗中

    public void InitStage()
    {
        // Each call creates fresh stage objects, so state held by older stage instances is
        // dropped. It then enters InitStatge.
        stages[(int)StageType.Test] = new TestStage();
        stages[(int)StageType.Login] = new CGameLoginStage(); 
        stages[(int)StageType.MainUI] = new CGameMainUIStage();
        stages[(int)StageType.Battle] = new CGameBattleStage();
        SetCurretStage(InitStatge);
    }

    public void SetCurretStage(StageType value, params object[] args)
    {
        // Selecting the current stage again is a no-op. For example, Login to MainUI runs
        // stages[Login].Quit(), then sets curStage to MainUI, then runs
        // stages[MainUI].Enter(args).
        if (value != curStage)
        {
            //离开
            var oldStater = stages[(int)curStage];
            if (oldStater != null)
                oldStater.Quit();
            curStage = value;
            //进入
            var nowStage = stages[(int)curStage];
            if (nowStage != null)
                nowStage.Enter(args);
        }
    }
    #endregion

    #region 
    void InitLoadingAnim()
    {
        try
        {
            // The overlay is built once. A repeated call only releases every lock.
            if (msgWaiting)
            {
                UnLock();
                return;
            }
            //动画Loading NGUI  
            GameObject temp = Resources.Load<GameObject>("Prefab/MsgWaiting");
            msgWaiting = Instantiate(temp) as GameObject;
            LoadingAnimation = msgWaiting.transform.Find("Loading").gameObject;
            LoadingAnimation.SetActive(false);
            Transform trans = msgWaiting.transform; Transform temp_tran = temp.transform;
            // Assigning transform.parent keeps the world transform. Local position, rotation and
            // the prefab's scale are therefore set again under the UI camera, with the position at
            // z -8000.
            trans.parent = UICamera.transform;
            trans.localPosition = new Vector3(0f, 0f, -8000f);
            trans.localEulerAngles = Vector3.zero; trans.localScale = temp_tran.localScale;
            // Starts with every lock released and the spinner hidden.
            UnLock();
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    /// <summary>
    /// Lock tables with values 0 or 1. lockDic1 is keyed by LockKey and lockDic2 by caller-chosen
    /// ints. Input stays blocked while any value in either table is 1.
    /// </summary>
    Dictionary<LockKey, int> lockDic1 = new Dictionary<LockKey, int>();
    Dictionary<int, int> lockDic2 = new Dictionary<int, int>();

    public void UnLock()
    {
        // Hides the spinner, empties both tables and removes the input validator if FingerGestures
        // exists.
        HeartWaiting(false);
        lockDic1.Clear();
        lockDic2.Clear();
        if (FingerGestures.Instance != null) FingerGestures.Instance.RemoveInputValidator(InputValidator);
    }

    void OnReconnect()
    {
        // In Battle or Login, tip 37174 with ReLogin is always shown. In other stages it is shown
        // only when PopupsPanel is not open.
        if (CurStage == StageType.Battle || CurStage == StageType.Login)
        {
            UITipManager.Instance().ShowTipByID(37174, ReLogin);
        }
        else
        {
            if (!UIManager.Instance().IsOpen(WinID.PopupsPanel))
            {
                UITipManager.Instance().ShowTipByID(37174, ReLogin);
            }
        }
    }

    public void HeartWaiting(bool enable)
    {
        // A no-op until InitLoadingAnim has created the spinner. Until then, the HeartWaiting key
        // is never written.
        if (!LoadingAnimation) return;

        LoadingAnimation.SetActive(enable);
        MsgWaitingCollider(LockKey.HeartWaiting, enable);
    }

    /// <summary>
    /// 打开和关闭界面的触屏监听
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="enabled">If set to <c>true</c> enabled.</param>
    public void MsgWaitingCollider(LockKey key, bool enabled)
    {
        int val = 0;
        if (!enabled)
        {
            val = 0;
        }
        else
        {
            val = 1;
        }
        // Example: HeartWaiting on stores 1 and blocks input. SendMsg on stores 1. HeartWaiting
        // off stores 0, but SendMsg is still 1, so input stays blocked until SendMsg is also
        // released.
        lockDic1[key] = val;
        if (lockDic1.ContainsValue(1) || lockDic2.ContainsValue(1))
        {
            msgWaiting.GetComponent<Collider>().enabled = true;
            FingerGestures.Instance.AddInputValidator(InputValidator);
        }
        else
        {
            msgWaiting.GetComponent<Collider>().enabled = false;
            FingerGestures.Instance.RemoveInputValidator(InputValidator);
        }
    }

    public void MsgWaitingCollider(int key, bool enabled)
    {
        // Returns early when the overlay or its collider is missing, leaving lockDic2 unchanged.
        if (msgWaiting == null || msgWaiting.GetComponent<Collider>() == null)
        {
            return;
        }
        int val = 0;
        if (!enabled)
        {
            val = 0;
        }
        else
        {
            val = 1;
        }
        lockDic2[key] = val;
        if (lockDic1.ContainsValue(1) || lockDic2.ContainsValue(1))
        {
            msgWaiting.GetComponent<Collider>().enabled = true;
            FingerGestures.Instance.AddInputValidator(InputValidator);
        }
        else
        {
            msgWaiting.GetComponent<Collider>().enabled = false;
            FingerGestures.Instance.RemoveInputValidator(InputValidator);
        }
    }

    FingerGestures.InputType InputValidator(FingerGestures.InputContext context)
    {
        // While this validator is registered, every input is reported to FingerGestures as UI
        // input.
        return FingerGestures.InputType.UI;
    }
    #endregion

    #region 
    /// <summary>
    /// 时序控制
    /// </summary>
    public void MsgWaitingSchedule(LockKey key, bool current, float delay, VoidCallback cb)
    {
        // The lock is applied immediately, and cb is scheduled through Utils.DelayCall. Nothing
        // here releases the lock, so cb or later code must clear the key.
        MsgWaitingCollider(key, current);
        Utils.Instance.DelayCall(delay, cb);
    }

    public void MsgWaitingStatus(LockKey key, bool enabled)
    {
        // HeartWaiting also writes the HeartWaiting key, so a call with enabled false releases
        // both that key and the given key.
        MsgWaitingCollider(key, enabled);
        HeartWaiting(enabled);
    }

    /// <summary>
    /// 关闭动画
    /// </summary>
    public bool IsPlayNewPlayerAnim
    {
        get
        { 
            // The getter always returns true, and the setter discards its value.
            return true;
        }
        set { }
    }
    #endregion

    #region SDK 沃0
    public void Wan0LoginAccount()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. It asks the native component for the account login.
            AndroidComponent.LoginGetAccount();
        }
    }
    #endregion

    #region SDK 红手指
    public void SDKLogin_RedFinger()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. It starts the native SDK login, and other platforms do nothing.
            AndroidComponent.DoSDKLogin();
        }
    }
    #endregion



    #region SDK 海外渠道

    public void SDKLogin_YouKaHW()
    {
        //2.0     
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.LogError("调用海外渠道登录");
            // Logs at error level, then starts the same native login as SDKLogin_RedFinger.
            AndroidComponent.DoSDKLogin();
        }
    }
    //open sdk阿游
    public void SDKLogin_Ayou()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.LogError("调用阿游登录");
            // Same native login call, preceded by its own log line.
            AndroidComponent.DoSDKLogin();
        }
    }

    public void VelvaTorShowAdvertising()
    {
        //2.0     Android
        if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Only logs. No other combination of platform and SDK type acts here.
            Debug.LogError("Android广告启用");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
    }

    public void CloseAdvertisingBtn(string str)
    {
        Debug.LogError("广告按钮隐藏");
        ShowAdvertising = false;
        // If the main panel is open, it redraws its advertising state now. Otherwise only the
        // static flag changes.
        UIWin win = UIManager.GetUI(WinID.MainPanel);
        if (win != null)
        {
            MainPanel mPanel = win as MainPanel;
            mPanel.ShowAdvertising();
        }            
    }

    public void AdvertisingFinnishBack(string str)
    {
        // Only logs that playback finished.
        Debug.LogError("广告播放完毕回调");        
    }

    #endregion

    #region SDK CP接口
    /// <summary>
    /// 沃0支付接口
    /// </summary>
    /// <param name='game_id'>
    /// 游戏统一分配的appid
    /// </param>
    /// <param name='server_id'>
    /// 服务器id(非服务器名称)
    /// </param>
    /// <param name='game_trade_no'>
    /// 游戏方订单号和后台返回wa_trade_no必须两个有一个不为空
    /// </param>
    /// <param name='subject'>
    /// 商品标题
    /// </param>
    /// <param name='body'>
    /// 商品描述
    /// </param>
    /// <param name='price'>
    /// 价格，实际接入需要提交服务器进行计算，并与运营商交互
    /// </param>
    public void PayWan0(string game_id, string server_id, string game_trade_no, string subject, string body, string price)
    {
        // No platform check. The call goes straight to AndroidComponent, which must be attached.
        AndroidComponent.Wan0Pay(game_id, server_id, game_trade_no, subject, body, price);
    }
    #endregion

    #region 支付-支付宝
    public void PayZhiFuBao(string subject, string body, string price, string trade_no)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. Other platforms make no payment call.
            AndroidComponent.PayZhiFuBao(subject, body, price, trade_no);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }
    }
    #endregion

    #region 支付-微信

    public void PayWeiXin(string subject, string body, string price, string trade_no)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only, like PayZhiFuBao.
            AndroidComponent.PayWeiXin(subject, body, price, trade_no);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }
    }
    #endregion

    #region 海外版SDK Login + IOS Pay

    public void SDK_YouKaHWSdk_Login()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }
    }
    
    public void IosPayBack(string Data)
    {
        // iOS success results go to YKSucessCallBack. Nothing is called when no IAPInterface was
        // found in InitIosCompenent.
        if (m_IAPInterface != null)
            m_IAPInterface.YKSucessCallBack(Data);
    }
    public void lineGooglePayBack(string Data)
    {
        // Routed to SucessCallBack, the other success handler on the same component, with the same
        // null guard.
        if (m_IAPInterface != null)
            m_IAPInterface.SucessCallBack(Data);
    }
    public void SDK_YouKaHWSdk_IosPay(string Id)
    {
    }

    public void LineGooglePay(string Id,string orderId="")
    {
        // On iPhone only the product id is passed and orderId is dropped. On Android both are
        // passed, and orderId defaults to an empty string.
        Debug.LogError("line 版google支付"+ Id);
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            IOS.lineGooglePay( Id);
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            AndroidComponent.LineGooglePay(Id, orderId);
        }
    }

    public void GuestLogin()
    {
        // No platform check. It calls the iOS guest login directly.
        IOS.GuestLogin();
    }

    public void GuestLoginBack(string Id)
    {
        // Needs an active object named UILogin. Find returns null otherwise and the call throws
        // before bLineguest is saved.
        GameObject.Find("UILogin").SendMessage("SDKLoginBack", Id);
        PlayerPrefs.SetInt("bLineguest",1);

    }

    public void PostGooglePay(string PostData)
    {
        Debug.LogError("测试信息" + PostData);
        if (Language_Type == LanguageType.繁体中文)
        {
            // The endpoint is chosen by Language_Type. Any other language posts nothing.
            LoginDataManager.instance.PostJsonData("http://pay.example:8888/GooglePay", PostData, 3000);
        }
        else if (Language_Type == LanguageType.英文)
        {
            LoginDataManager.instance.PostJsonData("http://pay.example:8888/GooglePayEn", PostData, 3000);
        }
    }

    public void PayVelvaTorHW_Google(string money, string productName, string productDes, string order_id, string itemId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Records GooglePay on the shared buyInfo before handing the purchase to native code.
            ShopDataManager.instance.buyInfo.payType = "GooglePay";
            AndroidComponent.VelvaTorHW_Google(money, productName, productDes, order_id, itemId);
        }
    }

    public void PayAyou(string order_id, string money, string productDes, string productName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. It forwards the order fields in the order the native AyouPay takes
            // them.
            AndroidComponent.AyouPay(order_id, money, productDes, productName);
        }
    }

    public void AyouExitGame()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. It asks the native component to exit.
            AndroidComponent.ExitGame();
        }
    }

    public void LansanoSetRoleInfo()
    {
        // Runs only on Android with SDK_Ayou.
        if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Ayou)
        {
            AndroidComponent.SetRoleInfo();
        }
    }

    public void PayVelvaTorHW_Line(string money, string productName, string productDes, string order_id)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Records Line as the payment type before the native call, mirroring the Google path.
            ShopDataManager.instance.buyInfo.payType = "Line";
            AndroidComponent.VelvaTorHW_Line(money, productName, productDes,order_id);
        }
    }

    public void PayRedFinger(string money, string productName, string productDes, string order_id)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. It forwards the order to the native component.
            AndroidComponent.PayRedFinger(money, productName, productDes, order_id);
        }
    }

    public void PayIos(string identifier)
    {
        //2.0 直接判断IOS支付方式
        if (Application.platform == RuntimePlatform.IPhonePlayer && instance.SDK_Type == SDKType.SDK_IOS_Elf)
        {
            GetComponent<IAPInterface>().IosIAPPay(identifier);
        }
        else
        {
            Debug.LogError("平台错误。请确认平台信息。");
        }
    }

    public void PayResult(string notify_url)
    {
    }

    public void DownloadingApk()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Uses the apkurl of ServerManager.LastServer. Android downloads through native code,
            // iPhone opens the URL, and other platforms do nothing.
            AndroidComponent.DownloadingApk(MonoSingleton<ServerManager>.instance.LastServer.apkurl);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL(MonoSingleton<ServerManager>.instance.LastServer.apkurl);
        }
    }
    #endregion

    #region 获取设备信息

    /// <summary>
    /// 获取设备型号
    /// </summary>
    public string GetBuildModel()
    {
        // Returns a value only on Android with an SDK type other than SDK_None and SDK_IOS_Elf.
        // Everything else yields an empty string.
        if (Application.platform == RuntimePlatform.Android && SDK_Type!=SDKType.SDK_None && SDK_Type != SDKType.SDK_IOS_Elf)
        {
            return AndroidComponent.GetBuildModel();
        }
        return string.Empty;
    }

    public string GetSJName()
    {
        string ReturnValue;
        // Exceptions from the native name calls are caught and turned into an empty string. Other
        // platforms return empty at once.
        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                ReturnValue = AndroidComponent.GetAndroidName();
            }
            catch
            {
                ReturnValue = string.Empty;
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            try
            {
                ReturnValue = IOS.GetIphoneName();
            }
            catch
            {
                ReturnValue = string.Empty;
            }
        }
        else
        {
            return string.Empty;
        }
        return ReturnValue;
    }

    /// <summary>
    /// 获取系统版本
    /// </summary>
    public string GetSystemVersion()
    {
        // Same gate as GetBuildModel: Android with a real Android SDK type, otherwise empty.
        if (Application.platform == RuntimePlatform.Android && SDK_Type != SDKType.SDK_None && SDK_Type != SDKType.SDK_IOS_Elf)
        {
            return AndroidComponent.GetSystemVersion();
        }
        return string.Empty;
    }

    /// <summary>
    /// 获取SIM卡状态
    /// </summary>
    public string GetSimi()
    {
        // Same gate again for the SIM state.
        if (Application.platform == RuntimePlatform.Android && SDK_Type != SDKType.SDK_None && SDK_Type != SDKType.SDK_IOS_Elf)
        {
            return AndroidComponent.GetSimi();
        }
        return string.Empty;
    }
    #endregion


    #region SDK行为特定事件执行接口

    /// <summary>
    /// 行为特定事件统计
    /// </summary>
    /// <param name="Version">版本号</param>
    public void setVersion(string Version)
    {
        //2.0 需要设置在 安卓下
        Debug.LogError("设置版本号A");
        // Only logs. Neither branch makes a call.
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {

        }
    }

    /// <summary>
    /// 登录事件
    /// </summary>
    /// <param name="name">播放器角色名</param>
    /// <param name="loginType">登录类型</param>
    /// <param name="userLev">发行点服务器ID  当前播放器的级别</param>
    /// <param name="userVipLev">当前玩家的VIP级(没有该项数据传递空字符串)</param>
    /// <param name="userID">用户在游戏公司中的唯一ID</param>
    /// <param name="userAreaName">发行点服务器ID(换行服务器）例：0代表00区...</param>
    public void OnLogin(string name, string loginType, int userLev, string userVipLev, string userID, string userAreaName)
    {
        Debug.LogError("登录事件A");
        // The event reporters below share this shape. Each logs, then forwards only on Android
        // with SDK_Android_VelvaTor, while the iPhone branch takes no action.
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            AndroidComponent.OnLogin(name, loginType, userLev, userVipLev, userID, userAreaName);
        }             
    }

    /// <summary>
    /// 更新玩家信息 H5测试事件
    /// </summary>
    /// <param name="name">播放器角色名</param>
    /// <param name="loginType">登录类型</param>
    /// <param name="userLev">发行点服务器ID  当前播放器的级别</param>
    /// <param name="userVipLev">当前玩家的VIP级(没有该项数据传递空字符串)</param>
    /// <param name="userID">用户在游戏公司中的唯一ID</param>
    /// <param name="userAreaName">发行点服务器ID(换行服务器）例：0代表00区...</param>
    public void UpdateUserInfo(string name, string loginType, int userLev, string userVipLev, string userID, string userAreaName)
    {
        Debug.LogError("更新玩家信息A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Forwards the same six fields as OnLogin to the native update call.
            AndroidComponent.UpdateUserInfo(name, loginType, userLev, userVipLev, userID, userAreaName);
        }
    }

    /// <summary>
    /// 充值事件
    /// </summary>
    /// <param name="payPrice">实际支付金额</param>
    /// <param name="payValue">折合平台币数量</param>
    /// <param name="orderID">订单号</param>
    /// <param name="payType">充值渠道</param>
    public void OnPurchase(int payPrice, int payValue, string orderID, string payType)
    {
        Debug.LogError("充值事件A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Forwards price, platform-currency value, order id and channel unchanged.
            AndroidComponent.OnPurchase(payPrice, payValue, orderID, payType);
        }
    }   

    /// <summary>
    /// 获得钻石事件
    /// </summary>
    /// <param name="way">钻石获得方</param>
    /// <param name="itemNum">数量/时间</param>
    public void diamondGet(string way, int itemNum)
    {
        Debug.LogError("获得钻石A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Android with SDK_Android_VelvaTor only. The way and count pass through unchanged.
            AndroidComponent.diamondGet(way, itemNum);
        }
    }

    /// <summary>
    /// 消耗钻石事件
    /// </summary>
    /// <param name="itemName">道具名称</param>
    /// <param name="itemNum">数量/时间</param>
    public void setDiamondConsumption(string itemName, int itemNum)
    {
        Debug.LogError("消耗钻石A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Maps to the native diamondConsumption call.
            AndroidComponent.diamondConsumption(itemName, itemNum);
        }
    }

    /// <summary>
    /// 获得物品事件
    /// </summary>
    /// <param name="itemName">道具名称</param>
    /// <param name="itemNum">数量/时间</param>
    /// <param name="itemType">道具类别</param>
    public void getItem(string itemName, int itemNum, string itemType)
    {
        Debug.LogError("获得物品A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Forwards name, count and type to the native item-gain event.
            AndroidComponent.getItem(itemName, itemNum,itemType);
        }
    }

    /// <summary>
    /// 消耗物品事件
    /// </summary>
    /// <param name="itemName">道具名称</param>
    /// <param name="itemNum">数量/时间</param>
    /// <param name="itemType">道具类别</param>
    public void consumptionItem(string itemName, int itemNum, string itemType)
    {
        Debug.LogError("消耗物品A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Forwards name, count and type to the native item-use event.
            AndroidComponent.consumptionItem(itemName, itemNum, itemType);
        }
    }

    /// <summary>
    /// 关卡事件
    /// </summary>
    /// <param name="playerId">角色ID</param>
    /// <param name="playerName">角色名</param>
    /// <param name="UserLev">角色等级</param>
    /// <param name="Id">关卡ID</param>
    /// <param name="bSuccessful">0-成功并完成，1-成功中断，2-失败中断</param>
    /// <param name="Fight">战斗力</param>
    public void LevelFight(string playerId, string playerName, int UserLev, int Id, int bSuccessful, int Fight)
    {
        Debug.LogError("关卡事件A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // bSuccessful is passed through with the 0, 1 or 2 meaning given in the summary.
            AndroidComponent.LevelFight(playerId, playerName, UserLev, Id, bSuccessful, Fight);
        }
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    /// <param name="Name">角色姓名</param>
    /// <param name="loginType">注册类型</param>
    /// <param name="userID">用户在游戏公司中的唯一ID</param>
    public void OnRegister(string Name, string loginType, string userID)
    {
        Debug.LogError("注册事件A");
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            // Forwards the registration fields on the same Android path.
            AndroidComponent.OnRegister(Name, loginType, userID);
        }
    }

    /// <summary>
    /// 退出事件
    /// </summary>
    public void logOut()
    {
        //2.0 需要设置在安卓下（需测试Android调用IOS部分是否冲突，警告标示）
        Debug.LogError("退出事件A");
        // Also reached from GameOver, so on Android with SDK_Android_VelvaTor every quit reports
        // this event first.
        if (Application.platform == RuntimePlatform.IPhonePlayer && SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
        }
        else if (Application.platform == RuntimePlatform.Android && SDK_Type == SDKType.SDK_Android_VelvaTor)
        {
            AndroidComponent.logOut();
        }
    }
    #endregion
}
