/*
 * Drives a team member that walks from its start position to its team slot while preparing and
 * then shoots from there during a fight. The spawn callback converts the team slot to world space,
 * places the model at its start position, and sets up its animation and NavMeshAgent at speed 4.
 * In the fight state a countdown plays ATT for its last 0.5 seconds. Near zero the model aims at a
 * random point and gets a Bullet_Bow from SiegeDataManage. The returned AudioSource is played
 * through Main, and the countdown restarts at about 3 seconds. IsCanFight reports true once the
 * agent has arrived.
 */
using UnityEngine;

public class SiegeMyTeamTwo : SiegeRole 
{
	#region 变量
	/// <summary>
	/// Starting at 1, the model stands for about 0.5 seconds, plays ATT, and fires at about 0.9
	/// seconds.
	/// </summary>
	private float _Time = 1f;
	#endregion

	#region 生命
    public SiegeMyTeamTwo(int _ID, Transform _Parent, Vector3 _InitPos, Vector3 _TeamPos, Transform _AttPos)
        : base(_ID, _Parent, _InitPos, _TeamPos, _AttPos)
    {

    }

    public override void LoadModel()
    {
        base.LoadModel();
        if (Model_ID >= 0)
        {
            Model.Spawn(Model_ID, null, GamePoolType.ShowModel,
               delegate(Model model)
               {
                   if (model != null)
                   {
                       PlayerModel = model.transform;
                       PlayerModel.parent = PlayerParent;
                       // Reading the position back after placing the model at the local team slot
                       // turns PlayerTeamPos into a world position for SetDestination.
                       PlayerModel.localPosition = PlayerTeamPos;
                       PlayerTeamPos = PlayerModel.position;
                       PlayerModel.localPosition = PlayerInitPos;
                       PlayerModel.localScale = Vector3.one;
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
                       else
                       {
                           // The agent is turned back on below, after the model has been moved and
                           // configured.
                           MyNavMeshAgent.enabled = false;
                       }
                       MyNavMeshAgent.angularSpeed = 360;
                       MyNavMeshAgent.speed = 4;
                       MyNavMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
                       MyNavMeshAgent.enabled = true;
                   }
               }, false);
        }
    }

    public override void UpdateData(PlayerState _PlayerState)
    {
        base.UpdateData(_PlayerState);
        if (MyNavMeshAgent == null || PlayerModel == null)
        {
            return;
        }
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
                // The fight step sets its own animations, so _Animation is not called here.
                _Fight();
                break;
        }
    }

    public override bool IsCanFight()
    {
        if (MyNavMeshAgent == null || PlayerModel == null)
        {
            return false;
        }

        // Arrival means no path is pending and the remaining distance is exactly zero; the model
        // is then turned to match its parent's forward direction.
        if (!MyNavMeshAgent.pathPending && MyNavMeshAgent.remainingDistance == 0)
        {
            PlayerModel.localRotation = Quaternion.Euler(0, 0, 0);
            return true;
        }
        return false;
    }
	#endregion

	#region 方法
    private void _Patrol()
    {

    }

    private void _PrepareFight()
    {
        // Re-issued on every update with the same world-space team slot.
        MyNavMeshAgent.SetDestination(PlayerTeamPos);
    }

    private void _Fight()
    {
        _Time -= Time.deltaTime;
        if (_Time <= 0.5f)
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.ATT, 1f);
            if (_Time <= 0.1f)
            {
                // Moves the target to a random local x and y, keeping z, and turns the model to
                // face it.
                PlayerATTPos.localPosition = new Vector3(Random.Range(-17f, 14f), Random.Range(6.5f, 2.5f), PlayerATTPos.localPosition.z);
                PlayerModel.LookAt(PlayerATTPos);
                // The bullet starts at the model's own transform, not at a child.
                AudioSource audio = MonoSingleton<SiegeDataManage>.instance.GetBullet(PlayerModel, PlayerATTPos, BulletType.Bullet_Bow);
				Main.instance.PlaySound(audio, 117);
                // A range of 3 to 3.04 keeps shots almost evenly spaced: ATT starts about 2.5
                // seconds after each shot, and the next shot follows about 0.4 seconds later.
                _Time = Random.Range(3f, 3.04f);
            }
        }
        else
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
        }
    }

    /// <summary>
    /// Shows Stand once the agent reports exactly zero distance left, and Run otherwise.
    /// </summary>
    private void _Animation()
    {
        if (MyNavMeshAgent.remainingDistance == 0)
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
        }
        else
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Run, 1f);
        }
    }
	#endregion
}
