#region 模块信息
//**********************************************************************
// File       : RoleUnit.cs
// Description: 游戏角色对象的数据基类
//**********************************************************************
#endregion

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the state of one scene unit: the model Transform, its NavMeshAgent and animation
/// component, and a list of pendants. Each UpdateUnit call sets the animation and then runs the
/// handler for UnitBehaviorStatus. SetUnitMovePos chooses targets. ReadyInBuild and InBuild enter a
/// building and leave it again, timed by Time_Status. RemoveUnit marks the unit for removal. The
/// empty virtual hooks are left for subclasses to fill.
/// </summary>
public class RoleUnit
{
    protected int m_ModelID;                        // 活动对象的模型ID
    private long m_uID;                             // 活动对象的唯一ID
    private int m_ID;                               // 活动对象的ID
    /// <summary>
    /// -1 means the unit is in no building. A valid ID also selects MainSceneBuildList[ID - 1], so
    /// building 1 is list entry 0. SetBuildNum resets this to -1.
    /// </summary>
    protected int m_InBuildID = -1;                 // 当前进入的建筑ID
    /// <summary>
    /// Set together with InBuildID when a building is chosen. SetBuildNum never clears it, so
    /// SetUnitMovePos can skip the building visited last.
    /// </summary>
    protected int m_LastInBuildID = -1;             // 上一次进入建筑的ID
    protected float m_Direction;                    // 角色面向角度
    /// <summary>
    /// SetModelAnimator copies this into the agent's speed on every call, overriding the speed of 2
    /// set in CreateModel. SetUnitMovePos raises it to 3.6.
    /// </summary>
    protected float m_MovpSpeed = 3;                // 活动的速度

    protected DataManage.PlayerAnimatorChange m_AnimatorType = DataManage.PlayerAnimatorChange.Stand;// 玩家动作控制类型

    /// <summary>
    /// UpdateUnit overwrites this with the model's current position every frame, so ReadyInBuild
    /// measures distance from where the unit is now.
    /// </summary>
    protected Vector3 m_OriginalPos = Vector3.zero;                                         // 记录出生起点的位置
    protected Vector3 m_OriginalScale = Vector3.one;                                        // 当前场景的缩放比例

    /// <summary>
    /// SetUnitMovePos fills this from a patrol path point or a building position and passes it to
    /// the agent's SetDestination.
    /// </summary>
    protected Vector3 m_MoveTargetPos = Vector3.zero;                                       // 当前移动目标的位置
    private DataManage.StatusManage m_UnitBehaviorStatus = DataManage.StatusManage.No;      // 当前活动对象的状态

    private Transform m_UnitModel;                                                          // 角色模型对象
    private UnityEngine.NavMeshAgent m_UnitNavMeshAgent;                                   //NavMeshAgent组件
    private JL_PlayerAnimation m_UnitAnimator;                                              // 活动对象的角色动作Animator控制器
    private Race.BeUnitState m_UnitDataStates;                                              // 玩家的死亡活动等状态
    /// <summary>
    /// GetAllMonsterByType skips units with this set when IsAll is false. The manager sets it in
    /// CancelPatrol and may clear it in BeginPatrol.
    /// </summary>
    private bool m_IsLock;
    private bool m_IsRemove;

    /// <summary>
    /// Scratch list of candidate building IDs, filled and emptied within one ReadyInBuild pass of
    /// SetUnitMovePos.
    /// </summary>
    private List<int> BuildIDList = new List<int>();
    /// <summary>
    /// Patrol counts this down only while the agent has no distance left. The first wait is 3 s;
    /// later waits are random between 1.2 and 3.6 s.
    /// </summary>
    protected float TimeControl = 3f;                       // 切换下一方向时的间隔时间 
    /// <summary>
    /// Countdown read by UnitStatusController. On entering a building it takes that building's
    /// Build_IntoTime, so that value is the length of the stay in seconds.
    /// </summary>
    public float Time_Status = 10f;                         //状态执行的时间 

    public bool IsReceiveMsg;
    public int SendMsgNum;

    //挂件列表
    private List<BasePendant> m_PendantDataList = new List<BasePendant>();

    #region ---------- 属性 ----------
    /// <summary>
    /// 获取设置角色的模型ID
    /// </summary>
    public int ModelID
    {
        get
        {
            return this.m_ModelID;
        }
        protected set
        {
            this.m_ModelID = value;
        }
    }

    /// <summary>
    /// 获取当前角色的唯一ID
    /// </summary>
    public long uID
    {
        get
        {
            return this.m_uID;
        }
        protected set
        {
            this.m_uID = value;
        }
    }

    /// <summary>
    /// 当前角色的ID [ 数据表ID ]
    /// </summary>
    public int ID
    {
        get
        {
            return this.m_ID;
        }
        protected set
        {
            this.m_ID = value;
        }
    }

    /// <summary>
    /// 获取设置进入建筑的ID
    /// </summary>
    public int InBuildID
    {
        get
        {
            return this.m_InBuildID;
        }
        protected set
        {
            this.m_InBuildID = value;
        }
    }

    /// <summary>
    /// 获取设置进入建的上一次ID
    /// </summary>
    public int LastInBuildID
    {
        get
        {
            return this.m_LastInBuildID;
        }
        protected set
        {
            this.m_LastInBuildID = value;
        }
    }

    /// <summary>
    /// 当前的面相角度
    /// </summary>
    public float Direction
    {
        get
        {
            return this.m_Direction;
        }
        set
        {
            this.m_Direction = value;
        }
    }

    /// <summary>
    /// 当前角色的移动速度
    /// </summary>
    public float MovpSpeed
    {
        get
        {
            return this.m_MovpSpeed;
        }
        set
        {
            this.m_MovpSpeed = value;
        }
    }

    /// <summary>
    /// 当前活动对象的状态动作枚举
    /// </summary>
    public DataManage.PlayerAnimatorChange AnimatorType
    {
        get
        {
            return this.m_AnimatorType;
        }
        set
        {
            this.m_AnimatorType = value;
        }
    }

    /// <summary>
    /// 获取设置出生点的位置
    /// </summary>
    public Vector3 OriginalPos
    {
        get
        {
            return this.m_OriginalPos;
        }
        protected set
        {
            this.m_OriginalPos = value;
        }
    }

    /// <summary>
    /// 获取设置角色原始缩放比例
    /// </summary>
    public Vector3 OriginalScale
    {
        get
        {
            return this.m_OriginalScale;
        }
        protected set
        {
            this.m_OriginalScale = value;
        }
    }

    /// <summary>
    /// 获取设置角色移动的目标位置
    /// </summary>
    protected Vector3 MoveTargetPos
    {
        get
        {
            return this.m_MoveTargetPos;
        }
        set
        {
            this.m_MoveTargetPos = value;
        }
    }

    /// <summary>
    /// 获取设置活动对象的模型
    /// </summary>
    public Transform UnitModel
    {
        get
        {
            return this.m_UnitModel;
        }
        set
        {
            this.m_UnitModel = value;
        }
    }

    /// <summary>
    /// 获取设置单位的移动对象
    /// </summary>
    public UnityEngine.NavMeshAgent UnitNavMeshAgent
    {
        get
        {
            return m_UnitNavMeshAgent;
        }
        set
        {
            m_UnitNavMeshAgent = value;
        }
    }

    /// <summary>
    /// 获取设置角色模型动作播放
    /// </summary>
    public JL_PlayerAnimation UnitAnimator
    {
        get
        {
            return this.m_UnitAnimator;
        }
        set
        {
            this.m_UnitAnimator = value;
        }
    }

    /// <summary>
    /// 获取设置角色玩家状态（死亡，升级等）
    /// </summary>
    public Race.BeUnitState UnitDataStates
    {
        get
        {
            return this.m_UnitDataStates;
        }
        set
        {
            this.m_UnitDataStates = value;
        }
    }

    /// <summary>
    /// 活动对象的状态
    /// </summary>
    public DataManage.StatusManage UnitBehaviorStatus
    {
        get
        {
            return this.m_UnitBehaviorStatus;
        }
        set
        {
            this.m_UnitBehaviorStatus = value;
        }
    }

    public bool IsLock
    {
        get
        {
            return this.m_IsLock;
        }
        set
        {
            this.m_IsLock = value;
        }
    }

    public bool IsRemove
    {
        get
        {
            return this.m_IsRemove;
        }
        set
        {
            this.m_IsRemove = value;
        }
    }

    public List<BasePendant> PendantDataList
    {
        get
        {
            return this.m_PendantDataList;
        }
        set
        {
            this.m_PendantDataList = value;
        }
    }
    #endregion

    #region ---------- 关于角色创建的三个重要方法（创建角色模型， 清除数据， 初始化数据） ----------
    /// <summary>
    /// 创建角色模型（if(是否加载模型)， 设置参数）
    /// </summary>
    public virtual void CreateModel(bool IsFrist = true)
    {
        // UnitModel must already be assigned, because this method never creates it. The model is
        // renamed to the uID, so uID 8888900 gives a GameObject named "8888900".
        UnitModel.localScale = OriginalScale;
        UnitModel.name = uID.ToString();

        // An existing component is reused before a new one is added, so repeat calls such as
        // CreateModel(false) from the manager do not stack duplicates on the model.
        UnitAnimator = UnitModel.GetComponent<JL_PlayerAnimation>();
        if (UnitAnimator == null)
        {
            UnitAnimator = UnitModel.gameObject.AddComponent<JL_PlayerAnimation>();
        }

        UnitNavMeshAgent = UnitModel.GetComponent<UnityEngine.NavMeshAgent>();
        if (UnitNavMeshAgent == null)
        {
            UnitNavMeshAgent = UnitModel.gameObject.AddComponent<UnityEngine.NavMeshAgent>();
        }
        // The agent is left disabled, with full-turn angular speed and no avoidance. Its speed of
        // 2 lasts only until the next SetModelAnimator applies MovpSpeed.
        UnitNavMeshAgent.enabled = false;
        UnitNavMeshAgent.angularSpeed = 360;                                                  // 角速度
        UnitNavMeshAgent.obstacleAvoidanceType = UnityEngine.ObstacleAvoidanceType.NoObstacleAvoidance; // 关闭躲避
        UnitNavMeshAgent.speed = 2;                                                                    // 移动速度

        // When IsGVG is true the model starts inactive. UpdateUnit returns early for inactive
        // models, so such units neither move nor change status until shown.
        UnitModel.gameObject.SetActive(!MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG);

        // Pendants that already have an object are reactivated, and those with LoadType 1 get
        // their follow script again. Pendants without an object are built by Cerat.
        for (int i = 0; i < PendantDataList.Count; i++)
        {
            if (PendantDataList[i].PendantObj != null)
            {
                PendantDataList[i].SetActvie(true);
                if (PendantDataList[i].LoadType == 1)
                {
                    PendantDataList[i].AddFollowScript();
                }
            }
            else
            {
                PendantDataList[i].Cerat();
            }
        }

        // The model is parented under the main scene object only when one exists; otherwise it
        // keeps its current parent.
        if (JL_MainScene.instance != null)
        {
            UnitModel.parent = JL_MainScene.instance.transform;
        }
    }

    /// <summary>
    /// 角色被移出时的处理（修改玩家状态为移除状态）
    /// </summary>
    public virtual void RemoveUnit()
    {
        // This only marks the status, and UpdateUnit then routes the unit to ReadyRemove. The
        // manager purges a unit only when UnitDataStates becomes US_REMOVE, which this does not
        // set.
        UnitBehaviorStatus = DataManage.StatusManage.ReadyRemove;
    }

    /// <summary>
    ///  清除角色数据 （清除角色状态）
    /// </summary>
    public virtual void ClearData()
    {
        // Destroys the model, then every pendant object, then empties the list. It leaves any
        // building through SetBuildNum so that building's OnExit runs.
        if (UnitModel != null)
        {
            Object.Destroy(UnitModel.gameObject);
        }

        for (int i = 0; i < PendantDataList.Count; i++)
        {
            PendantDataList[i].DestoryObj();
        }
        PendantDataList.Clear();
        SetBuildNum();
    }
    /// <summary>
    /// 设置单位的活动状态与显示状态
    /// </summary>
    /// <param name="IsActive"></param>
    public virtual void SetAllUnitActive(bool IsActive)
    {
        // Pendants follow the same flag even when the model is missing.
        if (UnitModel != null)
        {
            UnitModel.gameObject.SetActive(IsActive);
        }
        for (int i = 0; i < PendantDataList.Count; i++)
        {
            PendantDataList[i].SetActvie(IsActive);
        }
    }

    /// <summary>
    /// 初始化活动对象的数据
    /// </summary>
    public virtual void InitData() { }

    #endregion

    #region ---------- 角色状态执行 -----------
    /// <summary>
    /// 执行单位活动动作
    /// </summary>
    public virtual void UpdateUnit()
    {
        // The whole frame is skipped, pendants included, when the model is missing, hidden or has
        // no agent. Timers such as TimeControl and Time_Status pause too.
        if (UnitModel == null || !UnitModel.gameObject.activeSelf || UnitNavMeshAgent == null)
        {
            return;
        }

        // The animation is chosen from the status as it stands before this frame's handler runs,
        // so a status change shows in the animation one call later.
        SetModelAnimator();
        OriginalPos = UnitModel.position;
        // Direction stores the model's current yaw from eulerAngles.y, in degrees from 0 up to
        // 360.
        Direction = UnitModel.eulerAngles.y;

        // 根据玩家的状态执行动作 
        switch (UnitBehaviorStatus)
        {
            case DataManage.StatusManage.Patrol_Out:
                Patrol();
                break;
            case DataManage.StatusManage.Patrol_In:
                Patrol();
                break;
            case DataManage.StatusManage.Fight:
                Fight();
                break;
            case DataManage.StatusManage.ReadyFight:
                ReadyFight();
                break;
            case DataManage.StatusManage.InBuild:
                InBuild();
                break;
            case DataManage.StatusManage.ReadyInBuild:
                ReadyInBuild();
                break;
            case DataManage.StatusManage.WinShow:
                WinShow();
                break;
            case DataManage.StatusManage.Standby:
                Standby();
                break;
            case DataManage.StatusManage.FightWait:
                FightWait();
                break;
            case DataManage.StatusManage.UpdateData:
                UpdateData();
                break;
            case DataManage.StatusManage.ReadyRemove:
                ReadyRemove();
                break;
            // Statuses not listed above, including No, fall through to the UpdateData hook.
            default:
                UpdateData();
                break;
        }

        // A pendant flagged IsDel is removed by moving the last entry into slot i and dropping the
        // tail. i is not advanced, so the moved entry is updated in the same pass. List order is
        // not kept: with [A,B,C] and A deleted, the list becomes [C,B] and C is updated next.
        for (int i = 0; i < PendantDataList.Count;)
        {
            PendantDataList[i].UpdateData();
            if (PendantDataList[i].IsDel)
            {
                PendantDataList[i] = PendantDataList[PendantDataList.Count - 1];
                PendantDataList.RemoveAt(PendantDataList.Count - 1);
            }
            else
            {
                i++;
            }
        }
    }

    /// <summary>
    /// 单位的巡逻活动动作表现
    /// </summary>
    protected virtual void Patrol()
    {
        // remainingDistance is 0 once the agent has arrived or has no path. Only then does the
        // wait count down; at 0 a new target is picked and a fresh wait of 1.2 to 3.6 s begins.
        if (UnitNavMeshAgent.remainingDistance == 0)
        {
            TimeControl -= Time.deltaTime;
            if (TimeControl <= 0.0f)
            {
                SetUnitMovePos();
                TimeControl = UnityEngine.Random.Range(1.2f, 3.6f);
            }
        }
    }

    /// <summary>
    /// 准备开始战斗表现
    /// </summary>
    protected virtual void ReadyFight()
    {

    }

    /// <summary>
    /// 战斗行为表现
    /// </summary>
    protected virtual void Fight()
    {

    }

    /// <summary>
    /// 准进入建筑表现行为
    /// </summary>
    protected virtual void ReadyInBuild()
    {
        // Distance runs from the position refreshed at the top of UpdateUnit to the building
        // chosen in SetUnitMovePos. Arrival counts within 2.5 units, before the agent fully stops.
        float Distance_Calcute = Vector3.Distance(OriginalPos, MoveTargetPos);
        if (Distance_Calcute <= 2.5f)
        {
            // If the building is known, the unit enters: the scene building's OnEnter runs, the
            // stay timer takes Build_IntoTime, and InBuildGetGoods is called with this uID.
            // Otherwise the unit drops the building and goes to the UpdateData hook.
            if (MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary.ContainsKey(InBuildID))
            {
                MonoSingleton<JL_MainSceneDataManage>.instance.MainSceneBuildList[InBuildID - 1].GetComponent<JL_MainsceneBuild>().OnEnter();
                UnitBehaviorStatus = DataManage.StatusManage.InBuild;
                Time_Status = MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[InBuildID].Build_IntoTime;
                MonoSingleton<JL_BuildDataManage>.instance.InBuildGetGoods(uID, InBuildID);
            }
            else
            {
                SetBuildNum();
                UpdateData();
            }
        }
    }
    /// <summary>
    /// 设置建筑物的人员数量
    /// </summary>
    public void SetBuildNum()
    {
        // OnExit runs only for an ID present in BuildDataDictionary. The ID is then reset to -1 in
        // every case, so a repeated call no longer refers to the old building.
        if (MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary.ContainsKey(InBuildID))
        {
            MonoSingleton<JL_MainSceneDataManage>.instance.MainSceneBuildList[InBuildID - 1].GetComponent<JL_MainsceneBuild>().OnExit();
        }
        InBuildID = -1;
    }
    /// <summary>
    /// 已经进入建筑表现行为
    /// </summary>
    protected virtual void InBuild()
    {
        // UnitStatusController returns true once the stay timer runs out, after setting the status
        // to UpdateData and drawing a new 18 to 28 s timer. The unit then leaves, runs the
        // UpdateData hook, and may chat using whatever status that hook leaves.
        if (UnitStatusController())
        {
            SetBuildNum();
            UpdateData();

            ShowChat();
        }
    }

    /// <summary>
    /// 战斗等待表现行为
    /// </summary>
    protected virtual void FightWait()
    {

    }
    /// <summary>
    /// 更新角色状态行为表现
    /// </summary>
    protected virtual void UpdateData()
    {

    }

    /// <summary>
    /// 胜利表现
    /// </summary>
    protected virtual void WinShow() { }
    /// <summary>
    /// 停滞表现行为
    /// </summary>
    protected virtual void Standby() { }
    /// <summary>
    /// Hook for the ReadyRemove status. It is empty here, so such a unit only keeps its animation
    /// and pendants updated.
    /// </summary>
    protected virtual void ReadyRemove() { }
    #endregion

    #region ---------- 角色状态操作 ----------    
    /// <summary>
    /// 单位继续自动巡逻状态
    /// </summary>
    public virtual void PlayerAIStatus()
    {
        // Picks a new target for the current status and sends the agent there.
        SetUnitMovePos();
    }
    /// <summary>
    /// 角色说话
    /// </summary>
    public virtual void ShowChat()
    {
        // All three values come from integer Random.Range, whose upper bound is excluded:
        // BaseValue is 30 to 79, MinNum 0 to 49, SubTime 40 to 59. Chat needs BaseValue <= SubTime
        // <= MinNum. For example, 35, 47 and 42 pass, while any MinNum below 40 fails.
        int BaseValue = UnityEngine.Random.Range(30, 80);
        int MinNum = UnityEngine.Random.Range(0, 50);
        int SubTime = UnityEngine.Random.Range(40, 60);
        if (SubTime >= BaseValue && SubTime <= MinNum)
        {
            // Index 1 is the text; the icon in index 0 is not used here. AddUnitChat ignores the
            // "null" placeholder, so statuses without dialogue show nothing.
            MonoSingleton<RoleUnitDataManage>.instance.AddUnitChat(GetTallContent()[1], this);
        }
    }

    /// <summary>
    /// 设置单位移动方向
    /// </summary>
    public void SetUnitMovePos()
    {
        int ListNum = 0;
        int PathNum = 0;
        switch (UnitBehaviorStatus)
        {
            case DataManage.StatusManage.Patrol_Out:
            case DataManage.StatusManage.ReadyFight:
                // Both the path list and the point are picked with Random.Range(0, 100) modulo the
                // count, so both collections must be non-empty or the modulo throws. With 3 lists,
                // remainders 0, 1 and 2 come up 34, 33 and 33 times out of 100. ReadyFight shares
                // the outdoor paths.
                ListNum = UnityEngine.Random.Range(0, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.PatrolPathList_Out.Count;
                PathNum = UnityEngine.Random.Range(0, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.PatrolPathList_Out[ListNum].Length;
                MoveTargetPos = MonoSingleton<JL_MainSceneDataManage>.instance.PatrolPathList_Out[ListNum][PathNum];
                break;
            case DataManage.StatusManage.Patrol_In:
                ListNum = UnityEngine.Random.Range(0, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.PatrolPathList_In.Count;
                PathNum = UnityEngine.Random.Range(0, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.PatrolPathList_In[ListNum].Length;
                MoveTargetPos = MonoSingleton<JL_MainSceneDataManage>.instance.PatrolPathList_In[ListNum][PathNum];
                break;

            case DataManage.StatusManage.ReadyInBuild:
                // A building is a candidate when it is open, has data, allows entry (Build_IsInto
                // not 0), was not the last one visited, and is below its Build_IntoNumLimit.
                BuildIDList.Clear();
                foreach (int id in MonoSingleton<JL_BuildDataManage>.Instance().NowOpenBuildDictionary.Keys)
                {
                    JL_BuildInfo BuildData = null;
                    if (MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary.TryGetValue(id, out BuildData))
                    {
                        if (BuildData.Build_IsInto != 0 && LastInBuildID != id && BuildData.Build_In_PlayerNum < BuildData.Build_IntoNumLimit)
                        {
                            BuildIDList.Add(id);
                        }
                    }
                }
                // With no candidate, the unit switches to Patrol_Out and recurses once. That case
                // never recurses, so the call ends there.
                if (BuildIDList.Count <= 0)
                {
                    UnitBehaviorStatus = DataManage.StatusManage.Patrol_Out;
                    SetUnitMovePos();
                    return;
                }
                ListNum = UnityEngine.Random.Range(0, 100) % BuildIDList.Count;
                InBuildID = BuildIDList[ListNum];
                LastInBuildID = InBuildID;
                // The building's occupant count is raised as soon as it is chosen, before the unit
                // arrives, so other units already see the slot as taken.
                MonoSingleton<JL_BuildDataManage>.Instance().BuildDataDictionary[InBuildID].Build_In_PlayerNum += 1;
                // Building IDs are 1-based positions in MainSceneBuildList, so ID 4 walks to entry
                // 3.
                MoveTargetPos = MonoSingleton<JL_MainSceneDataManage>.instance.MainSceneBuildList[InBuildID - 1].position;
                BuildIDList.Clear();
                break;
        }

        // For statuses the switch does not handle, MoveTargetPos is unchanged and the agent is
        // sent to the previous target again. The 3.6 speed reaches the agent on the next
        // SetModelAnimator call.
        if (UnitNavMeshAgent != null)
        {
            MovpSpeed = 3.6f;
            UnitNavMeshAgent.SetDestination(MoveTargetPos);
            ShowChat();
        }
    }
    /// <summary>
    /// 根据播放状态设置动作
    /// </summary>
    protected void SetModelAnimator()
    {
        // 根据玩家的状态执行动作 
        switch (UnitBehaviorStatus)
        {
            case DataManage.StatusManage.Patrol_Out:
                // For moving statuses, a remainingDistance of 0 means stand (or attack, for
                // Fight), and anything else means run.
                AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? DataManage.PlayerAnimatorChange.Stand : DataManage.PlayerAnimatorChange.Run;
                break;
            case DataManage.StatusManage.Patrol_In:
                AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? DataManage.PlayerAnimatorChange.Stand : DataManage.PlayerAnimatorChange.Run;
                break;
            case DataManage.StatusManage.Fight:
                AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? DataManage.PlayerAnimatorChange.ATT : DataManage.PlayerAnimatorChange.Run;
                break;
            // ReadyFight, FightWait and ReadyRemove keep the previous AnimatorType, so the last
            // animation set carries on.
            case DataManage.StatusManage.ReadyFight:
                break;
            case DataManage.StatusManage.InBuild:
                AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? DataManage.PlayerAnimatorChange.Stand : DataManage.PlayerAnimatorChange.Stand;
                break;
            case DataManage.StatusManage.ReadyInBuild:
                AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? DataManage.PlayerAnimatorChange.Stand : DataManage.PlayerAnimatorChange.Run;
                break;
            case DataManage.StatusManage.FightWait:
                break;
            case DataManage.StatusManage.WinShow:
                AnimatorType = DataManage.PlayerAnimatorChange.Show;
                break;
            case DataManage.StatusManage.UpdateData:
                AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? DataManage.PlayerAnimatorChange.Stand : DataManage.PlayerAnimatorChange.Stand;
                break;
            case DataManage.StatusManage.ReadyRemove:
                break;
        }
        // The chosen type is re-applied every frame, and the agent speed is refreshed from
        // MovpSpeed here.
        UnitAnimator.SetAnimationChange(AnimatorType, 1f);
        UnitNavMeshAgent.speed = MovpSpeed;
    }
    /// <summary>
    /// 单位状态控制器（游戏状态数据打包更新）
    /// </summary>
    /// <returns></returns>
    protected bool UnitStatusController()
    {
        // Counts down by frame time. On expiry it sets UpdateData, draws a new 18 to 28 s timer
        // and returns true for that one frame. With Time_Status at 5, it returns true on the first
        // frame after about 5 s of updates.
        Time_Status -= Time.deltaTime;
        if (Time_Status <= 0)
        {
            UnitBehaviorStatus = DataManage.StatusManage.UpdateData;
            Time_Status = UnityEngine.Random.Range(18f, 28f);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 重置挂件数据
    /// </summary>
    public void ResetPendData()
    {
        // Hides pendants without destroying them, so CreateModel can reactivate them later.
        for (int i = 0; i < PendantDataList.Count; i++)
        {
            PendantDataList[i].SetActvie(false);
        }
    }
    /// <summary>
    /// 删除单位所有挂件
    /// </summary>
    public void DelAllPendData()
    {
        // Destroys the pendant objects but leaves their entries in the list.
        for (int i = 0; i < PendantDataList.Count; i++)
        {
            PendantDataList[i].DestoryObj();
        }
    }
    /// <summary>
    /// 删除单位挂件
    /// </summary>
    /// <param name="type"></param>
    /// <param name="uID"></param>
    public void DelPendData(PendantType type, long uID)
    {
        // Only the first pendant matching both type and uID is handled. It is flagged IsDel, so
        // the pendant loop in UpdateUnit removes the entry on its next pass.
        for (int i = 0; i < PendantDataList.Count; i++)
        {
            if (PendantDataList[i].Type == type && PendantDataList[i].uID == uID)
            {
                PendantDataList[i].DestoryObj();
                PendantDataList[i].IsDel = true;
                return;
            }
        }
    }
    /// <summary>
    /// Returns {icon, text}, with the string "null" marking a missing part. Patrol_Out, Patrol_In
    /// and ReadyFight draw from dialogue groups 2, 1 and 3. Each pick uses Random.Range(1, 100)
    /// modulo the group size, so a group must not be empty; with 4 lines, a roll of 10 picks index
    /// 2.
    /// </summary>
    protected string[] GetTallContent()
    {
        string[] Content_Data = new string[2] { "null", "null" };
        switch (UnitBehaviorStatus)
        {
            case DataManage.StatusManage.Patrol_Out:
                if (MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary.ContainsKey(2))
                {
                    Content_Data[1] = MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary[2][UnityEngine.Random.Range(1, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary[2].Count];
                }
                return Content_Data;
            case DataManage.StatusManage.Patrol_In:
                if (MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary.ContainsKey(1))
                {
                    Content_Data[1] = MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary[1][UnityEngine.Random.Range(1, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary[1].Count];
                }
                return Content_Data;
            case DataManage.StatusManage.Fight:
                break;
            case DataManage.StatusManage.ReadyFight:
                if (MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary.ContainsKey(3))
                {
                    Content_Data[1] = MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary[3][UnityEngine.Random.Range(1, 100) % MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary[3].Count];
                }
                return Content_Data;
            case DataManage.StatusManage.InBuild:
                break;
            case DataManage.StatusManage.ReadyInBuild:
                // Entry chat comes from the npc_chat row for LastInBuildID, which equals the
                // building just chosen. A missing row returns both placeholders.
                Property prop = Config.instance.GetRow(Config.Table.npc_chat, LastInBuildID);
                if (prop == null)
                {
                    return Content_Data;
                }
                Content_Data[0] = prop.GetProperty<string>(PID.Enter_Chat_Icon, "null");
                // Rolls 1 to 99 modulo 3 give remainders 0, 1 and 2 exactly 33 times each, so the
                // three entry lines are equally likely.
                int Value = UnityEngine.Random.Range(1, 100) % 3;
                string singleContent = "null";
                switch (Value)
                {
                    case 0:
                        singleContent = prop.GetProperty<string>(PID.Enter_Content1, "null");
                        break;
                    case 1:
                        singleContent = prop.GetProperty<string>(PID.Enter_Content2, "null");
                        break;
                    case 2:
                        singleContent = prop.GetProperty<string>(PID.Enter_Content3, "null");
                        break;
                }
                Content_Data[1] = singleContent;
                return Content_Data;
            case DataManage.StatusManage.WinShow:
                break;
            case DataManage.StatusManage.Standby:
                break;
            case DataManage.StatusManage.FightWait:
                break;
            case DataManage.StatusManage.UpdateData:
                break;
            case DataManage.StatusManage.ReadyRemove:
                // ReadyRemove uses a fixed line and no icon.
                Content_Data[1] = "准备回营睡大觉咯~~！";
                break;
        }
        return Content_Data;
    }
    #endregion
}
