/*
 * An enemy that stays where its model spawned, facing local forward, and only acts in FightState.
 * There it fires crossbow bolts at random spots around its attack transform and plays a sound
 * through each bolt. The model arrives through Model.Spawn, so updates are skipped until it and
 * its NavMeshAgent exist. IsCanFight reports true even before then.
 */
using UnityEngine;

/// <summary>
/// 敌人：站在原地的士兵
/// </summary>
public class SiegeEnemyTeamTwo : SiegeRole
{
    /// <summary>
    /// Countdown to the next bolt; it starts at 1.2 s, so the first shot comes about 1.1 s into the
    /// fight.
    /// </summary>
    private float _Time = 1.2f;

    public SiegeEnemyTeamTwo(int _ID, Transform _Parent, Vector3 _InitPos, Vector3 _TeamPos, Transform _AttPos)
        : base(_ID, _Parent, _InitPos, _TeamPos, _AttPos) { }

    /// <summary>
    /// 加载模型
    /// </summary>
    public override void LoadModel()
    {
        base.LoadModel();

        if (Model_ID >= 0)
        {
            Model.Spawn(Model_ID, null, GamePoolType.ShowModel, delegate (Model model)
            {
                if (model != null)
                {
                    PlayerModel = model.transform;
                    PlayerModel.parent = PlayerParent;
                    PlayerModel.localPosition = PlayerInitPos;
                    PlayerTeamPos = PlayerModel.position;
                    PlayerModel.localScale = Vector3.one;
                    // The model is turned to face local forward, and the agent gets no
                    // destination, so the soldier never moves.
                    PlayerModel.localRotation = Quaternion.Euler(0, 0, 0);

                    MyAnimation = PlayerModel.GetComponent<JL_PlayerAnimation>();
                    if (MyAnimation == null)
                    {
                        MyAnimation = PlayerModel.gameObject.AddComponent<JL_PlayerAnimation>();
                    }

                    MyNavMeshAgent = PlayerModel.transform.GetComponent<NavMeshAgent>();
                    if (MyNavMeshAgent == null)
                    {
                        MyNavMeshAgent = PlayerModel.gameObject.AddComponent<NavMeshAgent>();
                    }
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
                break;
            case PlayerState.PrepareFightState:
                _PrepareFight();
                break;
            case PlayerState.FightState:
                _Fight();
                break;
        }
    }

    public override bool IsCanFight()
    {
        // Always reports ready, whether or not the model has loaded.
        return true;
    }

    //巡逻
    private void _Patrol()
    {

    }

    //准备战斗
    private void _PrepareFight()
    {

    }

    private void _Fight()
    {
        _Time -= Time.deltaTime;

        // Above 0.8 s the soldier stands, from 0.8 to 0.1 s it plays the attack animation, and at
        // 0.1 s or less it fires.
        if (_Time <= 0.8)
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.ATT, 1f);

            if (_Time <= 0.1)
            {
                PlayerATTPos.localPosition = new Vector3(Random.Range(-15f, 12f), PlayerATTPos.localPosition.y, Random.Range(-22f, -2.5f));
                PlayerModel.LookAt(PlayerATTPos);
                // The bolt leaves from the model's child named Target. The returned AudioSource
                // may be null if no bullet could be made, and it is passed on to PlaySound as is.
                AudioSource _Ado = MonoSingleton<SiegeDataManage>.instance.GetBullet(PlayerModel.Find("Target"), PlayerATTPos, BulletType.Bullet_Crossbow, string.Empty);
                Main.instance.PlaySound(_Ado, 117);
                // A new interval of 1.2 to 2.2 s. For example, 1.7 gives about 0.9 s standing and
                // 0.7 s of attack animation before the next bolt.
                _Time = Random.Range(1.2f, 2.2f);
            }
        }
        else { MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f); }
    }
}
