/*
 * Hosts fight HUD elements. OnOpen installs this panel's HUD text manager into the running fight
 * scene. The two getters hand out pooled HP bars and name labels, reusing an inactive one before
 * instantiating a new prefab copy. OnClose hides every pooled object, which frees them for reuse,
 * and resets the HUD manager.
 */
using System.Collections.Generic;
using UnityEngine;

public class FightTextPanel : UIWin
{
	private List<Transform> UnitShowHpList = new List<Transform>();

	private List<Transform> UnitShowNameList = new List<Transform>();

	private GameObject UnitFollowHp;

	private GameObject UnitFollowName;

	private Race.GeHUDTextManager m_pkHUDManager;

	/// <summary>
	/// Countdown in seconds; while it is above zero, Update keeps HpShow active. ChangeFollowHp
	/// restarts it at LifeTime (0.3 s) and ignores its bool argument.
	/// </summary>
	private float fTime;

	private float LifeTime = 0.3f;

	protected override void OnInit()
	{
		base.OnInit();
		UnitShowNameList = new List<Transform>();
		UnitShowHpList = new List<Transform>();
		m_pkHUDManager = new Race.GeHUDTextManager();
	}

	protected override void OnOpen(object[] args)
	{
		base.OnOpen(args);
		m_pkHUDManager.Init();
		if (JL_FightScene.instance != null)
		{
			JL_FightScene.instance.GetGeMain.HUDTextManager = m_pkHUDManager;
		}
		CSystemEventManager.AddEventListener<bool>(ESystemEventType.ChangFollowHp, ChangeFollowHp);
		// The negative depth draws this panel beneath NGUI panels with a higher depth.
		GetComponent<UIPanel>().depth = -10;
	}

	protected override void OnClose()
	{
		base.OnClose();
		for (int i = 0; i < UnitShowHpList.Count; i++)
		{
			if (UnitShowHpList[i] != null) UnitShowHpList[i].gameObject.SetActive(false);
		}
		for (int j = 0; j < UnitShowNameList.Count; j++)
		{
			if (UnitShowNameList[j] != null) UnitShowNameList[j].gameObject.SetActive(false);
		}
		m_pkHUDManager.ResetData();
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.ChangFollowHp, ChangeFollowHp);
	}

	private void Update()
	{
		if (!(base.transform.Find("HpShow").gameObject == null) && fTime > 0f)
		{
			fTime -= Time.deltaTime;
			base.transform.Find("HpShow").gameObject.SetActive(true);
		}
	}

	private void ChangeFollowHp(bool arg1)
	{
		fTime = LifeTime;
	}

	public GameObject GetUnitFollowHp()
	{
		// Destroyed entries compare equal to null and are removed without advancing i. The first
		// inactive entry is returned still inactive, so the caller has to activate it.
		int i = 0;
		while (i < UnitShowHpList.Count)
		{
			if (UnitShowHpList[i] == null)
			{
				UnitShowHpList.RemoveAt(i);
				continue;
			}
			if (!UnitShowHpList[i].gameObject.activeSelf)
			{
				return UnitShowHpList[i].gameObject;
			}
			i++;
		}
		// The prefab is loaded once and cached for later calls.
		if (UnitFollowHp == null)
		{
			UnitFollowHp = (Resources.Load("UI/CommonPrefab/FollowHp") as GameObject);
		}
		GameObject gameObject = Object.Instantiate(UnitFollowHp);
		gameObject.transform.SetParent(base.transform.Find("HpShow"), false);
		UnitShowHpList.Add(gameObject.transform);
		return gameObject;
	}

	public GameObject GetUnitFollowName()
	{
		// Same pooling as GetUnitFollowHp, with new copies parented under NameShow.
		int i = 0;
		while (i < UnitShowNameList.Count)
		{
			if (UnitShowNameList[i] == null)
			{
				UnitShowNameList.RemoveAt(i);
				continue;
			}
			if (!UnitShowNameList[i].gameObject.activeSelf)
			{
				return UnitShowNameList[i].gameObject;
			}
			i++;
		}
		if (UnitFollowName == null)
		{
			UnitFollowName = (Resources.Load("UI/CommonPrefab/NameLabel") as GameObject);
		}
		GameObject gameObject = Object.Instantiate(UnitFollowName);
		gameObject.transform.SetParent(base.transform.Find("NameShow"), false);
		UnitShowNameList.Add(gameObject.transform);
		return gameObject;
	}
}
