/*
 * Runs one siege battle and the map patrol that comes before it, and holds every role, HUD bubble
 * and bullet the battle creates. Outside a siege, InitEnemyPatrol places a 3x3 block of patrolling
 * enemies. With IsSiege set, InitSiegeData resets the timers and spawns both sides through
 * CreateModel and its coroutines. After that, each UpdateData call moves from the prepare phase to
 * the fight phase, where it drives the progress slider and the clickable bubbles. When progress
 * reaches 100% it reports the bubble count to the server. Roles fire projectiles through
 * GetBullet, which reuses inactive bullets of the same type, and ClearData destroys everything the
 * battle created.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 攻城/城防 数据
/// </summary>
public class SiegeDataManage : MonoSingleton<SiegeDataManage>
{
    /// <summary>
    /// Read by InitSiegeData and InitEnemyPatrol to decide whether to start anything, and by
    /// UpdateData to decide whether roles get the prepare/fight states or StatePatrol.
    /// </summary>
    public bool IsSiege = false;    //是否攻城成功（试用主界面的触发条件）
    /// <summary>
    /// When true, UpdateData returns at once and InitEnemyPatrol creates nothing.
    /// </summary>
    public bool IsChangeMap = false; //是否已经切换地图
    /// <summary>
    /// Set once fight progress reaches 100%. From then on UpdateData only counts down ToServerTime.
    /// Only InitSiegeData and InitEnemyPatrol clear it.
    /// </summary>
    private bool IsEndSiege = false;

    private Transform MyBowAtttarget;//攻击点
    private Transform EneMyBowAtttarget;//攻击点

    //当前的阶段
    public PlayerState NowFightState = PlayerState.PrepareFightState;

    /// <summary>
    /// Bullet pool filled and searched by GetBullet; an entry is reused only while its GameObject
    /// is inactive.
    /// </summary>
    private List<Siege_Bullet> SiegeBulletist = new List<Siege_Bullet>();

    /// <summary>
    /// Every role from InitEnemyPatrol, CreateModel and the two spawn coroutines; UpdateData calls
    /// each one in list order.
    /// </summary>
    private List<SiegeRole> SiegeRoleDatalist = new List<SiegeRole>();//部队数据（表现逻辑）
    /// <summary>
    /// Bubbles now on screen; SiegeBubbUpdate refills this to three and moves any that became
    /// inactive back to RankSiegeBubbleList.
    /// </summary>
    private List<Transform> SiegeBubbleList = new List<Transform>();//攻城雪崩点击
    /// <summary>
    /// Hidden bubbles waiting to be shown; AddSiegeBubb fills it and RangePos places each one
    /// before it is shown.
    /// </summary>
    private List<Transform> RankSiegeBubbleList = new List<Transform>();//攻城雪崩点击
    private int _SiegeBubbleNum = 0;
    /// <summary>
    /// The value sent to the server as click_num by EndSiege.
    /// </summary>
    public int SiegeBubbleNum
    {
        get
        {
            return _SiegeBubbleNum;
        }
        set
        {
            // Any assignment adds one and ignores the assigned value, so "SiegeBubbleNum = x"
            // works as a click counter whatever x is.
            _SiegeBubbleNum += 1;

            UI_SiegeBubble.text = _SiegeBubbleNum.ToString();
        }
    }

    /// <summary>
    /// These three are cached by the callback in InitUI_Asset and stay null until that HUD is
    /// created.
    /// </summary>
    private UILabel UI_SiegeTips = null;
    private UILabel UI_SiegeBubble = null;
    private UISlider UI_Slider = null;

    /// <summary>
    /// Counts down by 0.2 per UpdateData call, not by elapsed time. It holds the prepare delay
    /// first and is then reloaded with AllSiegeTime for the fight.
    /// </summary>
    private float SiegeTime = 25;           //战斗倒计时
    /// <summary>
    /// Fight length in the same 0.2-per-call units. It keeps this default until InitSiegeData reads
    /// it from the Role_Parameter table.
    /// </summary>
    private float AllSiegeTime = 999;           //战斗倒计时
    private float BubbleTime = 1f;       //雪崩倒计时
    /// <summary>
    /// Seconds between repeated EndSiege reports once IsEndSiege is set.
    /// </summary>
    private float ToServerTime = 3f;       //上报服务器倒计时

    /// <summary>
    /// Height added to the midpoint of a bullet's path to form its arc.
    /// </summary>
    private float BulletflyHight = 6;//子弹飞行高度

    /// <summary>
    /// 初始化攻城数据
    /// </summary>
    public void InitSiegeData()
    {
        // Does nothing unless IsSiege is already set, so callers must set it first.
        if (IsSiege)
        {
            CSystemEventManager.Trigger<bool>(ESystemEventType.SetManPanalActive, false);//设置 小人 按钮显示

            SiegeTime = 10;
            // Fight length taken from row 1 of Role_Parameter; UpdateUI divides by it, so it must
            // be non-zero.
            AllSiegeTime = Config.instance.GetRow(Config.Table.Role_Parameter, 1).GetProperty<int>(PID.Atkcity_Time);
            BubbleTime = 1f;
            _SiegeBubbleNum = 0;

            ToServerTime = 3f;
            IsEndSiege = false;

            NowFightState = PlayerState.PrepareFightState;

            // The models appear over the next few seconds because CreateModel starts coroutines
            // that add roles while UpdateData is already running.
            CreateModel();
            MonoSingleton<JL_MainSceneDataManage>.instance.PlayerMusic();//播放战斗的背景音乐
        }
    }

    /// <summary>
    /// 创建敌人巡逻网络
    /// </summary>
    public void InitEnemyPatrol()
    {
        // The patrol is only placed on the normal map, before a siege has started.
        if (!IsChangeMap && !IsSiege)
        {
            IsEndSiege = false;
            int _Row_Arr = 3;
            int _Col_Arr = 3;
            int nIndex = 0;
            // The enemy model comes from the wildmap row for the player's current map, with a
            // fallback id when the property is absent.
            int _ModelID = Config.instance.GetRow(Config.Table.wildmap, MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId).GetProperty<int>(PID.Model, 270003);

            Transform ParentTsf = JL_MainScene.instance.transform.Find("MainScene_GVG").transform;
            Transform TempPos = ParentTsf.Find("EnemyTeam1/TeamPos");
            Transform AttPos = ParentTsf.Find("EnemyBowTarge");

            for (int i = 0; i < _Row_Arr; i++)
            {
                for (int j = 0; j < _Col_Arr; j++)
                {
                    nIndex++;
                    // nIndex runs from 1 to 9 and is turned into a grid cell. For example, nIndex
                    // 5 gives row (5-1)/3 = 1 and column 5%3-1 = 1, and nIndex 3 gives row 0 and
                    // column 3-1 = 2.
                    int _Row = (nIndex - 1) / _Col_Arr;
                    int _Col = ((nIndex % _Col_Arr != 0 ? nIndex % _Col_Arr : _Col_Arr) - 1);

                    if (_Row >= 3 || _Col >= 3) { return; }

                    // The grid cell becomes the spawn point: x moves by -2 per column and -12 per
                    // row, so row 1, column 1 sits 14 units left of TeamPos. All nine enemies
                    // share the same EnemyBowTarge attack transform.
                    SiegeRole TempData = new SiegeEnemyTeamOne(_ModelID, TempPos.parent, new Vector3(TempPos.localPosition.x + -2 * _Col + -12 * _Row, 0, TempPos.localPosition.z), TempPos.localPosition, AttPos);
                    TempData.LoadModel();
                    SiegeRoleDatalist.Add(TempData);
                }
            }
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpdateData()
    {
        // A map switch stops all role updates, the fight countdown and the server report.
        if (IsChangeMap) { return; }

        // Report phase: the same result is re-sent through EndSiege every 3 seconds for as long as
        // IsEndSiege stays set.
        if (IsEndSiege)
        {
            ToServerTime -= Time.deltaTime;

            if (ToServerTime <= 0)
            {
                EndSiege();

                ToServerTime = 3f;
            }
            return;
        }

        // Decreases once per call even when there are no roles. From the prepare value of 10, it
        // takes about 50 calls to reach zero.
        SiegeTime -= 0.2f;

        for (int i = 0; i < SiegeRoleDatalist.Count; i++)
        {
            if (IsSiege)
            {
                switch (NowFightState)
                {
                    case PlayerState.PrepareFightState:
                        SiegeRoleDatalist[i].UpdateData(NowFightState);

                        // The phase change happens inside the role loop, so roles later in the
                        // list already get FightState in the same call.
                        if (SiegeTime <= 0)
                        {
                            InitUI_Asset();//初始化AssetUI
                            NowFightState = PlayerState.FightState;
                            // Reloading SiegeTime makes the fight countdown start from the full
                            // table value.
                            SiegeTime = AllSiegeTime;
                        }
                        break;
                    case PlayerState.FightState:
                        SiegeRoleDatalist[i].UpdateData(NowFightState);

                        // UpdateUI and SiegeBubbUpdate run inside the role loop, so they only run
                        // while at least one role exists.
                        UpdateUI(SiegeTime);//更新UI
                        SiegeBubbUpdate();
                        break;
                }
            }
            else { SiegeRoleDatalist[i].UpdateData(PlayerState.StatePatrol); }
        }
    }

    //更新UI
    private void UpdateUI(float _Time)
    {
        // Progress is the used share of the fight time. For example, with AllSiegeTime 20 and
        // _Time 5, the slider is 0.75 and the label reads "75%". The label is capped at 100.
        UI_Slider.value = (AllSiegeTime - _Time) / AllSiegeTime;
        int _Per = (int)((AllSiegeTime - _Time) * 100 / AllSiegeTime);
        UI_SiegeTips.text = (_Per < 100 ? _Per : 100) + "%";

        // The IsEndSiege check lets this first report fire only once; later ones come from the
        // ToServerTime timer in UpdateData.
        if (_Per >= 100 && !IsEndSiege)
        {
            IsEndSiege = true;
            EndSiege();
        }
    }
    //战斗结束
    private void EndSiege()
    {
        HeroEraProto.AttackMonster_ToS Tempbytes = new HeroEraProto.AttackMonster_ToS();
        // The target is the GVG unique id held by JL_MainSceneDataManage, cast to int for the
        // message.
        Tempbytes.WildMonster_uid = (int)MonoSingleton<JL_MainSceneDataManage>.Instance().GVG_OnelyID;
        // Reads the counter through the getter; its setter is not touched here.
        Tempbytes.click_num = SiegeBubbleNum;
        // Sends the attack result with fixed numeric message codes and no callback.
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.AttackMonster_ToS>(Tempbytes, 33, 4, null);
        // Turns the little-man panel button back on, undoing what InitSiegeData hid.
        CSystemEventManager.Trigger<bool>(ESystemEventType.SetManPanalActive, true);//设置 小人 按钮显示
    }

    /// <summary>
    /// 攻城点击雪崩
    /// </summary>
    private void SiegeBubbUpdate()
    {
        // Unlike SiegeTime, this timer uses real elapsed time, so new bubbles are checked about
        // once a second.
        BubbleTime -= Time.deltaTime;
        if (BubbleTime <= 0)
        {
            int _Count = SiegeBubbleList.Count;

            // Keeps at most three bubbles visible. Each pass moves up to the missing number from
            // the hidden pool, placing and activating each one first.
            if (_Count < 3)
            {
                int _Num = 3 - _Count;

                for (int i = 0; i < _Num; i++)
                {
                    int _Index = Random.Range(0, RankSiegeBubbleList.Count - 1);

                    if (RankSiegeBubbleList.Count > 0)
                    {
                        RangePos(RankSiegeBubbleList[_Index]);//处理摆放的位置信息
                        RankSiegeBubbleList[_Index].gameObject.SetActive(true);

                        SiegeBubbleList.Add(RankSiegeBubbleList[_Index]);
                        // The chosen entry is moved from the pool to the shown list, so the same
                        // bubble cannot be picked twice.
                        RankSiegeBubbleList.Remove(RankSiegeBubbleList[_Index]);
                    }
                }
            }

            BubbleTime = 1f;
        }

        // Bubbles whose GameObject was turned off elsewhere go back to the pool. The index only
        // advances when nothing is removed, because removal shifts the next item into slot i.
        for (int i = 0; i < SiegeBubbleList.Count;)
        {
            if (!SiegeBubbleList[i].gameObject.activeSelf)
            {
                RankSiegeBubbleList.Add(SiegeBubbleList[i]);
                SiegeBubbleList.Remove(SiegeBubbleList[i]);
            }
            else { i++;}
        }
    }

    /// <summary>
    /// 处理摆放的位置信息
    /// </summary>
    /// <param name="Tsf"></param>
    private void RangePos(Transform Tsf)
    {
        // Restarts the fade-in tween from its start on every reuse.
        TweenAlpha TempAlpha = Tsf.GetComponent<TweenAlpha>();
        TempAlpha.ResetToBeginning();
        TempAlpha.Play(true);

        UIFollowTarget TempFollowTarget = Tsf.GetComponent<UIFollowTarget>();

        Transform TempTsf = TempFollowTarget.target;
        // Moves the scene transform the bubble follows, not the bubble itself. X is drawn between
        // 15 and -20 and z between 0 and 5, with y kept. Any other HUD following the same
        // transform moves with it.
        TempTsf.localPosition = new Vector3(Random.Range(15f, -20f), TempTsf.localPosition.y, Random.Range(0f, 5f));
    }

    /// <summary>
    /// 初始化UI_Asset
    /// </summary>
    private void InitUI_Asset()
    {
        // The progress HUD is built in a callback, so UI_Slider and the labels exist only after it
        // runs. UpdateUI depends on that.
        PendantToolsManage.AddObj_HUD("JL_GVGProgress", UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate (Transform T)
        {
            UIFollowTarget FollowTarget = T.GetComponent<UIFollowTarget>();
            if (FollowTarget == null)
            {
                FollowTarget = T.gameObject.AddComponent<UIFollowTarget>();
            }

            FollowTarget.gameCamera = Camera.main;
            // Keeps an existing UI camera and otherwise looks up UIRoot/2DCamera.
            FollowTarget.uiCamera = FollowTarget.uiCamera == null ? GameObject.Find("UIRoot/2DCamera").GetComponent<Camera>() : FollowTarget.uiCamera;
            // The progress bar follows scene transform 5; the bubbles use transforms 1 to 4.
            FollowTarget.target = JL_MainScene.StaticbTransfromArr[5];
            FollowTarget.enabled = true;

            T.gameObject.SetActive(true);


            // UpdateUI writes the progress label and the SiegeBubbleNum setter writes the bubble
            // label.
            UI_SiegeTips = T.Find("TipsLabel").GetComponent<UILabel>();
            UI_SiegeBubble = T.Find("BubbleLabel").GetComponent<UILabel>();

            T.Find("BubbleLabel/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48399);//攻击次数
            T.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48398);//破坏城门进度（任意点击怪物可快速推进破坏进度）

            UI_Slider = T.GetComponent<UISlider>();
        });

        // Two passes of four requests ask for eight bubble HUDs in total, each registered into the
        // hidden pool by AddSiegeBubb.
        for (int i = 0; i < 2; i++)
        {
            PendantToolsManage.AddObj_HUD("UI_StoneCar", UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate (Transform T) { AddSiegeBubb(T, i != 0 ? 1 : 4); });
            PendantToolsManage.AddObj_HUD("UI_Ladder", UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate (Transform T) { AddSiegeBubb(T, i != 0 ? 2 : 3); });
            PendantToolsManage.AddObj_HUD("UI_Fire", UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate (Transform T) { AddSiegeBubb(T, i != 0 ? 3 : 2); });
            PendantToolsManage.AddObj_HUD("UI_Arrow", UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate (Transform T) { AddSiegeBubb(T, i != 0 ? 4 : 1); });
        }
    }
    /// <summary>
    /// Makes a bubble HUD follow one of the shared scene transforms, then adds it to the hidden
    /// pool. It stays hidden until SiegeBubbUpdate picks it.
    /// </summary>
    private void AddSiegeBubb(Transform T, int Index)
    {
        UIFollowTarget FollowTarget = T.GetComponent<UIFollowTarget>();
        if (FollowTarget == null)
        {
            FollowTarget = T.gameObject.AddComponent<UIFollowTarget>();
        }

        FollowTarget.gameCamera = Camera.main;
        FollowTarget.uiCamera = FollowTarget.uiCamera == null ? GameObject.Find("UIRoot/2DCamera").GetComponent<Camera>() : FollowTarget.uiCamera;
        FollowTarget.target = JL_MainScene.StaticbTransfromArr[Index];
        FollowTarget.enabled = true;

        // Only pooled here; RangePos and SetActive happen when SiegeBubbUpdate shows it.
        RankSiegeBubbleList.Add(T);
    }

    /// <summary>
    /// 创建模型（第一个阶段）
    /// </summary>
    private void CreateModel()
    {
        Transform ParentTsf = JL_MainScene.instance.transform.Find("MainScene_GVG").transform;

        #region 我方部队
        Transform TempPos = ParentTsf.Find("MyTeam1/TeamPos");
        Transform InitPos = ParentTsf.Find("MyTeam1/InitPos");
        Transform AttPos = ParentTsf.Find("MyTeam1/AttPos");

        // Team 1 is 2 rows of 8 spawned 0.3 s apart and starting at MyTeam1/InitPos, each aimed at
        // MyTeam1/AttPos.
        StartCoroutine(DrawMyTeam_One(TempPos, InitPos, 2, 8, 0.3f, AttPos));

        TempPos = ParentTsf.Find("MyTeam2/TeamPos");
        InitPos = ParentTsf.Find("MyTeam2/InitPos");
        AttPos = ParentTsf.Find("MyBowTarge");

        // Team 2 is one row of 8 spawned 0.5 s apart and aimed at the shared MyBowTarge.
        StartCoroutine(DrawMyTeam_Two(TempPos, InitPos, 1, 8, 0.5f, AttPos));

        int _Row_Arr = 2;
        int _Col_Arr = 8;

        int _ModelID = 0;
        int nIndex = 0;
        #endregion

        #region 我方英雄1
        _Row_Arr = 1;
        _Col_Arr = 2;
        nIndex = 0;
        _ModelID = 23003;

        TempPos = ParentTsf.Find("MyTeam3/TeamPos");
        AttPos = ParentTsf.Find("MyBowTarge");

        for (int i = 0; i < _Row_Arr; i++)
        {
            for (int j = 0; j < _Col_Arr; j++)
            {
                int _Row = 0;
                int _Col = nIndex;

                if (_Row >= 1 || _Col >= 2) { return; }

                // Two models, one per column, placed 24 units apart on x: column 0 at TeamPos and
                // column 1 at TeamPos.x + 24.
                SiegeRole TempData = new SiegeMyTeamThree(_ModelID, TempPos.parent, new Vector3(TempPos.localPosition.x + 24 * _Col, 0, TempPos.localPosition.z + -3 * _Row), TempPos.localPosition, AttPos);
                TempData.LoadModel();
                SiegeRoleDatalist.Add(TempData);

                nIndex++;
            }
        }
        #endregion
        #region 我方英雄2
        _Row_Arr = 1;
        _Col_Arr = 2;
        nIndex = 0;
        _ModelID = 23002;

        TempPos = ParentTsf.Find("EnemyTeam2/TeamPos");
        AttPos = ParentTsf.Find("EnemyBowTarge");

        for (int i = 0; i < _Row_Arr; i++)
        {
            for (int j = 0; j < _Col_Arr; j++)
            {
                int _Row = 0;
                int _Col = nIndex;

                if (_Row >= 1 || _Col >= 2) { return; }

                // Two SiegeEnemyTeamTwo models at EnemyTeam2, 12 units apart toward negative x,
                // shooting at EnemyBowTarge.
                SiegeRole TempData = new SiegeEnemyTeamTwo(_ModelID, TempPos.parent, new Vector3(TempPos.localPosition.x + -12 * _Col, 0, TempPos.localPosition.z), TempPos.localPosition, AttPos);
                TempData.LoadModel();
                SiegeRoleDatalist.Add(TempData);

                nIndex++;
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds one SiegeMyTeamOne per grid cell, row by row, pausing _Time seconds between each. It
    /// runs as a coroutine on this component, so it stops if the component's GameObject is disabled
    /// or destroyed.
    /// </summary>
    private IEnumerator DrawMyTeam_One(Transform TempPos, Transform InitPos, int _Row_Arr, int _Col_Arr, float _Time, Transform AttPos)
    {
        int TempID = 0;
        int nIndex = 0;

        for (int i = 0; i < _Row_Arr; i++)
        {
            for (int j = 0; j < _Col_Arr; j++)
            {
                if (i == 0)
                {
                    // Row 0 uses the troop placed in lineup slot 1 and row 1 the troop in slot 3;
                    // each falls back to a fixed model id when the slot is empty.
                    TempID = MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData.ContainsKey(1) ? MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData[1] : 270011;
                }
                if (i == 1)
                {
                    TempID = MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData.ContainsKey(3) ? MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData[3] : 270014;
                }

                nIndex++;
                // With 8 columns, nIndex 10 gives row 9/8 = 1 and column 10%8-1 = 1, a spot 2
                // units right of and 3 units behind TeamPos.
                int _Row = (nIndex - 1) / _Col_Arr;
                int _Col = ((nIndex % _Col_Arr != 0 ? nIndex % _Col_Arr : _Col_Arr) - 1);

                if (_Row >= 2 || _Col >= 8) { yield return 0; }

                // Here the shared InitPos is the spawn point and the grid cell is the team
                // position; the enemy roles receive these two the other way round.
                SiegeRole TempData = new SiegeMyTeamOne(TempID, TempPos.parent, InitPos.localPosition, new Vector3(TempPos.localPosition.x + 2 * _Col, 0, TempPos.localPosition.z + -3 * _Row), AttPos);
                TempData.LoadModel();
                SiegeRoleDatalist.Add(TempData);

                // The delay makes troops appear one at a time instead of all in the same frame.
                yield return new WaitForSeconds(_Time);
            }
        }
    }

    private IEnumerator DrawMyTeam_Two(Transform TempPos, Transform InitPos, int _Row_Arr, int _Col_Arr, float _Time, Transform AttPos)
    {
        int nIndex = 0;
        // Every model in team 2 uses the troop from lineup slot 2, or a fixed fallback id.
        int TempID = MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData.ContainsKey(2) ? MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData[2]
            : 270003;

        for (int i = 0; i < _Row_Arr; i++)
        {
            for (int j = 0; j < _Col_Arr; j++)
            {
                nIndex++;
                int _Row = 0;
                // The row is fixed at 0, and the column comes from the same wrap-around formula,
                // so nIndex 1 to 8 give columns 0 to 7.
                int _Col = ((nIndex % _Col_Arr != 0 ? nIndex % _Col_Arr : _Col_Arr) - 1);

                if (_Row >= 1 || _Col >= 8) { yield return 0; }

                SiegeRole TempData = new SiegeMyTeamTwo(TempID, TempPos.parent, InitPos.localPosition, new Vector3(TempPos.localPosition.x + 2 * _Col, 0, TempPos.localPosition.z + -3 * _Row), AttPos);
                TempData.LoadModel();
                SiegeRoleDatalist.Add(TempData);

                yield return new WaitForSeconds(_Time);
            }
        }
    }

    /// <summary>
    /// 获取一个AudioSource对象
    /// </summary>
    /// <param name="InitPos"></param>
    /// <param name="TargetPos"></param>
    /// <param name="_BulletType"></param>
    /// <param name="AssetName"></param>
    /// <returns></returns>
    public AudioSource GetBullet(Transform InitPos, Transform TargetPos, BulletType _BulletType = BulletType.Bullet_Bow, string AssetName = "")
    {
        // The control point is the midpoint of start and target raised by BulletflyHight. For
        // example, from (0,0,0) to (10,2,0), T is (10,2,0) and the control point is (5,1+6,0) =
        // (5,7,0).
        Vector3 T = InitPos.position + TargetPos.position;
        Vector3[] _path = { InitPos.position, new Vector3(T.x / 2, T.y / 2 + BulletflyHight, T.z / 2), TargetPos.position };

        GameObject Bullet = null;
        for (int i = 0; i < SiegeBulletist.Count; i++)
        {
            // Takes the first inactive pooled bullet of the same type and resets it to the
            // shooter's position and rotation.
            if (SiegeBulletist[i].NowBulletType == _BulletType && !SiegeBulletist[i].Bullet.gameObject.activeSelf)
            {
                Bullet = SiegeBulletist[i].Bullet.gameObject;
                Bullet.transform.position = InitPos.position;
                Bullet.transform.rotation = InitPos.rotation;
                Bullet.gameObject.SetActive(true);

                break;
            }
        }

        if (Bullet == null)
        {
            // The three known types replace AssetName with their prefab path; any other type loads
            // the AssetName passed in.
            switch (_BulletType)
            {
                case BulletType.Bullet_Bow:
                    AssetName = "A_ButtlePrefab/GVG_base_1006";
                    break;
                case BulletType.Bullet_Crossbow:
                    AssetName = "A_ButtlePrefab/base_1012";
                    break;
                case BulletType.Bullet_Bolide:
                    AssetName = "A_ButtlePrefab/base_1010";
                    break;
            }

            // If loading or instantiating fails, the error is logged and Bullet normally stays
            // null, so no tween runs and null is returned.
            try
            {
                var go = Resources.Load(AssetName) as GameObject;
                Bullet = GameObject.Instantiate(go) as GameObject;
                Bullet.transform.position = InitPos.position;
                Bullet.transform.rotation = InitPos.rotation;
                Bullet.gameObject.SetActive(true);

                Siege_Bullet TempData = new Siege_Bullet(_BulletType, Bullet.transform);
                SiegeBulletist.Add(TempData);
            }
            catch
            {
                Logger.LogError("加载子弹资源：[==" + AssetName + "==]出错！");
            }
        }

        if (Bullet != null)
        {
            // Flies along the three-point arc at a linear speed of 40, facing its direction of
            // travel. When done, iTween invokes SetActive on the bullet itself. The pool only
            // reuses bullets that are inactive again.
            iTween.MoveTo(Bullet, iTween.Hash("path", _path, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.none, "orienttopath", true, "speed", 40f, "oncomplete", "SetActive", "oncompletetarget", Bullet));
        }

        // The caller gets the bullet's AudioSource to play a shot sound on, or null when there is
        // no bullet.
        return Bullet != null ? Bullet.GetComponent<AudioSource>() : null;
    }

    /// <summary>
    /// 离开死亡，清空数据
    /// </summary>
    public void ClearData()
    {
        // Destroys every bubble in both the shown list and the pool, skipping entries already
        // destroyed.
        for (int i = 0; i < SiegeBubbleList.Count; i++)
        {
            if (SiegeBubbleList[i] != null)
            {
                GameObject.Destroy(SiegeBubbleList[i].gameObject);
            }
        }
        for (int i = 0; i < RankSiegeBubbleList.Count; i++)
        {
            if (RankSiegeBubbleList[i] != null)
            {
                GameObject.Destroy(RankSiegeBubbleList[i].gameObject);
            }
        }

        for (int i = 0; i < SiegeBulletist.Count; i++)
        {
            if (SiegeBulletist[i].Bullet != null)
            {
                GameObject.Destroy(SiegeBulletist[i].Bullet.gameObject);
            }
        }

        for (int i = 0; i < SiegeRoleDatalist.Count; i++)
        {
            // Roles whose model has not arrived yet have a null PlayerModel and are only dropped
            // from the list.
            if (SiegeRoleDatalist[i].PlayerModel != null) { GameObject.Destroy(SiegeRoleDatalist[i].PlayerModel.gameObject); }
        }

        SiegeRoleDatalist.Clear();
        SiegeBulletist.Clear();
        RankSiegeBubbleList.Clear();
        SiegeBubbleList.Clear();

        // The slider's GameObject is the progress HUD root from InitUI_Asset. The cached label and
        // slider fields keep their references.
        if (UI_Slider != null) { GameObject.Destroy(UI_Slider.gameObject); }
    }
}
