/*
 * Wraps a pooled character model object. The static Spawn fetches an instance from ResourceMgr's
 * pool, keyed by the model ID string, then resets its layer, ID, tint and shadow before passing it
 * to the caller's callback. After that, callers drive the legacy Animation component by clip names
 * taken from EAnimationClip values, and find named child nodes through the Bone enum. CheckShadow
 * keeps one lazily loaded shadow prefab in a static field shared by every instance.
 */
using UnityEngine;

public class Model : MonoBehaviour {
	//------------------------------------------
	public enum Bone {
		/// <summary>
		/// The int value of each member from Chest to Head indexes boneNames, so Chest maps to
		/// "md_node" and Head to "tp_node".
		/// </summary>
		Chest, LHand, RHand, Pivot, Head, Max
	}
	/// <summary>
	/// Entries must stay in the same order as the Bone members, because GetBone indexes this array
	/// by the enum's int value.
	/// </summary>
	public static readonly string[] boneNames = new string[5] {
		"md_node", "lh_node", "rh_node", "bm_node", "tp_node"
	};
	//-----------------------------------------
	[HideInInspector]
	public int ID = 0;
    public VoidCallback OnCompleteAttack;
    public System.Action<string> OnUnderAttack;
	[Tooltip("普通攻击触发受击流程")]
	public float attackTime = 0.5f;
	[Tooltip("大招延迟触发受击流程")]
	public float furyTime = 1.0f;
	/// <summary>
	/// Shared by all instances and loaded once, on the first CheckShadow call that needs it.
	/// </summary>
	static GameObject ShadowPrefab = null;
	GameObject _Bullet;
	GameObject _Bullet1;
	JL_PlayerAnimation _PlayerAnimation;
	GameObject shadow;
	GamePoolType usingGamePoolType;

	public Vector3 BoundingBox
	{
		get 
		{
			// The "as" cast yields null for any non-box collider, so that case also returns
			// Vector3.zero.
			var collider = gameObject.GetComponent<Collider>() as BoxCollider;
			if (collider == null)
				return Vector3.zero;
			return collider.size;
		}
	}

	public Color Color
	{
		set 
		{
			// Only the first SkinnedMeshRenderer that Utils.GetChild finds is tinted, through its
			// "_Color" property.
			Renderer renderer = Utils.GetChild<SkinnedMeshRenderer>(transform);
			if(renderer && renderer.material)
			{
				renderer.material.SetColor("_Color", value);
			}
		}
	}

	public static void Spawn(
		int modelID,
		Transform parent,
		GamePoolType type,
		System.Action<Model> callback,
		bool preload = false)
	{
		// When a callback is given, it is called either way: with the Model, or with null if the
		// pool returned nothing or no Model component was found.
		ResourceMgr.Instance.SpawnByPool(
			modelID.ToString(),
			"@",
			(go) => {
			if (go) {
				Model model = Utils.SafeGetComponent(go, typeof(Model)) as Model;
				if (model != null) {
					model.name = modelID.ToString();
					// Layer, ID, white tint and shadow are reset on every spawn, so a reused
					// pooled instance starts from the same state as a new one.
					model.RevertLayer();
					model.usingGamePoolType = type;
					if(parent != null)
					{
						// Passing false keeps the model's local position, rotation and scale
						// relative to the new parent.
						model.transform.SetParent(parent, false);
					}
					model.ID = modelID;
					model.Color = Color.white;
					model.CheckShadow();
				}
				if (null != callback) {
					callback(model);
				}
			} else {
				Logger.LogError("create model {0} failed!", modelID);
				if (null != callback) {
					callback(null);
				}
			}
		}, type, true, preload);
	}

	public static void DesSpawn(int modelID, Transform mode, GamePoolType type)
	{
		// Uses the same ID-string and "@" key pair as Spawn to return the object to the pool,
		// whereas Despawn destroys it outright.
		ResourceMgr.Instance.DesSpawnByPool(modelID.ToString(), "@", mode, type);
	}


	//设置攻击动画有断开的情况
	public void AnimatorATTend()
	{
		if(_PlayerAnimation)
		{
			// Closes every animator state, opens "Stand" at 1.0 and queues Stand as the next
			// state, leaving the model standing.
			_PlayerAnimation.ColseAllAnimator();
			_PlayerAnimation.OpenAnimator("Stand", 1.0f);
			_PlayerAnimation.NextAnimator = (int)JL_PlayerState.Stand;	
		}
	}

	public void Despawn()
	{
		Object.Destroy(shadow);
		Object.Destroy(gameObject);
	}

	public void RemoveAllDelegate()
	{
		OnUnderAttack = null;
		OnCompleteAttack = null;
	}

	public void ResetAnim()
	{
		var eAnim = EAnimationClip.idle1.ToString();
		if(GetComponent<Animation>().GetClip(eAnim) != null)
		{
			GetComponent<Animation>().Play(eAnim);
		}
	}

	/// <summary>
	/// 重写layer to hero layer.
	/// </summary>
	public void RevertLayer()
	{
		Utils.SetLayer(gameObject, Utils.LayerHero);
	}

	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}

	public void SetLayer(int layer)
	{
		Utils.SetLayer(gameObject, layer);
	}

	public void ShakeCamera(float time = 1.0f)
	{
		Utils.ShakeCamera(time);
	}

	void AttackPrepare(string param)
	{
	}

	void Awake()
	{
		_PlayerAnimation = GetComponent<JL_PlayerAnimation>();
	}

	void CheckShadow()
	{
		// Running it again does nothing once a shadow is known; otherwise it reuses a "Shadow"
		// child of the pivot bone, or builds one only if an "ef_common_shadow" child exists.
		if(shadow != null)
			return;
		var pivotBone = GetBone(Model.Bone.Pivot);
		if (pivotBone == null)
			return;
		
		var trans = pivotBone.Find("Shadow");
		if (trans != null)
		{
			shadow = trans.gameObject;
			return;
		}
		
		Transform tempTrans = transform.Find("ef_common_shadow");
		if (tempTrans != null)
		{
			if (ShadowPrefab == null)
			{
				// The prefab is renamed and deactivated once; each copy made from it is then named
				// and activated on its own.
				ShadowPrefab = Resources.Load("Common/NewShadow") as GameObject;
				ShadowPrefab.name = "Shadow";
				ShadowPrefab.SetActive(false);
			}
			
			shadow = Instantiate(ShadowPrefab) as GameObject;
			shadow.name = "Shadow";
			shadow.SetActive(true);
			shadow.transform.parent = pivotBone;
			shadow.transform.localPosition = Vector3.zero;
			shadow.transform.localScale = Vector3.one;
			shadow.transform.localEulerAngles = Vector3.zero;
			
			Projector projector = tempTrans.GetComponent<Projector>();
			// The old node's Projector is destroyed, so only the new shadow under the pivot bone
			// remains.
			Destroy(projector);
		}
	}

	void CompleteAttack()
	{
		if (OnCompleteAttack != null)
		{
			OnCompleteAttack();
		}
	}

	void DoAttack(string param)
	{
	}

	void DoFuryMove(string param)
	{
		// Expects "Kind,rate": "Jump,0.8" gives Kind "Jump" and rate 0.8, while "Run,abc" logs an
		// error and falls back to 0.5.
		string[] strArray = param.Split(',');
		if(strArray.Length < 2)
		{
			Logger.LogError("Error : require 2 arguments.");
			return;
		}
		
		float timeRate;
		if(!float.TryParse(strArray[1], out timeRate))
		{
			Logger.LogError("Error : Float Type Require {0}.", strArray[1]);
			timeRate = 0.5f;
		}
		
		if (strArray[0] == "Run")
		{
		}else if (strArray[0] == "Jump")
		{
		}else{
			Logger.LogError("DO NOT SUPPORT");
		}
	}

	void DoMove(string param)
	{
	}

	void DoMoveBack(string param)
	{
	}

	void Start()
	{
		//设置自发光的材质
		ShaderMgr.Check(gameObject);
        TextureMgr.CheckRepeating(gameObject.GetComponentInChildren<Renderer>(), "_MatCap");
	}

	void UnderAttack(string param)
	{
		if (OnUnderAttack != null)
		{
		}
	}

	public void CrossFade(EAnimationClip from, EAnimationClip to, float fadeTime = 0.2f)
	{
		if (GetComponent<Animation>() == null)
			return;
		GetComponent<Animation>().enabled = true;
		// Starts the from clip at once and stops all others; a missing clip only logs the model
		// ID, and the cross-fade to the target clip still runs.
		if(!GetComponent<Animation>().Play(from.ToString(), PlayMode.StopAll))
		{
			Logger.LogError("Model ID = {0}", ID);
		}
		GetComponent<Animation>().CrossFade(to.ToString(), fadeTime);
	}

	public void EnableAnimation(bool enabled)
	{
		if(!GetComponent<Animation>())
			return;
		if (enabled)
		{
			GetComponent<Animation>().enabled = true;
		}else
		{
			// Samples idle1 at time zero before disabling, so the model freezes in the first idle
			// pose; this requires the idle1 clip to exist.
			AnimationState anim = GetComponent<Animation>()[EAnimationClip.idle1.ToString()];
			anim.time = 0;
			anim.enabled = true;
			GetComponent<Animation>().Sample();
			anim.enabled = false;
			GetComponent<Animation>().enabled = false;
		}
	}

	public float GetClipLength(EAnimationClip eClip)
	{
		string strClip = eClip.ToString();
		AnimationClip clip = GetComponent<Animation>().GetClip(strClip);
		if (clip == null)
		{
			// A missing clip returns 0, the same value a zero-length clip would give.
			return 0;
		}else
		{
			return clip.length;
		}
	}

	public bool HasClip(EAnimationClip eClip)
	{
		string strClip = eClip.ToString();
		AnimationClip clip = GetComponent<Animation>().GetClip(strClip);
		return (clip != null);
	}

	public bool IsPlaying(EAnimationClip animID)
	{
		if(GetComponent<Animation>() == null)
		{
			return false;
		}
		var strName = animID.ToString();
		
		return GetComponent<Animation>().IsPlaying(strName);
	}

	public void PlayQueue(EAnimationClip animID,
	                      EAnimationClip nextAnim = EAnimationClip.max)
	{
		if (GetComponent<Animation>() == null)
			return;
		GetComponent<Animation>().enabled = true;
		var strName = animID.ToString();
		if(GetComponent<Animation>().GetClip(strName))
		{
			// The first clip replaces whatever is playing with no fade; the optional next clip is
			// queued to start after it, with a 0.2s fade, and max means there is no follow-up.
			GetComponent<Animation>().CrossFadeQueued(strName, 0.0f, QueueMode.PlayNow);
		}else
		{
			Logger.LogError("Missing Animation Clip : {0}, Model ID : {1}", animID, ID);
		}
		
		if (nextAnim == EAnimationClip.max)
		{
			return;
		}
		
		strName = nextAnim.ToString();
		if(GetComponent<Animation>().GetClip(strName))
		{
			GetComponent<Animation>().CrossFadeQueued(strName, 0.2f, QueueMode.CompleteOthers);
		}else
		{
			Logger.LogError("Missing Clip : {0}, ID : {1}", strName, ID);
		}
	}

	void OnDisable()
	{
	}

	void OnEnable()
	{
	}

	public Transform GetBone(Bone bone)
	{
        // Looks up the child node by name, taking the name from boneNames by the enum's index; the
        // string overload below takes the node name directly.
        return Utils.FindNode(transform, boneNames[(int)bone]);
	}

    public Transform GetBone(string bone)
    {
        return Utils.FindNode(transform, bone);
    }
}
