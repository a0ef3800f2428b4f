/*
 * Builds chat text for scrolling messages, keeps pooled on-screen markers that follow world
 * objects, and spaces queued callbacks out in time. BulletScreen formats a timestamp, sender and
 * message through text templates looked up by id. PendantToolsManage keeps one list of Pendant
 * entries per PendantType. GetPendData hands out an entry whose object is inactive, clones one
 * when every entry is in use, and starts a load on first use through AddPendObjByType, which picks
 * the pooled effect loader or the Resources-based HUD loader by type. InvokeQueue runs the first
 * queued item at once and each later one playInterval seconds after the previous, using AlarmClock
 * timers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BulletScreen
{
	/// <summary>
	/// Local time of the message as HH:mm:ss; only the three-argument constructor sets it, so the
	/// parameterless one leaves it empty.
	/// </summary>
	public string TimeStr = string.Empty;

	// 名字
	public string RoleName = string.Empty;

	public string RoleChat = string.Empty;

	public BulletScreen()
	{
	}

	public BulletScreen(int time, string name, string content)
	{
		// The int is handed to the game timer as a UTC value and comes back as local time; each
		// part is then padded to two digits, so 9:05:03 becomes "09:05:03".
		var sampleDateTime = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime((int) time);
		TimeStr = string.Format("{0:00}:{1:00}:{2:00}", sampleDateTime.Hour, sampleDateTime.Minute, sampleDateTime.Second);
		RoleName = name;
		RoleChat = content;
	}

	public string GetBulletScreenData()
	{
		// A message whose sender name equals the local player's name uses a different template
		// from everyone else's; the match is an exact, case-sensitive string comparison.
		var contentId = RoleName == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name ? 48383 : 48379;
		return string.Format(Config.instance.GetTextById(contentId), RoleName, RoleChat);
	}

	public string GetHistoryData()
	{
		// The timestamp is the first format argument, so this template's placeholders run time,
		// name, chat.
		return string.Format(Config.instance.GetTextById(48380), TimeStr, RoleName, RoleChat);
	}

	/// <summary>
	/// Static, so a line can be built from two names without creating an instance.
	/// </summary>
	public static string GetPraiseData(string name, string name2)
	{
		return string.Format(Config.instance.GetTextById(48381), name, name2);
	}

	public static string GetWorshipData(string name, string name2)
	{
		return string.Format(Config.instance.GetTextById(48382), name, name2);
	}
}

/// <summary>
/// State for one marker: where it should appear, which transform it tracks, and the loaded object
/// once its load finishes; PendantObj stays null until then.
/// </summary>
public class Pendant
{
	private bool m_IsUpdate;

	private Transform m_PendantObj;
	private Transform m_FollowObj;
	public UIFollowTarget FollowScript;
	private Vector3 m_Pos = Vector3.zero;
	private string m_PrefabPendName = string.Empty;
	private string m_IconName = string.Empty;
	private PendantType m_Type = PendantType.PendantType_Max;

	public Pendant()
	{
	}

	public Pendant(PendantType Type)
	{
	}

	public bool IsUpdate
	{
		get { return m_IsUpdate; }
		set { m_IsUpdate = value; }
	}

	public Vector3 Pos
	{
		get { return m_Pos; }
		set { m_Pos = value; }
	}

	public string PrefabPendName
	{
		get { return m_PrefabPendName; }
		set { m_PrefabPendName = value; }
	}

	public string IconName
	{
		get { return m_IconName; }
		set { m_IconName = value; }
	}

	public PendantType Type
	{
		get { return m_Type; }
		set { m_Type = value; }
	}

	public Transform PendantObj
	{
		get { return m_PendantObj; }
		set { m_PendantObj = value; }
	}

	public Transform FollowObj
	{
		get { return m_FollowObj; }
		set { m_FollowObj = value; }
	}

	/// <summary>
	/// With no loaded object yet the call does nothing, and the requested visibility is not
	/// remembered for when the load finishes.
	/// </summary>
	public void SetActvie(bool IsShow)
	{
		if (PendantObj != null)
		{
			PendantObj.gameObject.SetActive(IsShow);
		}
	}
}

public class PendantToolsManage : MonoSingleton<PendantToolsManage>
{
	/// <summary>
	/// One list per type; the first entry of each list holds the prefab and icon names for that
	/// type, and later clones copy its object.
	/// </summary>
	private Dictionary<PendantType, List<Pendant>> PendantDictionary = new Dictionary<PendantType, List<Pendant>>();
	/// <summary>
	/// Entries whose effect load is still in flight, so GetPendData does not start a second load
	/// for the same entry; only types 1 and 2 are added here.
	/// </summary>
	private HashSet<Pendant> m_LoadingPendants = new HashSet<Pendant>();

	public void InitData()
	{
	}

	/// <summary>
	/// 创建物体
	/// </summary>
	/// <param name="iconName"></param>
	/// <param name="type"></param>
	/// <returns></returns>
	public Pendant GetPendData(PendantType type, string prefabName, string iconName, Transform followObj, Vector3 pos)
	{
		// prefabName and iconName are used only when the type has no list yet; later calls for
		// that type reuse, reload or clone using what the existing entries already hold.
		List<Pendant> pendList = null;
		Pendant Obj = null;
		if (PendantDictionary.TryGetValue(type, out pendList))
		{
			for (int i = 0; i < pendList.Count; i++)
			{
				// A null object means its earlier load never completed, so the load is started
				// again for this entry unless that load is still pending.
				if (pendList[i].PendantObj == null)
				{
					Obj = pendList[i];
					Obj.FollowObj = followObj;
					Obj.Pos = pos;
					if (!m_LoadingPendants.Contains(pendList[i]))
					{
						AddPendObjByType(type, pendList[i]);
					}
					break;
				}

				// An inactive loaded object counts as free: it is retargeted and its stored Pos
				// updated, but its transform is not moved here, so a caller that needs the new
				// spot must place it.
				if (!pendList[i].PendantObj.gameObject.activeSelf)
				{
					Obj = pendList[i];
					Obj.FollowObj = followObj;
					if (Obj.FollowScript != null)
					{
						Obj.FollowScript.target = followObj;
					}
					Obj.Pos = pos;
					break;
				}

				// Obj is always null at this point. Only when the last entry is also loaded and
				// active, so no entry is free, the first entry is cloned and the loop ends.
				if (Obj == null && i == pendList.Count - 1)
				{
					Pendant p = new Pendant(type);
					p.FollowObj = followObj;
					p.Pos = pos;
					// The clone copies the first entry's object, including its sprite and active
					// state, and is ready at once with no load; its own PrefabPendName and
					// IconName stay empty.
					GameObject go = GameObject.Instantiate(pendList[0].PendantObj.gameObject) as GameObject;
					p.PendantObj = go.transform;
					p.FollowScript = go.GetComponent<UIFollowTarget>();
					if (p.FollowScript != null)
					{
						p.FollowScript.target = followObj;
					}
					Obj = p;
					pendList.Add(p);
					break;
				}
			}
		}
		else
		{
			// First request for a type: the entry is returned before its object exists, and the
			// load callback fills PendantObj later.
			pendList = new List<Pendant>();

			Pendant p = new Pendant(type);
			p.IconName = iconName;
			p.Pos = pos;
			p.FollowObj = followObj;
			p.PrefabPendName = prefabName;
			AddPendObjByType(type, p);
			Obj = p;

			pendList.Add(p);
			PendantDictionary.Add(type, pendList);
		}

		// Callers must allow PendantObj to be null on the returned entry while its load is pending
		// or after a failed HUD load.
		return Obj;
	}

	private void AddPendObjByType(PendantType type, Pendant data)
	{
		// Types 1 and 2 load a pooled effect whose callback may run later; types 3 to 10 load a UI
		// prefab under JL_UIMainEvent, and that callback runs before AddObj_HUD returns. Any other
		// type gets no load and keeps a null object.
		switch (type)
		{
			case PendantType.PendantType_1:
			case PendantType.PendantType_2:
				data.IsUpdate = false;
				m_LoadingPendants.Add(data);
				PendantToolsManage.AddObj_Effict(data.PrefabPendName, delegate(GameObject Tsf)
				{
					// The loading mark is cleared first, which lets a later GetPendData start a
					// new load if this entry's object goes missing again.
					m_LoadingPendants.Remove(data);
					data.PendantObj = Tsf.transform;
					data.PendantObj.position = data.Pos;
					data.PendantObj.gameObject.SetActive(true);
				});
				break;
			case PendantType.PendantType_3:
			case PendantType.PendantType_4:
			case PendantType.PendantType_5:
			case PendantType.PendantType_6:
			case PendantType.PendantType_7:
			case PendantType.PendantType_8:
			case PendantType.PendantType_9:
				data.IsUpdate = false;
				PendantToolsManage.AddObj_HUD(data.PrefabPendName, UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate(Transform T)
				{
					T.Find("Sprite").GetComponent<UISprite>().spriteName = data.IconName;
					data.PendantObj = T;
					data.PendantObj.gameObject.SetActive(true);
					data.FollowScript = T.GetComponent<UIFollowTarget>();
					data.FollowScript.gameCamera = Camera.main;
					// A uiCamera already set on the prefab is kept; otherwise the camera at
					// UIRoot/2DCamera is looked up on each load.
					data.FollowScript.uiCamera = (data.FollowScript.uiCamera != null) ? data.FollowScript.uiCamera : GameObject.Find("UIRoot/2DCamera").GetComponent<Camera>();
					data.FollowScript.target = data.FollowObj;
					data.FollowScript.enabled = true;
				});
				break;
			case PendantType.PendantType_10:
				// Type 10 differs from 3 to 9: IsUpdate is true, no icon sprite is set, and the
				// follow component is optional and not stored in FollowScript, so the reuse path
				// in GetPendData does not retarget it.
				data.IsUpdate = true;
				PendantToolsManage.AddObj_HUD(data.PrefabPendName, UIManager.Instance().transform.Find("JL_UIMainEvent"), delegate(Transform T)
				{
					data.PendantObj = T;
					data.PendantObj.gameObject.SetActive(true);
					UIFollowTarget follow = T.GetComponent<UIFollowTarget>();
					if (follow != null)
					{
						follow.gameCamera = Camera.main;
						follow.uiCamera = (follow.uiCamera != null) ? follow.uiCamera : GameObject.Find("UIRoot/2DCamera").GetComponent<Camera>();
						follow.target = data.FollowObj;
						follow.enabled = true;
					}
				});
				break;
		}
	}

	public static void AddObj_HUD(string PrefabName, Transform parent, Action<Transform> callback)
	{
		// Loads synchronously from the Resources UI folder; on success the callback runs before
		// this returns, and on failure only an error is logged and the callback is never called.
		GameObject prefab = Resources.Load("UI/" + PrefabName) as GameObject;
		if (prefab != null)
		{
			GameObject tmpPrefabObj = UnityEngine.Object.Instantiate(prefab) as GameObject;
			Transform trans = tmpPrefabObj.transform;
			trans.name = PrefabName;
			trans.parent = parent;
			trans.localPosition = Vector3.zero;
			trans.localScale = Vector3.one;
			// Left inactive so the callback decides when it shows.
			trans.gameObject.SetActive(false);

			callback(trans);
		}
		else
		{
			Logger.LogError("预制加载失败，某些功能不能正常显示==>名字：" + PrefabName);
		}
	}

	public static void AddObj_Effict(string EffictName, Action<GameObject> callback)
	{
		// The callback runs even when spawning fails, receiving null instead of an object; on
		// success it receives the object deactivated, with local position and scale reset.
		ResourceMgr.Instance.SpawnByPool(EffictName, "@", (obj) =>
		{
			GameObject instanceObject = obj;
			if (instanceObject != null)
			{
				instanceObject.name = EffictName;
				instanceObject.transform.localPosition = Vector3.zero;
				instanceObject.transform.localScale = Vector3.one;
				instanceObject.SetActive(false);
			}
			else
			{
				Logger.LogError("特效加载失败，某些功能不能正常显示==>名字：" + EffictName);
			}
			callback(instanceObject);
		}, GamePoolType.Temp, true, false);
	}
}

/// <summary>
/// Plays queued items one at a time with a fixed gap, using AlarmClock timers for the pacing.
/// </summary>
public class InvokeQueue
{
    public float playInterval = 0.3f;
    Action<object> invokeAction;
    
    List<object> listData = new List<object>();
    bool isPlaying = false;
    bool isFirstTime = true;
    List<long> listTimerID = new List<long>();

    public void Play(object data, Action<object> recall)
    {
        // Each call replaces the callback, so items already waiting are handed to the most recent
        // callback, not to the one passed in with them.
        invokeAction = recall;
        listData.Add(data);
        // Only a call that finds the queue idle starts playback, and its item runs inside this
        // call; Play(A) then Play(B) within 0.3 s runs A now and B at 0.3 s, and at 0.6 s the
        // empty queue ends playback.
        if (isPlaying == false)
        {
            isPlaying = true;
            isFirstTime = true;
            BeginPlay();
        }
    }

    void BeginPlay(object param = null)
    {
        if (listData.Count == 0)
        {
            isPlaying = false;
            return;
        }
        // From the second tick on, the id at the front belongs to the timer that just fired, so
        // dropping it keeps the list to timers still pending.
        if (!isFirstTime)
        {
            listTimerID.RemoveAt(0);
        }
        
        isFirstTime = false;
        DoPlay(listData[0]);
        listData.RemoveAt(0);

        // The next tick is scheduled even after the last item; that tick finds the queue empty and
        // clears isPlaying, after which the next Play starts again without delay.
        long timerID = MonoSingleton<AlarmClock>.instance.AddClock(playInterval, BeginPlay, null);
        listTimerID.Add(timerID);
    }

    void DoPlay(object data)
    {
        if (invokeAction != null)
        {
            invokeAction(data);
        }
    }

    /// <summary>
    /// Cancels every recorded timer and drops pending items; the stored callback is kept.
    /// </summary>
    public void Clear()
    {
        for(var idx = 0;idx<listTimerID.Count;idx++)
        {
            var timerID = (int)listTimerID[idx];
            MonoSingleton<AlarmClock>.instance.RemoveClock(timerID);
        }
        listTimerID.Clear();
        listData.Clear();
        isPlaying = false;
    }
}

public class PoolObj : MonoBehaviour
{
	private GamePoolType poolType;

	void OnDespawn()
	{
		PoolObj[] poolObj = GetComponentsInChildren<PoolObj>();
		foreach(PoolObj obj in poolObj)
		{
		}
	}
}
