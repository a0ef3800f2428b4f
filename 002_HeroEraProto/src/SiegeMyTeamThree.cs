/*
 * Drives a team member that stays where it spawns and fires during a fight. The spawn callback
 * places the model at its start position and also records that position as the team slot. In the
 * fight state a countdown controls the animation: Stand first, then ATT for the last 0.8 seconds
 * of the countdown. At about 0.1 seconds left the model aims at a random point and asks
 * SiegeDataManage for a Bullet_Bolide, and the countdown restarts at a random length. Patrol and
 * prepare do nothing, and IsCanFight always returns true.
 */
using UnityEngine;

public class SiegeMyTeamThree : SiegeRole 
{
	#region 变量
    private AudioSource Audio;
    /// <summary>
    /// The first countdown starts at 1.5, so the first shot comes after about 1.4 seconds.
    /// </summary>
    private float _Time = 1.5f;
    #endregion
    
    #region 生命
    public SiegeMyTeamThree(int _ID, Transform _Parent, Vector3 _InitPos, Vector3 _TeamPos, Transform _AttPos)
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
                      PlayerModel.localPosition = PlayerInitPos;
                      // The team slot becomes the world position of the start point, so this unit
                      // has no walk to make before fighting.
                      PlayerTeamPos = PlayerModel.position;
                      PlayerModel.localScale = Vector3.one;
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
				      // Unlike the other team members, an existing agent is not switched off and
				      // back on; only its settings change.
				      MyNavMeshAgent.speed = 2;
                      MyNavMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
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
        return true;
    }
    #endregion

    #region 方法
    private void _Patrol()
    {

    }

    private void _PrepareFight()
    {

    }

    private void _Fight()
    {
        _Time -= Time.deltaTime;
        // Example: from 1.5 the model stands for about 0.7 seconds, plays ATT from 0.8, and fires
        // at 0.1.
        if (_Time <= 0.8f)
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.ATT, 1f);
            if (_Time <= 0.1f)
            {
                // The target is moved to a random local x and y while its z is kept, and the model
                // turns to face it before firing.
                PlayerATTPos.localPosition = new Vector3(Random.Range(-17f, 14f), Random.Range(6.5f, 2.5f), PlayerATTPos.localPosition.z);
                PlayerModel.LookAt(PlayerATTPos);
                // The bullet starts from the model's child named "Target".
                Audio = MonoSingleton<SiegeDataManage>.instance.GetBullet(PlayerModel.Find("Target"), PlayerATTPos, BulletType.Bullet_Bolide);
                // The next interval is random, between 1.2 and 2.6 seconds, so the shots are not
                // evenly spaced.
                _Time = Random.Range(1.2f, 2.6f);
            }
        }
        else
        {
            MyAnimation.SetAnimationChange(DataManage.PlayerAnimatorChange.Stand, 1f);
        }
      
    }
    #endregion
}
