/*
 * Monster or world boss unit placed from config data that waits for heroes, runs a timed fight and
 * then removes itself. The constructor reads the wildevent row and its linked monster row, or the
 * world boss data, into fields. CreateModel then spawns the model and sets the collider, tag and
 * pendants by MonsterType. ReadyFight starts the fight when a hero in HeroDataList comes within 3
 * and sends an attack request through JL_MainSceneDataManage. Fight counts FightTime down and
 * sends a death request, and FightWait repeats it every three seconds until IsReceiveMsg is set.
 * ReadyRemove clears pendants, marks the unit removed and releases its heroes.
 */
using System.Collections.Generic;
using UnityEngine;
using DataManage;

public class MonsterUnit : RoleUnit
{

    private Property m_MonsterData;

    public Property MonsterData
    {
        get { return m_MonsterData; }
        set { m_MonsterData = value; }
    }
    private Property m_MonsterEventData;

    public Property MonsterEventData
    {
        get { return m_MonsterEventData; }
        set { m_MonsterEventData = value; }
    }
    /// <summary>
    /// Controls the tag, collider and pendants in CreateModel and the movement in ReadyFight; world
    /// bosses use EventType_8.
    /// </summary>
    private MonterEventType m_MonsterType = MonterEventType.EventType_1;

    public MonterEventType MonsterType
    {
        get { return m_MonsterType; }
        set { m_MonsterType = value; }
    }
    private int m_FightWay = 1;

    public int FightWay
    {
        get { return m_FightWay; }
        set { m_FightWay = value; }
    }
    /// <summary>
    /// Seconds of fighting left. Read from the event's Time (30 if missing), reduced by Fight by
    /// Time.deltaTime on each call, and cut by FightChangeTime when a hero joins an EventType_2
    /// fight.
    /// </summary>
    private float m_FightTime = 10;

    public float FightTime
    {
        get { return m_FightTime; }
        set { m_FightTime = value; }
    }
    private float m_FightChangeTime = 10;

    public float FightChangeTime
    {
        get { return m_FightChangeTime; }
        set { m_FightChangeTime = value; }
    }
    /// <summary>
    /// Heroes assigned to this monster. ReadyFight measures their distance and ReadyRemove releases
    /// them.
    /// </summary>
    private List<HeroUnit> m_HeroDataList = new List<HeroUnit>();
    public List<HeroUnit> HeroDataList
    {
        get { return m_HeroDataList; }
        set { m_HeroDataList = value; }
    }

   
    public MonsterUnit() 
	{ 
	
	}
    /// <summary>
    /// With BossData the unit is a world boss at a fixed position with scale 1.7, and eventID is
    /// ignored. Otherwise it needs a wildevent row for eventID and a monster row for its
    /// Monster_Id. If either row is missing, the fields keep their defaults and no model is
    /// created.
    /// </summary>
    public MonsterUnit(int eventID, long uID,WordBoosDataManage BossData = null)
    {

        this.uID = uID;
        if (BossData != null)
        {
            ModelID = BossData.Boss_ModelID;
            MonsterType = MonterEventType.EventType_8;
            UnitBehaviorStatus = StatusManage.Patrol_Out;
            OriginalPos = new Vector3(37,0, 20);
            OriginalScale = new Vector3(1.7f, 1.7f, 1.7f);
            CreateModel();
        }
        else
        {
            this.ID = eventID;
            MonsterEventData = Config.instance.GetRow(Config.Table.wildevent, eventID);
            if (MonsterEventData != null)
            {
                int monserID = MonsterEventData.GetProperty<int>(PID.Monster_Id, 0);
                int monsterEvnetType = MonsterEventData.GetProperty<int>(PID.Event_Type, 0);
                Property monsterData = Config.instance.GetRow(Config.Table.monster, monserID);
                if (monsterData != null)
                {
                    MonsterData = monsterData;
                    FightTime = MonsterEventData.GetProperty<float>(PID.Time, 30);
                    ModelID = monsterData.GetProperty<int>(PID.Model, 0);
                    MonsterType = (MonterEventType)monsterEvnetType;
                    FightWay = MonsterEventData.GetProperty<int>(PID.Fight, 1);
                    // Only EventType_1 starts in Patrol_Out; every other type waits in Standby.
                    UnitBehaviorStatus = StatusManage.Standby;
                    if (MonsterType == MonterEventType.EventType_1)
                    {
                        UnitBehaviorStatus = StatusManage.Patrol_Out;
                    }
                    float X = 0f;
                    float Y = 0f;
                    float Z = 0f;
                    X = MonsterEventData.GetProperty<float>(PID.Location_X, 0f);
                    Y = MonsterEventData.GetProperty<float>(PID.Location_Y, 0f);
                    Z = MonsterEventData.GetProperty<float>(PID.Location_Z, 0f);
                    OriginalPos = new Vector3(X, Y, Z);
                    Direction = MonsterEventData.GetProperty<float>(PID.Direction, 0f);
                    CreateModel();
                }
            }
        }
    }

    /// <summary>
    /// All setup runs in the spawn callback. A trigger CapsuleCollider is added only when the model
    /// has none; an existing collider keeps its own settings. Pendants are added only when IsFrist
    /// is true, so a respawned model does not stack duplicates.
    /// </summary>
    public override void CreateModel(bool IsFrist=true)
    {
        Model.Spawn(ModelID, null, GamePoolType.ShowModel,
            (model) =>
            {

                if (model == null)
                {
                    Logger.LogError(string.Format("ID为{0}的怪物加载失败", ModelID));
                    return;
                }
                UnitModel = model.transform;
                CapsuleCollider collider = UnitModel.GetComponent<CapsuleCollider>();

                if (collider == null)
                {
                    collider = UnitModel.gameObject.AddComponent<CapsuleCollider>();
                    collider.isTrigger = true;
                    collider.center = new Vector3(0, 2f, 0);
                    collider.radius = 0.7f;
                    collider.height = 4f;
                    
                    collider.enabled = true;
                }
                base.CreateModel(true);
                UnitModel.localPosition = OriginalPos;
                UnitModel.eulerAngles = new Vector3(0, Direction, 0);
                // EventType_1 and EventType_4 turn the collider off. Types 2, 3, 5, 6 and 7 get
                // the ClickAttMouster tag and type 8 gets ClickAttWorldBoss. EventType_4 is moved
                // to StaticbTransfromArr[5] and scaled to zero, overriding the position set above.
                switch (MonsterType)
                {
                    case MonterEventType.EventType_1:
                        collider.enabled = false;
                        break;
                    case MonterEventType.EventType_2:
                        if (IsFrist)
                        {
                            PendantDataList.Add(new BasePendant(PendantType.PendantType_1, "JL_ATTMousterButton", 1, this));
                        }
                        UnitModel.tag = FightTeamTag.ClickAttMouster;
                        break;
                    case MonterEventType.EventType_3:
                        if (IsFrist)
                        {
                            PendantDataList.Add(new BasePendant(PendantType.PendantType_3, "JL_ATTMousterButton", 1, this));
                        }
                        UnitModel.tag = FightTeamTag.ClickAttMouster;
                        break;
                    case MonterEventType.EventType_4:
                        if (IsFrist)
                        {
                            PendantDataList.Add(new BasePendant(PendantType.PendantType_8, "JL_GVGATTButton", 1, this));
                        }
                        OriginalPos = JL_MainScene.StaticbTransfromArr[5].position;
                        OriginalScale = Vector3.zero;
                        UnitModel.position = OriginalPos;
                        UnitModel.localScale = OriginalScale;
                        collider.enabled = false;
                        break;
                    case MonterEventType.EventType_5:
                        UnitModel.tag = FightTeamTag.ClickAttMouster;
                        break;
                    case MonterEventType.EventType_6:

                        UnitModel.tag = FightTeamTag.ClickAttMouster;
                        break;
                    case MonterEventType.EventType_7:

                        UnitModel.tag = FightTeamTag.ClickAttMouster;
                        break;
                    case MonterEventType.EventType_8:
                        if (IsFrist)
                        {
                            PendantDataList.Add(new BasePendant(PendantType.PendantType_11, "WorldBossInfo", 1, this));
                        }
                        UnitModel.tag = FightTeamTag.ClickAttWorldBoss;
                        break;
                    default:
                        break;
                }

                UnitNavMeshAgent.enabled = true;
                // Triggered after every successful spawn, whatever the type.
                CSystemEventManager.Trigger(ESystemEventType.TriggerNewGuide);
            },
            false);

    }

    public override void RemoveUnit()
    {
        base.RemoveUnit();
        Time_Status = 0.9f;
    }

    public override void ClearData()
    {
        base.ClearData();

    }

    /// <summary>
    /// Checks heroes in list order. Within 10 the monster slows to speed 4. Within 3 it sends an
    /// attack request with uID minus Add_uID, stops at OriginalPos and adds a PendantSlider; for
    /// EventType_2 it also adds a pooled type 10 effect and hides its model. The break stops the
    /// scan, so only the first hero within 3 starts a fight. Example: with heroes at 12 and 2, an
    /// EventType_1 monster patrols for the first and then fights the second.
    /// </summary>
    protected override void ReadyFight()
    {
            bool heroInRange = false;
            for (int i = 0; i < HeroDataList.Count; i++)
            {
                float distance = Vector3.Distance(this.OriginalPos, HeroDataList[i].OriginalPos);
                if (distance <= 10f)
                {
                    MovpSpeed = 4;
                    heroInRange = true;
                    if (distance <= 3f)
                    {
                        IsReceiveMsg = false;
                        MonoSingleton<JL_MainSceneDataManage>.instance.AskAttackMonster(uID - RoleUnitDataManage.Add_uID);
                        UnitNavMeshAgent.SetDestination(OriginalPos);
                        UnitModel.LookAt(HeroDataList[i].UnitModel);
                        UnitBehaviorStatus = StatusManage.Fight;
                        PendantSlider pendantData = new PendantSlider(PendantType.PendantType_2, "JL_ATTMonsterSlider", 1, this);
                        PendantDataList.Add(pendantData);
                        if (MonsterType == MonterEventType.EventType_2)
                        {
                            PendantDataList.Add(new BasePendant(PendantType.PendantType_10, "base_1001", 2, this));
                            OriginalScale = Vector3.zero;
                            UnitModel.localScale = OriginalScale;
                            DelPendData(PendantType.PendantType_7, uID);
                        }


                        if (MonsterType == MonterEventType.EventType_1)
                        {
                            // Relies on the slider prefab having loaded synchronously (load type
                            // 1), so its Pos child already exists.
                            pendantData.PendantObj.Find("Pos").localPosition = new Vector3(0, 5f, 0);
                        }
                        break;
                    }

                    if (MonsterType == MonterEventType.EventType_1)
                    {
                        UnitNavMeshAgent.SetDestination(HeroDataList[i].OriginalPos);
                        AnimatorType = PlayerAnimatorChange.Run;
                    }
                    else
                    {
                        AnimatorType = PlayerAnimatorChange.Stand;
                    }
                }
                else if (MonsterType == MonterEventType.EventType_1 && !heroInRange)
                {
                    base.Patrol();
                    // A remainingDistance of 0 gives Walk; anything else gives Run.
                    AnimatorType = UnitNavMeshAgent.remainingDistance == 0 ? PlayerAnimatorChange.Walk : PlayerAnimatorChange.Run;
                }

            }
        }

    /// <summary>
    /// While IsReceiveMsg is true the countdown runs; at zero one death request is sent, SendMsgNum
    /// and the 3 second timer are reset, and the state becomes FightWait. While it is false the
    /// attack request is resent every 3 seconds.
    /// </summary>
    protected override void Fight()
    {
        if (IsReceiveMsg)
        {
            FightTime -= Time.deltaTime;

            if (FightTime <= 0)
            {
                SendMsgNum = 0;
                TimeControl = 3f;
                MonoSingleton<JL_MainSceneDataManage>.instance.AskAttackDeathMonster(uID - RoleUnitDataManage.Add_uID, this);
                IsReceiveMsg = false;
                UnitBehaviorStatus = StatusManage.FightWait;
            }
        }
        else
        {
            TimeControl -= Time.deltaTime;
            if (TimeControl <= 0)
            {

                TimeControl = 3f;

                SetUnitMovePos();
                MonoSingleton<JL_MainSceneDataManage>.instance.AskAttackMonster(uID - RoleUnitDataManage.Add_uID);

            }

        }
    }

    /// <summary>
    /// Until IsReceiveMsg is true, the monster plays ATT and resends the death request every 3
    /// seconds. After the third resend IsReceiveMsg is forced true, so the next call removes the
    /// unit even without a reply. Example: resends at 3, 6 and 9 seconds, then removal on the
    /// following call.
    /// </summary>
    protected override void FightWait()
    {
        if (IsReceiveMsg)
        {
            RemoveUnit();
        }
        else
        {
            this.AnimatorType = PlayerAnimatorChange.ATT;
            TimeControl -= Time.deltaTime;
            if (TimeControl <= 0)
            {
                SendMsgNum++;
                TimeControl = 3f;

                SetUnitMovePos();
                MonoSingleton<JL_MainSceneDataManage>.instance.AskAttackDeathMonster(uID - RoleUnitDataManage.Add_uID,this);

            }
            if (SendMsgNum >= 3)
            {
            IsReceiveMsg = true;
            }
        }

    }

    /// <summary>
    /// The death animation is set on every call; cleanup runs once UnitStatusController returns
    /// true. Every listed hero loses its MonsterData, and those still in ReadyFight, Fight or
    /// FightWait switch to WinShow with Time_Status 1.2.
    /// </summary>
    protected override void ReadyRemove()
    {
            if (UnitStatusController())
            {
                DelAllPendData();
                UnitDataStates = Race.BeUnitState.US_REMOVE;
                HeroUnit heroData = null;
                for (int i = 0; i < HeroDataList.Count; i++)
                {
                    heroData = HeroDataList[i] as HeroUnit;

                
                    if (heroData.UnitBehaviorStatus == StatusManage.Fight || heroData.UnitBehaviorStatus == StatusManage.FightWait || heroData.UnitBehaviorStatus == StatusManage.ReadyFight)
                    {
                        heroData.UnitAnimator.SetAnimationChange(PlayerAnimatorChange.Stand);
                        heroData.UnitBehaviorStatus = StatusManage.WinShow;
                        heroData.Time_Status = 1.2f;
                    }
                    heroData.MonsterData = null;
                }
            }

        AnimatorType = PlayerAnimatorChange.Death;
    }
    /// <summary>
    /// Left empty, so monsters show no chat.
    /// </summary>
    public override void ShowChat()
    {
 
    }

}
