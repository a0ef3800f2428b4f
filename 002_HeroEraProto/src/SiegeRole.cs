/*
 * Base class for the siege team members. The constructor stores the model id, parent, start
 * position, team position and attack-point Transform. Subclasses override LoadModel, UpdateData
 * and IsCanFight, and fill PlayerModel, MyAnimation and MyNavMeshAgent through the protected
 * setters.
 */
using UnityEngine;

public class SiegeRole 
{
	#region 变量
    protected int Model_ID;
    protected Transform PlayerParent;
    protected Transform PlayerATTPos;
    /// <summary>
    /// Both positions arrive relative to PlayerParent; subclasses may overwrite PlayerTeamPos with
    /// a world position once the model has spawned.
    /// </summary>
    protected Vector3 PlayerInitPos = Vector3.zero;
    protected Vector3 PlayerTeamPos = Vector3.zero;

    private Transform _PlayerModel;
    private JL_PlayerAnimation _MyAnimation;
    private NavMeshAgent _MyNavMeshAgent;

    public Transform PlayerModel
    {
        get { return _PlayerModel; }
        protected set { _PlayerModel = value; }
    }
    public JL_PlayerAnimation MyAnimation
    {
        get { return _MyAnimation; }
        protected set { _MyAnimation = value; }
    }
    public NavMeshAgent MyNavMeshAgent
    {
        get { return _MyNavMeshAgent; }
        protected set { _MyNavMeshAgent = value; }
    }
	#endregion

	#region 生命
    public SiegeRole(int ID, Transform _Parent, Vector3 _InitPos, Vector3 _TeamPos, Transform _AttPos)
    {
        Model_ID = ID;
        PlayerParent = _Parent;
        PlayerInitPos = _InitPos;
        PlayerTeamPos = _TeamPos;
        PlayerATTPos = _AttPos;
    }

    public virtual void LoadModel()
    {

    }

    public virtual void UpdateData(PlayerState _PlayerState)
    {

    }

    /// <summary>
    /// The base role never reports that it is ready to fight.
    /// </summary>
    public virtual bool IsCanFight()
    {
        return false;
    }
	#endregion
}
