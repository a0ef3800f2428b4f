/*
 * Drives one step of the new-player guide as an overlay window. OnOpen reads a Property config and
 * a GuideOperType from its arguments. One frame later, WaitOtherOpen highlights a target. For
 * UI_Object it clones a control from another window onto this panel and sends clicks on the clone
 * to the original control's handler. For Scene_Object and MonsterClick it shows a 3D button that
 * follows a world transform and moves the camera follow target near it. A pooled effect is moved
 * to whichever highlight is active. Clicking the highlight closes the step with GPCC_CLICK, and
 * clicking the mask shows a tip for five seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class JL_GuiDePanel : UIWin
{
	/// <summary>
	/// Pooled effect that is moved between this panel, BuildButton_3D and CloneObj. OnClose parks
	/// it back under the panel, hidden.
	/// </summary>
	private Transform T_Effect;
	private GameObject CloneObj;

	private GuideOperType GuiDeType = GuideOperType.UI_Object;

	private GameObject BuildButton_3D;

	/// <summary>
	/// Click handler of the original control, or a wrapper that drives its UIToggle.
	/// OnClick_CloneObj invokes it.
	/// </summary>
	UIEventListener.VoidDelegate callback;
	private Property ConfigA;

	Camera UI_Camera;
	Camera Main_Camera;

	private Transform CameraFollowTarget;

	private Vector3 Main_CameraMovePos = new Vector3(0, 0, 0);

	private string PrefabPath = "UI/NewGuide/";
	/// <summary>
	/// Objects created by AddTall. OnClose and RemovePrefab destroy them.
	/// </summary>
	private List<Transform> PrefabList = new List<Transform>();

	private Transform PassButton;

	private GameObject PosObj;

	/// <summary>
	/// Set once a clone exists, so an effect that arrives later from the pool is attached to the
	/// clone.
	/// </summary>
	private bool IsSetEffictPos;
	
	protected override void OnInit()
	{
		base.OnInit();
		BuildButton_3D = transform.Find("BuildButton_3D").gameObject;
		BuildButton_3D.gameObject.SetActive(false);
		IsSetEffictPos = false;
		{
			// The spawn callback checks which highlight is active at the moment it runs. The
			// effect therefore lands on the 3D button or the clone whether it arrives before or
			// after WaitOtherOpen sets a target.
			ResourceMgr.Instance.SpawnByPool("ui_3026", "@",
			                                     delegate(GameObject magic)
			                                     {
                                                     magic.transform.parent = transform;
				                                     magic.transform.localScale = Vector3.one;
				                                     magic.transform.localPosition = Vector3.zero;
				                                     magic.name = "Effect";
				                                     T_Effect = magic.transform; 
				                                     T_Effect.gameObject.SetActive(false);
				
				
				                                     if (BuildButton_3D.activeSelf)
				                                     {
					                                     T_Effect.parent = BuildButton_3D.transform;
					                                     T_Effect.localPosition = Vector3.zero;
					                                     T_Effect.transform.localScale = Vector3.one;
					                                     T_Effect.gameObject.SetActive(true);
				                                     }
                                                     if (IsSetEffictPos && CloneObj != null)
                                                     {
                                                         T_Effect.parent = CloneObj.transform;
                                                         T_Effect.localPosition = Vector3.zero;
                                                         T_Effect.transform.localScale = Vector3.one;
                                                         T_Effect.gameObject.SetActive(true);
                                                         T_Effect.GetComponent<Magic>().enabled = true;
                                                     }
                                                     SetEffictShow();
			                                     },GamePoolType.UIMagic, true);
		}
		
		UIEventListener.Get(transform.Find("Mask").gameObject).onClick = OnClick_BgObj;
		// UIFollowTarget uses these two cameras to place BuildButton_3D over a world position. The
		// main camera falls back to a fixed scene path.
		UI_Camera = GameObject.Find("UIRoot/2DCamera").GetComponent<Camera>();
		Main_Camera = Camera.main;
		if (Main_Camera == null)
		{
			Main_Camera = GameObject.Find("JL_MainScene/Main_CameraControl/Camera").GetComponent<Camera>();
		}

		PassButton = transform.Find("PassButton");
		PassButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48690);
		UIEventListener.Get(PassButton.gameObject).onClick = delegate(GameObject obj)
		{
			MonoSingleton<NewGuideManager>.instance.FinsheNewGuideUntilChapter();
		};

		// OnOpen looks this target up again, because the scene may not exist yet at init time.
		if (JL_MainScene.instance != null)
		{
			CameraFollowTarget = JL_MainScene.instance.transform.Find("CameraFollowTarget").transform;
		}
	}
	
	protected override void OnOpen(params object[] args)
	{
		base.OnOpen(args);
		CSystemEventManager.AddEventListener(ESystemEventType.NewGuide_RemovePrefab, RemovePrefab);
		
		transform.Find("Mask").GetComponent<UISprite>().depth = -1;

		if (JL_MainScene.instance != null)
		{
			CameraFollowTarget = JL_MainScene.instance.transform.Find("CameraFollowTarget").transform;
		}
		// Without a camera target, neither 3D highlight can work, so the window closes
		// immediately.
		if (CameraFollowTarget == null)
		{
			UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel);
			return;
		}
		// A clone left from an earlier open is destroyed so clones don't pile up when the window
		// is reused.
		if (CloneObj != null)
		{
			Destroy(CloneObj);
			CloneObj = null;
		}
		
		
		// args[0] must be the step's Property and args[1] a boxed int holding the GuideOperType
		// value.
		ConfigA = (Property)args[0];
		GuiDeType = (GuideOperType)(int)args[1];

		UIManager.Instance().CloseWindow(WinID.UIGM);
		transform.Find("TipNewGuide").GetComponent<UILabel>().text = Config.instance.GetTextById(48766);
	
		// The mask starts at 0.45 alpha; RemovePrefab later lightens it to 0.1.
		transform.Find("Mask").GetComponent<UISprite>().alpha = 0.45f;
		PassButton.gameObject.SetActive(false);
		transform.Find("TipNewGuide").gameObject.SetActive(false);

		// The skip button shows only when SkipShow is above zero.
		if (ConfigA.GetProperty<int>(PID.SkipShow, 0) > 0)
		{
			PassButton.gameObject.SetActive(true);
		}
		StartCoroutine(WaitOtherOpen());
	}

	private void SetEffictShow()
	{
		if (T_Effect != null)
		{
			Magic TMagic = T_Effect.GetComponent<Magic>();
			if (TMagic != null)
				TMagic.m_uiPanel = transform.GetComponent<UIPanel>();
			
		}
	}

	/// <summary>
	/// Waits one frame, then moves the clone under this panel. SetParent keeps its world position,
	/// so it stays over the original. The panel is switched off and on around the move, so the
	/// clone and effect are re-enabled while already under this window.
	/// </summary>
	IEnumerator WaitRefresh()
	{
		yield return null;
		transform.gameObject.SetActive(false);

		CloneObj.transform.SetParent(transform);
		if (T_Effect != null)
		{
			T_Effect.parent = CloneObj.transform;
			T_Effect.localPosition = Vector3.zero;
			T_Effect.transform.localScale = Vector3.one;
			T_Effect.gameObject.SetActive(true);
			T_Effect.GetComponent<Magic>().enabled = true;
		}
		transform.gameObject.SetActive(true);
		
		SetEffictShow();
	}
	
	
	IEnumerator WaitOtherOpen()
	{
		yield return null;
		// Waiting one frame lets windows opened in the same frame finish before NowMaxDepth is
		// read for this panel.
		transform.GetComponent<UIPanel>().depth = UIManager.Instance().NowMaxDepth;

		try
		{
			switch (GuiDeType)
			{
				case GuideOperType.UI_Object:
				{
					GameObject TempObj = GetCloneObj(ConfigA.GetProperty<string>(PID.CloneWindow, "JL_UIMain"),
					                                 ConfigA.GetProperty<string>(PID.CloneControl, "Right_BUtton/WuJiang_Button"));
					
					if (TempObj == null)
					{
						UITipManager.Instance().ShowTip("新手引导界面，克隆组件出错！");
						UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel);
						break;
					}
					TempObj.GetComponent<BoxCollider>().enabled = true;
					
					// The clone copies the original's local transform and name and sits beside it
					// until WaitRefresh moves it.
					CloneObj = Instantiate(TempObj);
					CloneObj.transform.parent = TempObj.transform.parent;
					CloneObj.transform.localPosition = TempObj.transform.localPosition;
					CloneObj.transform.localRotation = TempObj.transform.localRotation;
					CloneObj.transform.localScale = TempObj.transform.localScale;
					CloneObj.name = TempObj.name;
					
					callback = UIEventListener.Get(TempObj).onClick;
					if (callback == null)
					{
						// If the original has no onClick, this expects a UIToggle. For each
						// onChange delegate the wrapper sets the toggle on and executes the
						// delegate; an empty list does nothing.
						List<EventDelegate> temp = TempObj.GetComponent<UIToggle>().onChange;
						callback = delegate(GameObject go)
						{
							for (int i = 0; i < temp.Count; i++)
							{
								go.GetComponent<UIToggle>().value = true;
								temp[i].Execute();
							}
						};
					}
					IsSetEffictPos = true;
					StartCoroutine(WaitRefresh());


					break;
				}
				case GuideOperType.Scene_Object:
				{
					// Building ID 6 is used when the step gives no SceneObject_ID.
					Transform T = MonoSingleton<JL_BuildDataManage>.instance.GetBulidInID(ConfigA.GetProperty<int>(PID.SceneObject_ID, 6));

					if (T != null)
					{
						SetButton_3D(T);
					}
					else
					{
						UITipManager.Instance().ShowTip("新手引导界面，获取建筑对象出错！");
						UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel);
						break;
					}

					UIEventListener.Get(BuildButton_3D).onClick = delegate(GameObject obj)
					{
						MonoSingleton<JL_BuildDataManage>.instance.OnClickBuild(ConfigA.GetProperty<int>(PID.SceneObject_ID, 6));
						MonoSingleton<NewGuideManager>.instance.ClosePrefab(GuidePrefabCloseCondition.GPCC_CLICK);
					};

					break;
				}
				case GuideOperType.ProgramCtrl:
				{
					break;
				}
				case GuideOperType.SeqText:
				{
					break;
				}
				case GuideOperType.MonsterClick:
				{
					Transform T = null;
					// PosObj is made once and reused. Each MonsterClick open moves it to the
					// monster's OriginalPos, which becomes the 3D button's target.
					MonsterUnit Unit = (MonsterUnit)(MonoSingleton<RoleUnitDataManage>.instance.GetUnit(MonoSingleton<NewGuideManager>.Instance().uMonsterID));
					if (Unit != null)
					{
						if (PosObj == null)
							PosObj = new GameObject("PosObj");
						Transform Tsf = PosObj.transform;
						Tsf.position = Unit.OriginalPos;
						T = Tsf;
					}

					if (T != null)
					{
						SetButton_3D(T);
					}
					else
					{
						UITipManager.Instance().ShowTip("新手引导界面，获取怪物对象出错！");
						UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel);
						break;
					}

					UIEventListener.Get(BuildButton_3D).onClick = delegate(GameObject obj)
					{
						// The monster click is sent only when NewGuideManager holds lock data, but
						// the step closes either way.
						if (MonoSingleton<NewGuideManager>.instance.LockData != null)
						{
							MonoSingleton<JL_MainSceneDataManage>.instance.ClickMonster(
								MonoSingleton<NewGuideManager>.instance.LockData.uID);
						}
						MonoSingleton<NewGuideManager>.instance.ClosePrefab(GuidePrefabCloseCondition.GPCC_CLICK);
					};

					break;
				}
				case GuideOperType.CityBossClick:
				{
					break;
				}
			}

			if (CloneObj != null)
			{
				// Added with += here and removed with -= in OnClose, so a reused window doesn't
				// stack handlers.
				UIEventListener.Get(CloneObj).onClick += OnClick_CloneObj;
			}
			
			SetEffictShow();
		}
		catch
		{
			UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel);
		}

		AddTall();
	}
	
	protected override void OnClose()
	{
		base.OnClose();
		CSystemEventManager.RemoveEventListener(ESystemEventType.NewGuide_RemovePrefab, RemovePrefab);
		if (CloneObj != null)
		{
			UIEventListener.Get(CloneObj).onClick -= OnClick_CloneObj;
		}
		BuildButton_3D.gameObject.SetActive(false);
		if (T_Effect != null)
		{
			// The effect is returned under the panel and hidden, so the next open can reattach it.
			T_Effect.parent = transform;
			T_Effect.localPosition = Vector3.zero;
			T_Effect.transform.localScale = Vector3.one;
			T_Effect.gameObject.SetActive(false);
		}

		for (int i = 0; i < PrefabList.Count; i++)
		{
			Destroy(PrefabList[i].gameObject);
		}
		PrefabList.Clear();
	}

	/// <summary>
	/// Raised through NewGuide_RemovePrefab. It drops the extra prefabs and the skip button and
	/// lightens the mask while the window stays open.
	/// </summary>
	void RemovePrefab()
	{
		for (int i = 0; i < PrefabList.Count; i++)
		{
			Destroy(PrefabList[i].gameObject);
		}
		PrefabList.Clear();
		PassButton.gameObject.SetActive(false);
		transform.Find("Mask").GetComponent<UISprite>().alpha = 0.1f;
	}

	void OnClick_CloneObj(GameObject obj)
	{
		switch (GuiDeType)
		{
			case GuideOperType.UI_Object:
			{
				break;
			}
			case GuideOperType.Scene_Object:
			{
				break;
			}
			case GuideOperType.ProgramCtrl:
			{
				break;
			}
		}

		if (callback != null)
		{
			try
			{
				// The original control is looked up again and passed to the callback, so the
				// handler acts on the original instead of the clone. Errors are logged, and the
				// step closes only when a callback exists.
				GameObject tempobj = GetCloneObj(ConfigA.GetProperty<string>(PID.CloneWindow, "JL_UIMain"),
				                                 ConfigA.GetProperty<string>(PID.CloneControl, "Right_BUtton/WuJiang_Button"));
				callback(tempobj);
			}
			catch
			{
				Logger.LogError("克隆事件错误~！");
			}
			MonoSingleton<NewGuideManager>.instance.ClosePrefab(GuidePrefabCloseCondition.GPCC_CLICK);
		}
	}

	void OnClick_BgObj(GameObject obj)
	{
		transform.Find("TipNewGuide").gameObject.SetActive(true);
		// Stopping by name first means repeated mask clicks restart the five-second timer instead
		// of running several timers.
		StopCoroutine("FadeTipNewGuide");
		StartCoroutine("FadeTipNewGuide");
	}
	
	IEnumerator FadeTipNewGuide()
	{
		yield return new WaitForSeconds(5f);
		transform.Find("TipNewGuide").gameObject.SetActive(false);
	}

	void OnClick_BuildObj(GameObject obj)
	{
	}

	Transform GetWindow(string Str_WindowName)
	{
		Transform T = null;
		T = UIManager.Instance().transform.Find(Str_WindowName);
		return T;
	}

	/// <summary>
	/// Returns null only when the window is missing. A missing control path throws at .gameObject,
	/// and the callers' catch blocks close the window or log an error.
	/// </summary>
	GameObject GetCloneObj(string Str_WindowName, string Str_ObjPath)
	{
		GameObject TempObj = null;
		TempObj = GetWindow(Str_WindowName) != null
		                                    ? GetWindow(Str_WindowName).Find(Str_ObjPath).gameObject
		                                    : null;
		return TempObj;
	}

	void AddTall()
	{
		// A LoadPrefab value of "0" means no extra prefab. Any other name loads from UI/NewGuide/
		// and uses the first triple of Prefab_Pos. For example, [[0,120,0]] places it at local
		// (0,120,0).
		if (ConfigA.GetProperty<string>(PID.LoadPrefab, "0") != "0")
		{
			try
			{
				GameObject TempImg = Instantiate(Resources.Load(PrefabPath + ConfigA.GetProperty<string>(PID.LoadPrefab, "0"))) as GameObject;
				Transform TempTransform = TempImg.transform;
				TempTransform.parent = transform;
				TempTransform.localScale = Vector3.one;
				List<float[]> PrefabPos = ConfigA.GetProperty<List<float[]>>(PID.Prefab_Pos);
				TempTransform.localPosition = new Vector3(PrefabPos[0][0], PrefabPos[0][1], PrefabPos[0][2]);
				PrefabList.Add(TempTransform);
			}
			catch
			{
				// A missing prefab or position list lands here, closing the window and showing a
				// tip with the prefab name.
				UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel);
				UITipManager.Instance().ShowTip("加载预制体失败：" + ConfigA.GetProperty<string>(PID.LoadPrefab, "0"));
			}
		}
	}

	void SetButton_3D(Transform T)
	{
		// The camera target takes the target's x, keeps its own height, and sits 5 units behind on
		// z. A target at (10,0,20) with a height of 8 gives (10,8,15).
		CameraFollowTarget.position = new Vector3(T.position.x, CameraFollowTarget.position.y, T.position.z - 5);
		BuildButton_3D.gameObject.SetActive(true);
		
		if (T_Effect != null)
		{
			T_Effect.parent = BuildButton_3D.transform;
			T_Effect.localPosition = Vector3.zero;
			T_Effect.transform.localScale = Vector3.one;
			T_Effect.gameObject.SetActive(true);
		}
		
		UIFollowTarget tempFArget = BuildButton_3D.GetComponent<UIFollowTarget>();
		// UIFollowTarget is added and its cameras set only once. Later calls just change the
		// followed transform.
		if (tempFArget == null)
		{
			tempFArget = BuildButton_3D.AddComponent<UIFollowTarget>();
			tempFArget.gameCamera = Main_Camera;
			tempFArget.uiCamera = UI_Camera;
		}
		tempFArget.target = T;
	}
}
