/*
 * An enemy on the wall whose behavior depends on the state its owner passes in. In StatePatrol it
 * walks a loop through four points under Map/Build_17. In PrepareFightState it walks back to where
 * its model spawned. In FightState it stands and fires bow shots at random spots around its attack
 * transform. The model arrives asynchronously through Model.Spawn, and every update does nothing
 * until both the model and its NavMeshAgent are set.
 */
using UnityEngine;

/// <summary>
/// 敌人：城墙上攻击的士兵
/// </summary>
public class SiegeEnemyTeamOne : SiegeRole
{
    /// <summary>
    /// The four patrol corners, looked up once by the constructor; they stay null if JL_MainScene
    /// has no instance.
    /// </summary>
    private Transform A = null;
    private Transform B = null;
    private Transform C = null;
    private Transform D = null;

    /// <summary>
    /// Countdown to the next shot in seconds; the first one comes about 0.9 s after fighting
    /// starts.
    /// </summary>
    private float _Time = 1;

    public SiegeEnemyTeamOne(int _ID, Transform _Parent, Vector3 _InitPos, Vector3 _TeamPos, Transform _AttPos)
        : base(_ID, _Parent, _InitPos, _TeamPos, _AttPos)
    {
        if (JL_MainScene.instance != null)
        {
            GameObject TempObj = null;
            TempObj = JL_MainScene.instance.transform.Find("Map/Build_17/A").gameObject;
            A = TempObj.transform;
            TempObj = JL_MainScene.instance.transform.Find("Map/Build_17/B").gameObject;
            B = TempObj.transform;
            TempObj = JL_MainScene.instance.transform.Find("Map/Build_17/C").gameObject;
            C = TempObj.transform;
            TempObj = JL_MainScene.instance.transform.Find("Map/Build_17/D").gameObject;
            D = TempObj.transform;
        }
    }

    /// <summary>
    /// 加载模型
    /// </summary>
    public override void LoadModel()
    {
        base.LoadModel();

        GamePoolType _GamePoolType = GamePoolType.ShowModel;

        if (Model_ID >= 0)
        {
            // All setup happens in the spawn callback, so until it runs UpdateData and IsCanFight
            // see a null PlayerModel and do nothing.
            Model.Spawn(Model_ID, null, _GamePoolType, delegate (Model model)
            {
                if (model != null)
                {
                    PlayerModel = model.transform;
                    PlayerModel.parent = PlayerParent;
                    PlayerModel.localPosition = PlayerInitPos;
                    // The team position is replaced by the model's world position at spawn, so
                    // _PrepareFight brings the soldier back to where it first appeared.
                    PlayerTeamPos = PlayerModel.position;
                    PlayerModel.localScale = Vector3.one;

                    MyAnimation = PlayerModel.GetComponent<JL_PlayerAnimation>();
                    if (MyAnimation == null) { MyAnimation = PlayerModel.gameObject.AddComponent<JL_PlayerAnimation>(); }

                    MyNavMeshAgent = PlayerModel.transform.GetComponent<NavMeshAgent>();
                    if (MyNavMeshAgent == null)
                    {
                        MyNavMeshAgent = PlayerModel.gameObject.AddComponent<NavMeshAgent>();
                    }
                    // The first corner is set whether the agent is new or came with a pooled model.
                    MyNavMeshAgent.SetDestination(A.position);
                    MyNavMeshAgent.angularSpeed = 360;
                    MyNavMeshAgent.speed = 2;
                    MyNavMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
                }
            }, false);
        }
    }

    /// <summary>
    /// 数据更新
    /// </summary>
    public override void UpdateData(PlayerState _PlayerState)
    {
        base.UpdateData(_PlayerState);

        if (MyNavMeshAgent == null || PlayerModel == null) { return; }

        switch (_PlayerState)
        {
            case PlayerState.StatePatrol:
                _Patrol();
                _Animation();
                break;
            case PlayerState.PrepareFightState:
                _PrepareFight();
                _Animation();
                break;
            case PlayerState.FightState:
                _Fight();
                break;
        }
    }

    public override bool IsCanFight()
    {
        // Returns false until the spawned model and its agent exist.
        if (MyNavMeshAgent == null || PlayerModel == null) { return false; }

        // This checks exact zero with no path pending, so an agent still on its way counts as not
        // ready.
        if (!MyNavMeshAgent.pathPending && MyNavMeshAgent.remainingDistance == 0) { return true; }
        else { return false; }
    }

    //巡逻
    private void _Patrol()
    {
        // Each corner is checked in order A, B, C, D. Within 0.7 units of one, the next corner
        // becomes the destination; between corners the current path is left alone.
        float Range1 = Vector3.Distance(A.position, PlayerModel.position);
        if (Range1 <= 0.7f)
        {
            MyNavMeshAgent.destination = B.position;
            return;
        }

        float Range2 = Vector3.Distance(B.position, PlayerModel.position);
        if (Range2 <= 0.7f)
        {
            MyNavMeshAgent.destination = C.position;
            return;
        }

        float Range3 = Vector3.Distance(C.position, PlayerModel.position);
        if (Range3 <= 0.7f)
        {
            MyNavMeshAgent.destination = D.position;
            return;
        }

        float Range4 = Vector3.Distance(D.position, PlayerModel.position);
        if (Range4 <= 0.7f)
        {
            MyNavMeshAgent.destination = A.position;
            return;
        }
    }

    //准备战斗
    private void _PrepareFight()
    {
        // The destination is set again on every call. Only when the remaining distance is exactly
        // zero is the model turned to face local forward.
        MyNavMeshAgent.destination = PlayerTeamPos;
        if (MyNavMeshAgent.remainingDistance == 0)
        {
            PlayerModel.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }

    private void _Fight()
    {
        // Above 0.5 s the soldier stands, from 0.5 to 0.1 s it plays the attack animation, and at
        // 0.1 s or less it fires.
        _Time -= Time.deltaTime;

        if (_Time <= 0.5f)
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.ATT, 1f);

            if (_Time <= 0.1f)
            {
                // Moves the attack transform to a random local spot, with x between -15 and 12 and
                // z between -22 and -2.5, keeping y. The bow shot leaves from the model's own
                // transform.
                PlayerATTPos.localPosition = new Vector3(Random.Range(-15f, 12f), PlayerATTPos.localPosition.y, Random.Range(-22f, -2.5f));
                PlayerModel.LookAt(PlayerATTPos);
                MonoSingleton<SiegeDataManage>.instance.GetBullet(PlayerModel, PlayerATTPos, BulletType.Bullet_Bow, string.Empty);
                // The new interval of 3 to 3.04 s gives about one shot every 3 seconds, with the
                // attack animation for the last 0.4 s.
                _Time = Random.Range(3f, 3.04f);
            }
        }
        else { MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f); }
    }

    private void _Animation()
    {
        // Picks the animation from the agent's progress: stand when the remaining distance is
        // exactly zero, otherwise walk.
        if (MyNavMeshAgent.remainingDistance == 0)
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
        }
        else
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Walk, 1f);
        }
    }
}
