/*
 * Hero unit in the main scene that spawns its model and picks a behaviour state at random from the
 * current hero counts. It walks to monsters queued in MonsterDataList, fights them, and finally
 * walks off and marks itself removed. CreateModel's spawn callback places the model and starts
 * navigation. ReadyFight, Fight and ReadyRemove move the hero through those states. UpdateData
 * picks the next step: another queued monster via GetNextTask, removal when IsRemove is set, or a
 * fresh random state. MonsterData holds the current target and is cleared by
 * MonsterUnit.ReadyRemove.
 */
using System.Collections.Generic;
using UnityEngine;
using DataManage;

public class HeroUnit : RoleUnit
{
    private JL_Hero m_HeroData = null;

    public JL_Hero HeroData
    {
        get { return m_HeroData; }
        set { m_HeroData = value; }
    }
    /// <summary>
    /// Queue of monsters assigned to this hero. GetNextTask takes entries from the front and drops
    /// null or removed ones.
    /// </summary>
    private List<MonsterUnit> m_MonsterDataList = new List<MonsterUnit>();

    public List<MonsterUnit> MonsterDataList
    {
        get { return m_MonsterDataList; }
        set { m_MonsterDataList = value; }
    }
    private MonsterUnit m_MonsterData= null ;

    public MonsterUnit MonsterData
    {
        get { return m_MonsterData; }
        set { m_MonsterData = value; }
    }

    public HeroUnit() 
	{ 
	
	}
    /// <summary>
    /// A uID of 0 means heroData.uID is used. With null heroData nothing is set and no model is
    /// spawned.
    /// </summary>
    public HeroUnit(JL_Hero heroData,long uID=0)
    {
        if (heroData != null)
        {
            HeroData = heroData;
            ModelID = heroData.Hero_Model;
            ID = heroData.ID;
            this.uID = uID!=0 ? uID:heroData.uID;
            CreateModel();
        }
        else
        {
            Logger.LogError("武将创建失败。");
        }
    }
    /// <summary>
    /// All placement happens in the spawn callback, so UnitModel and the NavMeshAgent are only
    /// usable after it runs. A zero OriginalPos falls back to MainSceneBuildList[9]. On first
    /// creation, a hero with a negative uID starts at a fixed point and gets a GeneralStatus
    /// pendant. If no state is set yet, PlayerAIStatus picks one before the destination is sent.
    /// </summary>
    public override void CreateModel(bool IsFrist = true)
    {
        Model.Spawn(ModelID, null, GamePoolType.ShowModel,
            (model) =>
            {

                if (model == null)
                {
                    Logger.LogError(string.Format("ID为{0}的武将加载失败", ModelID));
                    return;
                }

                UnitModel = model.transform;
                base.CreateModel(true);
                OriginalPos = OriginalPos != Vector3.zero ? OriginalPos : MonoSingleton<JL_MainSceneDataManage>.instance.MainSceneBuildList[9].position;
                
                if (IsFrist)
                {
                    if (uID < 0)
                    {
                        OriginalPos = new Vector3(26f, -1.5f, -10f);
                        this.PendantDataList.Add(new BasePendant(PendantType.PendantType_6, "GeneralStatus", 1, this));
                    }
                }
                UnitModel.localPosition = OriginalPos;
                UnitModel.eulerAngles = new Vector3(0, Direction, 0);
                UnitNavMeshAgent.enabled = true;
                if (UnitBehaviorStatus == StatusManage.No)
                {
                    PlayerAIStatus();
                }
                UnitNavMeshAgent.SetDestination(MoveTargetPos);

            },
            false);

    }
    protected override void Patrol()
    {
        base.Patrol();
        UnitStatusController();

         
    }
    /// <summary>
    /// Measures the distance between OriginalPos values and needs a non-null MonsterData. Beyond 15
    /// the hero walks; within 15 it runs at speed 5. Within 3 it enters Fight, stops at its current
    /// position and faces the monster. Example: distance 8 keeps running toward the monster, while
    /// 2.5 starts the fight. For EventType_2 monsters the hero is scaled to zero and the monster's
    /// type 7 pendant for this hero is removed.
    /// </summary>
    protected override void ReadyFight()
    {

        float distance = Vector3.Distance(this.OriginalPos, MonsterData.OriginalPos);
        if (distance <= 15f)
        {
            MovpSpeed = 5f;
            AnimatorType = PlayerAnimatorChange.Run;
            if (distance <= 3f)
            {
                this.UnitBehaviorStatus = StatusManage.Fight;
                if (MonsterData.MonsterType == MonterEventType.EventType_2)
                {
                    // Example: FightTime 30 with FightChangeTime 10 leaves 20.
                    MonsterData.FightTime -= MonsterData.FightChangeTime;
                    OriginalScale = Vector3.zero;
                    UnitModel.localScale = OriginalScale;
                    MonsterData.DelPendData(PendantType.PendantType_7, uID);
                }
                
                MoveTargetPos = OriginalPos;
                UnitModel.LookAt(MonsterData.UnitModel);
                UnitNavMeshAgent.SetDestination(MoveTargetPos);
                return;
            }
        }
        else
        {
            AnimatorType = PlayerAnimatorChange.Walk;
        }
        MoveTargetPos = MonsterData.OriginalPos;
        UnitNavMeshAgent.SetDestination(MoveTargetPos);

    }

    /// <summary>
    /// Once the monster is gone or marked removed, UpdateData picks the next step and ResetData
    /// restores a scale that ReadyFight may have set to zero.
    /// </summary>
    protected override void Fight()
    {
        base.Fight();
        if (MonsterData==null || MonsterData.UnitDataStates == Race.BeUnitState.US_REMOVE)
        {
            UpdateData();
            ResetData();
        }
    }
    /// <summary>
    /// Becomes US_REMOVE once within 2.1 of the exit point that RemoveUnit stored in MoveTargetPos.
    /// </summary>
    protected override void ReadyRemove()
    {
        AnimatorType =  PlayerAnimatorChange.Run; ;
        float distance = Vector3.Distance(this.OriginalPos, MoveTargetPos);
        if (distance <= 2.1f)
        {
            UnitDataStates = Race.BeUnitState.US_REMOVE;
        }
    }
    /// <summary>
    /// Counts RoleUnitListHero: GetNum covers heroes in Patrol_In, InBuild or ReadyInBuild, and
    /// RemoveNum covers every other state except ReadyRemove. If GetNum is below entry 1 of the
    /// level table or RemoveNum is above entry 2, Random.Range gives 0 to 99. Values up to 85 (86%)
    /// give Patrol_In; otherwise the hero goes ReadyInBuild if that module is open, else
    /// Patrol_Out. If neither bound is crossed, Patrol_In and Patrol_Out are an even split.
    /// </summary>
    public override void PlayerAIStatus()
    {

        int GetNum = 0;
        int RemoveNum = 0;
        RoleUnit heroData = null;
        for (int i = 0; i < MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListHero.Count; i++)
        {
            heroData = MonoSingleton<RoleUnitDataManage>.instance.RoleUnitListHero[i];
            if (heroData.UnitBehaviorStatus == StatusManage.Patrol_In || heroData.UnitBehaviorStatus == StatusManage.InBuild || heroData.UnitBehaviorStatus == StatusManage.ReadyInBuild)
            {
                GetNum++;
            }
            else if (heroData.UnitBehaviorStatus != StatusManage.ReadyRemove)
            {
                RemoveNum++;
            }
        }

        int[] buildPlayerNum = MonoSingleton<JL_BuildDataManage>.instance.GetBuildPlayerNum(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
        if (GetNum < buildPlayerNum[1] || RemoveNum > buildPlayerNum[2])
        {
            int rantdomValue = Random.Range(0, 100);
            if (rantdomValue <= 85)
            {
                UnitBehaviorStatus = StatusManage.Patrol_In;
            }
            else if (MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.HeroInBuild))
            {
                UnitBehaviorStatus = StatusManage.ReadyInBuild;
            }
            else
            {
                UnitBehaviorStatus = StatusManage.Patrol_Out;
            }
        }
        else
        {
            int rantdomValue = Random.Range(0, 100);
            if (rantdomValue >= 50)
            {
                UnitBehaviorStatus = StatusManage.Patrol_In;
            }
            else
            {
                UnitBehaviorStatus = StatusManage.Patrol_Out;
            }
        }

        base.PlayerAIStatus();
    }
    /// <summary>
    /// Exit point is MainSceneBuildList[9] for a uID of 0 or more, and for negative uIDs it is the
    /// same fixed point used at spawn.
    /// </summary>
    public override void RemoveUnit()
    {
        base.RemoveUnit();
        UnitAnimator.SetAnimationChange(PlayerAnimatorChange.Run);
        MoveTargetPos = uID >= 0 ? MonoSingleton<JL_MainSceneDataManage>.instance.MainSceneBuildList[9].position : new Vector3(26f, -1.5f, -10f); ;
        MovpSpeed = 5;
        UnitNavMeshAgent.SetDestination(MoveTargetPos);
    }
    public override void ClearData()
    {
        base.ClearData();
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    protected override void UpdateData()
    {
        if (GetNextTask())
        {
            return;
        }
        else if (IsRemove)
        {
            SetBuildNum();
            RemoveUnit();
        }
        else
        {
            PlayerAIStatus();
        }
    }


    protected override void FightWait()
    {
        this.AnimatorType = PlayerAnimatorChange.Stand;
    }
    protected override void WinShow()
    {
        if (UnitStatusController())
        {
            ResetData();
        }
    }
    public void ResetData()
    {
        OriginalScale = Vector3.one;
        UnitModel.localScale = OriginalScale;
    }

    /// <summary>
    /// Removes the hero only when it has neither a current target nor queued monsters.
    /// </summary>
    public void ResetTaskData()
    {
        if (MonsterData == null  &&  this.MonsterDataList.Count <=0)
        {
            SetBuildNum();
            RemoveUnit();
        }
    }

    /// <summary>
    /// The index never advances; removals shift the list, so each pass reads position 0. The first
    /// live monster becomes MonsterData in ReadyFight and leaves the queue. Returns true only when
    /// a monster was taken; an empty queue leaves MonsterData unchanged and returns false.
    /// </summary>
    private bool GetNextTask()
    {

        IsLock = false;
        for (int i = 0; i < MonsterDataList.Count; )
        {
            if (MonsterDataList[i] == null || MonsterDataList[i].UnitDataStates == Race.BeUnitState.US_REMOVE)
            {
                MonsterDataList.RemoveAt(i);
                continue;
            }
            else
            {
                IsLock = true;
                MonsterData = MonsterDataList[i];
                UnitBehaviorStatus = StatusManage.ReadyFight;
                MonsterDataList.RemoveAt(i);
                break;
                
            }
        }

        return IsLock;
    }
   
}
