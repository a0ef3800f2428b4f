/*
 * Drives a siege team member that moves between its team slot and a randomly placed attack point.
 * LoadModel spawns a pooled model asynchronously and sets up its animation and NavMeshAgent.
 * UpdateData is then called with the current PlayerState: preparing walks the model to its team
 * slot, and fighting runs a repeating loop of moving forward, attacking for a timed spell, walking
 * back, waiting, and starting again. IsCanFight reports true once the agent has arrived. Every
 * state step is skipped until the spawn callback has filled PlayerModel and MyNavMeshAgent.
 */
using UnityEngine;

public class SiegeMyTeamOne : SiegeRole 
{
	#region 变量
	/// <summary>
	/// Phases of the fight loop, visited in the order Forward, ATT, Back, then Forward again.
	/// </summary>
	private enum PlayerChangge
	{
		Player_Forward = 0,
		Player_Back,
		Player_ATT,
	}

    private PlayerChangge _PlayerChangge;
    /// <summary>
    /// Whether the current forward phase has already picked its attack point; cleared when the back
    /// phase ends, so each cycle picks a new point.
    /// </summary>
    private bool IsSurePos;
    /// <summary>
    /// Countdown shared by two phases: 4 seconds of attacking, then 1.8 seconds of waiting once
    /// back at the team slot, then reset to 4 for the next cycle.
    /// </summary>
    private float _Time = 4f;
    /// <summary>
    /// Period of the attack animation: ATT plays until this reaches zero, then Stand is set for one
    /// update and the period restarts at 0.8.
    /// </summary>
    private float _AnimationTime = 0.8f;
    #endregion

    #region 生命
    public SiegeMyTeamOne(int _ID, Transform _Parent, Vector3 _InitPos, Vector3 _TeamPos, Transform _AttPos)
        : base(_ID, _Parent, _InitPos, _TeamPos, _AttPos)
    {

    }

    public override void LoadModel()
    {
        base.LoadModel();

        if (Model_ID >= 0)
        {
            // The callback may run later than this call, so PlayerModel and MyNavMeshAgent stay
            // null until it does.
            Model.Spawn(Model_ID, null, GamePoolType.ShowModel,
               delegate(Model model)
               {
                   if (model != null)
                   {
                       PlayerModel = model.transform;
                       PlayerModel.parent = PlayerParent;
                       // Placing the model at the local team position and reading its position
                       // back converts PlayerTeamPos to world space, which SetDestination needs;
                       // only then is the model moved to its start position.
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
                           // An existing agent is switched off here and turned back on at the end,
                           // so it is re-enabled only after the model has been moved and
                           // configured.
                           MyNavMeshAgent.enabled = false;
                       }
                       MyNavMeshAgent.angularSpeed = 360;
                       MyNavMeshAgent.speed = 5;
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
                // No _Animation call here, because _Fight sets its own animation for each phase.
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

        // An exact zero with no path pending is reached only once the agent has arrived; the model
        // is then turned to face the parent's forward direction.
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
        // Called on every update with the same target, so the agent keeps heading for the
        // world-space team slot.
        MyNavMeshAgent.SetDestination(PlayerTeamPos);
    }

    private void _Fight()
    {
        switch (_PlayerChangge)
        {
            case PlayerChangge.Player_Forward:
                if (!IsSurePos)
                {
                    // Only the local x of the attack point is randomised, between 5 and 11; y and
                    // z keep their values.
                    PlayerATTPos.localPosition = new Vector3(Random.Range(5f, 11f), PlayerATTPos.localPosition.y, PlayerATTPos.localPosition.z);
                    MyNavMeshAgent.SetDestination(PlayerATTPos.position);
                    IsSurePos = true;
                }
                // The phase ends only when the agent reports zero remaining distance and the model
                // is also within 2 units of the attack point.
                if (MyNavMeshAgent.remainingDistance == 0 && Vector3.Distance(PlayerModel.position, PlayerATTPos.position) <= 2)
                {
                    _PlayerChangge = PlayerChangge.Player_ATT;
                    MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
                }
                else
                {
                    // Runs out at speed 6; the back phase walks home at 5.
                    MyNavMeshAgent.speed = 6;
                    MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Run, 1f);
                }
                
                break;
            case PlayerChangge.Player_ATT:
                // Both timers count down only while the ATT phase lasts.
                _Time -= Time.deltaTime;
                _AnimationTime -= Time.deltaTime;
                if (_Time <= 0)
                {
                    _PlayerChangge = PlayerChangge.Player_Back;
                    // Once 4 seconds of attacking have passed, the timer is reused as the
                    // 1.8-second wait at the team slot.
                    _Time = 1.8f;
                }
                // Example: ATT plays for 0.8 seconds, Stand is set for one update, then ATT again;
                // this repeats until the 4 seconds run out.
                if (_AnimationTime <= 0)
                {
                    _AnimationTime = 0.8f;
                    MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
                }
                else
                {
                    MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.ATT, 1f);
                }
                
                break;
            case PlayerChangge.Player_Back:
                MyNavMeshAgent.SetDestination(PlayerTeamPos);
                if (MyNavMeshAgent.remainingDistance == 0)
                {
                    PlayerModel.localRotation = Quaternion.Euler(0, 0, 0);
                    MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
                    // The wait counts down only while the model stands at the slot, so the 1.8
                    // seconds start after arrival, not on leaving the attack point.
                    _Time -= Time.deltaTime;
                    if (_Time <= 0)
                    {
                        _PlayerChangge = PlayerChangge.Player_Forward;
                        // Clearing the flag makes the next forward phase pick a fresh attack
                        // point.
                        IsSurePos = false;
                        _Time = 4f;
                    }
                }
                else
                {
                    MyNavMeshAgent.speed = 5;
                    MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Walk, 1f);
                }
                
                break;
        }
    }

    /// <summary>
    /// Run while the agent still has distance left, Stand once it reports exactly zero.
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
