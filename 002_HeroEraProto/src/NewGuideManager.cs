/*
 * Runs three independent novice-guide chains (indices 0 to 2), each kept in parallel arrays as a
 * current step id, a last finished id and the current step's Novice_Guide row. Server message 23/9
 * feeds finished steps through SetFinshedGuideId, which moves each chain to its NextGuide row and
 * then lets TriggerNewGuide run. TriggerNewGuide first skips steps whose skip condition already
 * holds, then opens JL_GuiDePanel for the lowest chain whose conditions pass. Outside calls to
 * FinsheNewGuide or ClosePrefab complete the active step; chapter ends go back to the server as
 * message 23/10.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sellelio.Unity.Net.Client;
using UnityEngine;

internal class NewGuideManager : MonoSingleton<NewGuideManager>
{
	/// <summary>
	/// True while a guide panel is showing; it blocks TriggerNewGuide until SetFinshedGuideId
	/// clears it.
	/// </summary>
	private bool m_bIsDoingGuide;

	private bool m_bGuideEnable;

	/// <summary>
	/// Stays false until the first server guide message, so every trigger before that returns at
	/// once.
	/// </summary>
	private bool IsGetMsg;

	/// <summary>
	/// Set to each monster CheckCondition scans. After a match it holds that monster; otherwise it
	/// holds the last one scanned.
	/// </summary>
	public MonsterUnit LockData;

	/// <summary>
	/// uID of the monster matched by a monster-event trigger.
	/// </summary>
	public int uMonsterID;

	/// <summary>
	/// Per-chain id of the step to show next; m_GuideProperty holds that step's config row at the
	/// same index.
	/// </summary>
	private int[] m_iGuideId = new int[3];

	/// <summary>
	/// Per-chain id of the last completed step, which AskServerGuideData and TallServerNowFinishID
	/// report to the server.
	/// </summary>
	private int[] m_iFinshedId = new int[3];

	/// <summary>
	/// A null row means the chain has no current step; the window, trigger and skip checks then all
	/// return false for that index.
	/// </summary>
	private Property[] m_GuideProperty = new Property[3];

	/// <summary>
	/// Chain index of the step on screen, or -1 when none is shown. FinsheNewGuide and ClosePrefab
	/// act only when it is 0 to 2.
	/// </summary>
	private int m_iActiveIndex = -1;

	/// <summary>
	/// Names queued by level changes for loading. Nothing removes entries, so each restart of
	/// LoadPrefab walks the earlier names again.
	/// </summary>
	private List<string> PrefabName = new List<string>();

	/// <summary>
	/// Windows that CheckWindowCondition allows for MainPanel steps; SetStartGuideId appends to it.
	/// </summary>
	private LinkedList<WinID> MainNormalIDs = new LinkedList<WinID>();

	public bool GuideEnable
	{
		get
		{
			return this.m_bGuideEnable;
		}
		set
		{
			this.m_bGuideEnable = value;
		}
	}

	public bool IsDoingGuide
	{
		get
		{
			return this.m_bIsDoingGuide;
		}
		set
		{
			this.m_bIsDoingGuide = value;
		}
	}

	protected override void Init()
	{
		// Cleared first so TriggerNewGuide does nothing until UpdataGuideData has run.
		this.IsGetMsg = false;
		base.Init();
		// Message 23/9 carries the finished step ids; each player level change runs the trigger
		// again.
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(23, 9, new MsgHandle(this.UpdataGuideData));
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Level, new CSystemEventManager.EventCallBack<int, int>(this.PlayerLevelChange));
	}

	public void OnDestroy()
	{
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Level, new CSystemEventManager.EventCallBack<int, int>(this.PlayerLevelChange));
	}

	private void PlayerLevelChange(int lastLv, int nowLv)
	{
		if (lastLv != nowLv)
		{
			// A level-up can satisfy level triggers, so the guide check runs before the prefab
			// queue is touched.
			this.TriggerNewGuide();
			// Stopping by name before appending means the restarted coroutine begins again at
			// index 0. For example, reaching a level whose LoadPrefab row lists two names appends
			// both and reloads the whole list.
			base.StopCoroutine("LoadPrefab");
			Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.LoadPrefab);
			if (table.ContainsKey(nowLv))
			{
				string[] property = table[nowLv].GetProperty<string[]>(PID.LoadPrefab, new string[0]);
				for (int i = 0; i < property.Length; i++)
				{
					this.PrefabName.Add(property[i]);
				}
			}
			base.StartCoroutine("LoadPrefab");
		}
	}

	private IEnumerator LoadPrefab()
	{
		int i = 0;
		while (i < this.PrefabName.Count)
		{
			UnityEngine.Object obj = Resources.Load("UI/NewGuide/" + this.PrefabName[i]);
			// One Resources.Load every half second spreads the loading over time.
			yield return new WaitForSeconds(0.5f);
			i++;
		}
		yield break;
	}

	public void UpdataGuideData(ProtobufCommand comm)
	{
		HeroEraProto.NewGuidePropDB newGuidePropDB = (HeroEraProto.NewGuidePropDB)comm.Object;
		// Element i is the finished id for chain i; entries beyond the third are dropped by
		// SetFinshedGuideId's range check.
		for (int i = 0; i < newGuidePropDB.step.Count; i++)
		{
			UnityEngine.Debug.Log("服务器下发新手步骤：" + newGuidePropDB.step[i]);
			// With bCheckSkip true, steps marked Login_Skip are passed over after login. The
			// TriggerNewGuide call inside each SetFinshedGuideId returns at once because IsGetMsg
			// is still false here.
			this.SetFinshedGuideId(newGuidePropDB.step[i], i, true);
		}
		this.IsGetMsg = true;
		this.TallServerNowFinishID();
		// This is the first trigger that can actually open a guide.
		this.TriggerNewGuide();
	}

	/// <summary>
	/// Sends the three chain values as message 23/10, in chain order.
	/// </summary>
	public void AskServerGuideData(int Step_ID0, int Step_ID1, int Step_ID2)
	{
		HeroEraProto.NewGuidePropDB newGuidePropDB = new HeroEraProto.NewGuidePropDB();
		newGuidePropDB.step.Clear();
		newGuidePropDB.step.Add(Step_ID0);
		newGuidePropDB.step.Add(Step_ID1);
		newGuidePropDB.step.Add(Step_ID2);
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.NewGuidePropDB>(newGuidePropDB, 23, 10, null, cmd.CmdMainType.Main, false, false);
	}

	/// <summary>
	/// Records iId as finished for chain iIndex and clears the active step. It then loads the step
	/// after iId from NextGuide (0 if absent) and runs the trigger again. If iId is not in the
	/// table, it returns after clearing state, leaving m_iGuideId unchanged and triggering nothing.
	/// </summary>
	public void SetFinshedGuideId(int iId, int iIndex, bool bCheckSkip = false)
	{
		if (iIndex < 0 || iIndex >= 3)
		{
			return;
		}
		this.m_iFinshedId[iIndex] = iId;
		this.m_bIsDoingGuide = false;
		this.m_iActiveIndex = -1;
		Property property = null;
		Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.Novice_Guide);
		if (!table.TryGetValue(iId, out property))
		{
			Logger.LogError("新手指引Id不存在，出现严重错误:" + iId);
			return;
		}
		Property property2 = table[iId];
		this.m_iGuideId[iIndex] = property2.GetProperty<int>(PID.NextGuide, 0);
		this.m_GuideProperty[iIndex] = null;
		// A missing next row leaves m_GuideProperty null, which ends this chain.
		if (!table.TryGetValue(this.m_iGuideId[iIndex], out this.m_GuideProperty[iIndex]))
		{
			Logger.Log("{0}下一个指引为空", new object[]
			{
				iId
			});
		}
		if (bCheckSkip)
		{
			// Example: step 100 finishes; row 101 has Login_Skip 1 and NextGuide 102, and row 102
			// has Login_Skip 0, so the loop stops with 102 as the current step. If a skip row
			// points to an id not in the table, the method returns with that skip row still loaded
			// and triggers nothing.
			while (this.m_GuideProperty[iIndex] != null && this.m_GuideProperty[iIndex].GetProperty<int>(PID.Login_Skip, 0) == 1)
			{
				int property3 = this.m_GuideProperty[iIndex].GetProperty<int>(PID.NextGuide, 0);
				if (!table.TryGetValue(property3, out property))
				{
					return;
				}
				this.m_iGuideId[iIndex] = property3;
				this.m_GuideProperty[iIndex] = null;
				if (!table.TryGetValue(property3, out this.m_GuideProperty[iIndex]))
				{
					return;
				}
			}
		}
		this.TriggerNewGuide();
	}

	/// <summary>
	/// Sets each chain's first step from the three ids. An id missing from the table leaves its row
	/// null, because TryGetValue writes null on a miss. The five window ids are appended again on
	/// every call.
	/// </summary>
	public void SetStartGuideId(int iId1, int iId2, int iId3)
	{
		this.MainNormalIDs.AddLast(WinID.MainPanel);
		this.MainNormalIDs.AddLast(WinID.UIHome);
		this.MainNormalIDs.AddLast(WinID.EventUIPanel_JL);
		this.MainNormalIDs.AddLast(WinID.JL_UIMainEvent);
		this.MainNormalIDs.AddLast(WinID.JL_GuiDePanel);
		int[] array = new int[]
		{
			iId1,
			iId2,
			iId3
		};
		Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.Novice_Guide);
		for (int i = 0; i < 3; i++)
		{
			if (!table.TryGetValue(array[i], out this.m_GuideProperty[i]))
			{
				Logger.LogError("新手指引Id不存在，出现严重错误:" + array[i]);
			}
		}
		this.m_iGuideId[0] = iId1;
		this.m_iGuideId[1] = iId2;
		this.m_iGuideId[2] = iId3;
	}

	/// <summary>
	/// Tests the current step's trigger: Trigger_Type selects the test and Trigger_Value gives its
	/// threshold or id. Any type not handled below returns false.
	/// </summary>
	private bool CheckCondition(int iIndex)
	{
		if (iIndex < 0 || iIndex > 2)
		{
			return false;
		}
		if (this.m_GuideProperty[iIndex] == null)
		{
			return false;
		}
		GuideTriggerType property = (GuideTriggerType)this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Type, 0);
		if (property == GuideTriggerType.GTT_LEVEL)
		{
			int level = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level;
			int property2 = this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Value, 0);
			// Example: a Trigger_Value of 10 passes at player level 10 or higher.
			if (level >= property2)
			{
				return true;
			}
		}
		else if (property == GuideTriggerType.GTT_MONSTEREVENT)
		{
			int property3 = this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Value, 0);
			for (int i = 0; i < MonoSingleton<RoleUnitDataManage>.Instance().RoleUnitListMonster.Count; i++)
			{
				MonsterUnit monsterUnit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.Instance().RoleUnitListMonster[i];
				this.LockData = monsterUnit;
				DataManage.MonterEventType monsterType = monsterUnit.MonsterType;
				// The first monster whose event type equals Trigger_Value and which already has a
				// model wins; its uID goes into uMonsterID.
				if ((int)monsterType == property3 && monsterUnit.UnitModel != null)
				{
					this.uMonsterID = (int)monsterUnit.uID;
					return true;
				}
			}
		}
		else
		{
			if (property == GuideTriggerType.GTT_PASSLEVEL)
			{
				int property4 = this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Value, 0);
				List<ChapterEntity> chapterDataList = MonoSingleton<LevelDataManager>.Instance().ChapterDataList;
				for (int j = 0; j < chapterDataList.Count; j++)
				{
					ChapterEntity chapterEntity = chapterDataList[j];
					if (chapterEntity != null)
					{
						List<LevelEntity> levelDataList = chapterEntity.LevelDataList;
						for (int k = 0; k < levelDataList.Count; k++)
						{
							LevelEntity levelEntity = levelDataList[k];
							// Only State 1 counts, and a matching level in any chapter is enough.
							if (levelEntity != null && levelEntity.LevelId == property4 && levelEntity.State == 1)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
			if (property == GuideTriggerType.GTT_CHANGEMAP)
			{
				// Depends only on the map-update flag, with no threshold.
				return MonoSingleton<JL_MainSceneDataManage>.Instance().IsUpdateMap;
			}
			if (property == GuideTriggerType.GTT_WILDMAP)
			{
				int mapId = MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId;
				int property5 = this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Value, 0);
				// Passes once the player's map id reaches Trigger_Value.
				if (mapId >= property5)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Requires the step's ActiveWindow to be open. For UI_Object steps it also requires the target
	/// control to exist under UIManager.
	/// </summary>
	private bool CheckWindowCondition(int iIndex)
	{
		if (iIndex < 0 || iIndex > 2 || this.m_GuideProperty[iIndex] == null)
		{
			return false;
		}
		string property = this.m_GuideProperty[iIndex].GetProperty<string>(PID.ActiveWindow, string.Empty);
		// ActiveWindow must name a WinID member, since Enum.Parse throws ArgumentException on an
		// empty or unknown name.
		WinID winID = (WinID)Enum.Parse(typeof(WinID), property);
		bool flag = false;
		if (winID == WinID.MainPanel)
		{
			// For MainPanel the test goes through CheckIsOnlyMainNormalWindows with the list from
			// SetStartGuideId, instead of a single-window check.
			flag = UIManager.Instance().CheckIsOnlyMainNormalWindows(this.MainNormalIDs);
		}
		else
		{
			flag = UIManager.Instance().CheckIsWindowOpen(winID);
		}
		if (!flag)
		{
			return false;
		}
		GuideOperType property2 = (GuideOperType)this.m_GuideProperty[iIndex].GetProperty<int>(PID.Operate_Type, 0);
		if (property2 == GuideOperType.UI_Object)
		{
			// CloneWindow and CloneControl form the path searched under UIManager, defaulting to
			// JL_UIMain and Right_BUtton/WuJiang_Button.
			string property3 = this.m_GuideProperty[iIndex].GetProperty<string>(PID.CloneWindow, "JL_UIMain");
			Transform transform = UIManager.Instance().transform.Find(property3);
			if (transform == null)
			{
				return false;
			}
			string property4 = this.m_GuideProperty[iIndex].GetProperty<string>(PID.CloneControl, "Right_BUtton/WuJiang_Button");
			return transform.Find(property4) != null;
		}
		return true;
	}

	/// <summary>
	/// SkipCdi is an int array whose first element picks the skip condition and whose later
	/// elements are its arguments, so the row must supply a non-empty array. Cases that need
	/// arguments return false when too few are given.
	/// </summary>
	private bool CheckSkipGuide(int iIndex)
	{
		if (iIndex < 0 || iIndex > 2 || this.m_GuideProperty[iIndex] == null)
		{
			return false;
		}
		int[] property = this.m_GuideProperty[iIndex].GetProperty<int[]>(PID.SkipCdi);
		int num = property[0];
		GuideSkipCondition guideSkipCondition = (GuideSkipCondition)num;
		switch (guideSkipCondition)
		{
		case GuideSkipCondition.GSC_ONE_HERO_PATROL:
		{
			int heroPatrolNum = MonoSingleton<HeroDataManager>.Instance().GetHeroPatrolNum();
			return heroPatrolNum >= 1;
		}
		case GuideSkipCondition.GSC_TWO_HERO_PATROL:
		{
			int heroPatrolNum2 = MonoSingleton<HeroDataManager>.Instance().GetHeroPatrolNum();
			return heroPatrolNum2 >= 2;
		}
		case GuideSkipCondition.GSC_BU_HERO_SHANGZHEN:
		{
			// The three ShangZhen cases pass type 1, 2 or 3 and need the count to be exactly one.
			int typeHeroShangZhenCount = MonoSingleton<HeroDataManager>.Instance().GetTypeHeroShangZhenCount(1);
			return typeHeroShangZhenCount == 1;
		}
		case GuideSkipCondition.GSC_GONG_HERO_SHANGZHEN:
		{
			int typeHeroShangZhenCount2 = MonoSingleton<HeroDataManager>.Instance().GetTypeHeroShangZhenCount(2);
			return typeHeroShangZhenCount2 == 1;
		}
		case GuideSkipCondition.GSC_QI_HERO_SHANGZHEN:
		{
			int typeHeroShangZhenCount3 = MonoSingleton<HeroDataManager>.Instance().GetTypeHeroShangZhenCount(3);
			return typeHeroShangZhenCount3 == 1;
		}
		case GuideSkipCondition.GSC_SHIBING_IDid210002:
			return MonoSingleton<ShiBingDataManage>.Instance().CheckTypeIDLevel(210002, 5);
		case GuideSkipCondition.GSC_SHIBING_IDid210001:
			return MonoSingleton<ShiBingDataManage>.Instance().CheckTypeIDLevel(210001, 5);
		case GuideSkipCondition.GSC_SHIBING_IDid210003:
			return MonoSingleton<ShiBingDataManage>.Instance().CheckTypeIDLevel(210003, 5);
		case GuideSkipCondition.GSC_HAVE_HERO:
		{
			if (property.Length < 2)
			{
				return false;
			}
			int targetID = property[1];
			return MonoSingleton<HeroDataManager>.Instance().CheckHasFixedHero(targetID);
		}
		case GuideSkipCondition.HERO_LEVELUP:
		{
			if (property.Length < 3)
			{
				return false;
			}
			int targetID2 = property[1];
			int targetLvel = property[2];
			return MonoSingleton<HeroDataManager>.Instance().CheckHeroHasLvel(targetID2, targetLvel);
		}
		case GuideSkipCondition.SOLIDER_LEVELUP:
		{
			if (property.Length < 3)
			{
				return false;
			}
			int targetID3 = property[1];
			int targetLvel2 = property[2];
			return MonoSingleton<ShiBingDataManage>.Instance().CheckSoliderHasLvel(targetID3, targetLvel2);
		}
		case GuideSkipCondition.EVOLUTION_SOLDER:
		{
			if (property.Length < 2)
			{
				return false;
			}
			int targetLvel3 = property[1];
			return MonoSingleton<ShiBingDataManage>.Instance().CHeckSoliderEvelotion(targetLvel3);
		}
		case GuideSkipCondition.STRONG_HERO:
		{
			if (property.Length < 3)
			{
				return false;
			}
			int targetID4 = property[1];
			int targetLvel4 = property[2];
			return MonoSingleton<HeroDataManager>.Instance().CheckHeroStrongLvel(targetID4, targetLvel4);
		}
		case GuideSkipCondition.HERO_LEVEL_NUM:
		{
			if (property.Length < 3)
			{
				return false;
			}
			int lvel = property[1];
			int num2 = property[2];
			return MonoSingleton<HeroDataManager>.Instance().CheckHaveHeroLvelNum(lvel, num2);
		}
		case GuideSkipCondition.HERO_SRONG_NUM:
		{
			if (property.Length < 3)
			{
				return false;
			}
			int lvel2 = property[1];
			int num3 = property[2];
			return MonoSingleton<HeroDataManager>.Instance().CheckHeroStrongLvelNum(lvel2, num3);
		}
		case GuideSkipCondition.SOLIER_SHANGZHEN:
		{
			if (property.Length < 2)
			{
				return false;
			}
			int targetID5 = property[1];
			return MonoSingleton<ShiBingDataManage>.Instance().CHeckSoliderShangZhen(targetID5);
		}
		case GuideSkipCondition.LEVEL_PASS:
		{
			if (property.Length < 2)
			{
				return false;
			}
			int targetID6 = property[1];
			return MonoSingleton<LevelDataManager>.Instance().CheckPassLevel(targetID6);
		}
		case GuideSkipCondition.LV_PLAYER:
		{
			if (property.Length < 2)
			{
				return false;
			}
			int level = property[1];
			return MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= level;
		}
		case GuideSkipCondition.HERO_SHANGZHENG:
		{
			bool result = true;
			// Every listed hero must have a non-zero Hero_ShangZheng. With no ids after element 0
			// the loop is empty, so the step is skipped.
			for (int i = 1; i < property.Length; i++)
			{
				if (MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(property[i]).Hero_ShangZheng == 0)
				{
					result = false;
					break;
				}
			}
			return result;
		}
		case GuideSkipCondition.YEWAITONGGUAN:
		{
			bool result2 = true;
			for (int j = 1; j < property.Length; j++)
			{
				// The map id must exceed every listed value: [cond, 3, 5] passes at MapId 6 but
				// not at 5. With no values the result is true.
				if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId <= property[j])
				{
					result2 = false;
					break;
				}
			}
			return result2;
		}
		default:
			return false;
		}
	}

	/// <summary>
	/// TriggerNewGuide calls this only after CheckCondition has passed, which guarantees a non-null
	/// row; any other caller must ensure the same.
	/// </summary>
	public void LockCamera(int iIndex)
	{
		if (iIndex < 0 || iIndex > 2)
		{
			return;
		}
		GuideTriggerType property = (GuideTriggerType)this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Type, 0);
		if (property == GuideTriggerType.GTT_MONSTEREVENT)
		{
			int property2 = this.m_GuideProperty[iIndex].GetProperty<int>(PID.Trigger_Value, 0);
			for (int i = 0; i < MonoSingleton<RoleUnitDataManage>.Instance().RoleUnitListMonster.Count; i++)
			{
				MonsterUnit monsterUnit = (MonsterUnit)MonoSingleton<RoleUnitDataManage>.Instance().RoleUnitListMonster[i];
				DataManage.MonterEventType monsterType = monsterUnit.MonsterType;
				// Each matching monster moves CameraFollowTarget to its OriginalPos shifted 5
				// units toward -z, keeping the height, so the last match decides where the camera
				// ends up. Event type 4 leaves the camera alone.
				if ((int)monsterType == property2)
				{
					Transform transform = JL_MainScene.instance.transform.Find("CameraFollowTarget").transform;
					if (property2 == 1)
					{
						transform.position = new Vector3(monsterUnit.OriginalPos.x, transform.position.y, monsterUnit.OriginalPos.z - 5f);
					}
					else if (property2 != 4)
					{
						transform.position = new Vector3(monsterUnit.OriginalPos.x, transform.position.y, monsterUnit.OriginalPos.z - 5f);
					}
				}
			}
		}
	}

	public void TriggerNewGuide()
	{
		// Nothing runs before server data arrives, while a story plays, while guides are disabled,
		// while a step is showing, or in FightScene.
		if (!this.IsGetMsg || MonoSingleton<Story>.Instance().IsRunning || !this.GuideEnable)
		{
			return;
		}
		if (this.m_bIsDoingGuide)
		{
			return;
		}
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "FightScene")
		{
			return;
		}
		Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.Novice_Guide);
		for (int i = 0; i < 3; i++)
		{
			if (this.m_GuideProperty != null)
			{
				// Skip pass: each chain moves forward while its skip condition holds, and skipped
				// steps are not written to m_iFinshedId. If a NextGuide id is absent from the
				// table, the whole method returns without showing any step.
				bool flag = this.CheckSkipGuide(i);
				while (flag)
				{
					if (flag)
					{
						int property = this.m_GuideProperty[i].GetProperty<int>(PID.NextGuide, 0);
						if (!table.TryGetValue(property, out this.m_GuideProperty[i]))
						{
							return;
						}
						this.m_iGuideId[i] = property;
						this.m_GuideProperty[i] = null;
						if (!table.TryGetValue(property, out this.m_GuideProperty[i]))
						{
							break;
						}
						flag = this.CheckSkipGuide(i);
					}
				}
			}
		}
		// Show pass: the lowest chain whose window and trigger conditions both pass is shown, so
		// at most one step is active at a time.
		for (int j = 0; j < 3; j++)
		{
			if (!(this.m_GuideProperty == null))
			{
				if (this.CheckWindowCondition(j))
				{
					if (this.CheckCondition(j))
					{
						this.LockCamera(j);
						this.m_bIsDoingGuide = true;
						GuideOperType property2 = (GuideOperType)this.m_GuideProperty[j].GetProperty<int>(PID.Operate_Type, 0);
						// The panel receives the step's config row and its operation type as
						// arguments.
						UIManager.Instance().OpenWindow(WinID.JL_GuiDePanel, null, new object[]
						{
							this.m_GuideProperty[j],
							property2
						});
						// Set before reporting so that later finish calls know which chain to
						// advance.
						this.m_iActiveIndex = j;
						this.TallServerNowFinishID();
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Posts the three finished ids as JSON to the last server's guide URL. Any exception is logged
	/// and swallowed, so a failed sync does not stop the guide flow.
	/// </summary>
	private void TallServerNowFinishID()
	{
		try
		{
			string str = LoginDataManager.CreateJsonData(new object[]
			{
				"act_id",
				2003,
				"game_id",
				Main.instance.NowGameID,
				"server_id",
				MonoSingleton<ServerManager>.instance.LastServer.ID.ToString(),
				"member_id",
				MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id,
				"guide_id1",
				this.m_iFinshedId[0],
				"guide_id2",
				this.m_iFinshedId[1],
				"guide_id3",
				this.m_iFinshedId[2]
			});
			UnityEngine.Debug.Log(str);
			string json = MonoSingleton<LoginDataManager>.instance.PostJsonData(MonoSingleton<ServerManager>.Instance().LastServer.guideURL, str, 1000);
		}
		catch
		{
			UnityEngine.Debug.LogError("同步玩家新手引导进度失败。");
		}
	}

	/// <summary>
	/// Completes the active step only when condition equals FinsheCdi[0] and, for conditions that
	/// carry arguments, the extra check on the later elements passes. GFC_SAVE_BUZHEN and any
	/// matching condition not listed here complete with no extra check.
	/// </summary>
	public void FinsheNewGuide(GuideFinsheCondition condition)
	{
		if (this.m_iActiveIndex >= 0 && this.m_iActiveIndex < 3)
		{
			if (this.m_GuideProperty[this.m_iActiveIndex] == null)
			{
				return;
			}
			int[] property = this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int[]>(PID.FinsheCdi);
			if (property[0] == (int)condition)
			{
				if (condition == GuideFinsheCondition.GFC_HAVE_HERO)
				{
					if (property.Length < 2)
					{
						return;
					}
					if (!MonoSingleton<HeroDataManager>.Instance().CheckHasFixedHero(property[1]))
					{
						return;
					}
				}
				else if (condition == GuideFinsheCondition.GFC_HERO_LEVEL_NUM)
				{
					if (property.Length < 3)
					{
						return;
					}
					int lvel = property[1];
					int num = property[2];
					// Example: FinsheCdi [GFC_HERO_LEVEL_NUM, 10, 3] completes only if
					// CheckHaveHeroLvelNum(10, 3) is true.
					if (!MonoSingleton<HeroDataManager>.Instance().CheckHaveHeroLvelNum(lvel, num))
					{
						return;
					}
				}
				else if (condition == GuideFinsheCondition.GFC_HERO_STRONG_NUM)
				{
					if (property.Length < 3)
					{
						return;
					}
					int lvel2 = property[1];
					int num2 = property[2];
					if (!MonoSingleton<HeroDataManager>.Instance().CheckHeroStrongLvelNum(lvel2, num2))
					{
						return;
					}
				}
				else if (condition != GuideFinsheCondition.GFC_SAVE_BUZHEN)
				{
					if (condition == GuideFinsheCondition.GFC_SOLIDER_LEVEL)
					{
						if (property.Length < 3)
						{
							return;
						}
						int targetID = property[1];
						int targetLvel = property[2];
						if (!MonoSingleton<ShiBingDataManage>.Instance().CheckSoliderHasLvel(targetID, targetLvel))
						{
							return;
						}
					}
					else if (condition == GuideFinsheCondition.GFC_GUANQIATONGGUAN)
					{
						if (property.Length < 2)
						{
							return;
						}
						// Completes only once CurrentMaxLevelId is above the listed id.
						if (MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId <= property[1])
						{
							return;
						}
					}
				}
				// WindowCloseCdi 2 closes the panel when the step completes; value 1 is handled in
				// ClosePrefab instead.
				if (this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int>(PID.WindowCloseCdi, 0) == 2)
				{
					UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel, null);
				}
				if (this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int>(PID.Finshe_Charpter, 0) == 1)
				{
					// Written before sending so the 23/10 message includes this step.
					// SetFinshedGuideId then writes the same value again and moves to the next
					// step.
					this.m_iFinshedId[this.m_iActiveIndex] = this.m_iGuideId[this.m_iActiveIndex];
					this.AskServerGuideData(this.m_iFinshedId[0], this.m_iFinshedId[1], this.m_iFinshedId[2]);
				}
				// Advancing also clears the active index and immediately looks for the next step
				// to show.
				this.SetFinshedGuideId(this.m_iGuideId[this.m_iActiveIndex], this.m_iActiveIndex, false);
			}
		}
	}

	/// <summary>
	/// When the reported close event matches PrefabCloseCdi, this removes the guide prefab and then
	/// tries to complete as GFC_CLOSE_PREFAB. The step finishes only if FinsheCdi names that
	/// condition.
	/// </summary>
	public void ClosePrefab(GuidePrefabCloseCondition condition)
	{
		if (this.m_iActiveIndex >= 0 && this.m_iActiveIndex < 3 && this.m_GuideProperty[this.m_iActiveIndex] != null)
		{
			int property = this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int>(PID.PrefabCloseCdi, 0);
			GuidePrefabCloseCondition guidePrefabCloseCondition = (GuidePrefabCloseCondition)property;
			if (guidePrefabCloseCondition == condition)
			{
				CSystemEventManager.Trigger(ESystemEventType.NewGuide_RemovePrefab, new object[0]);
				if (this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int>(PID.WindowCloseCdi, 0) == 1)
				{
					UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel, null);
				}
				this.FinsheNewGuide(GuideFinsheCondition.GFC_CLOSE_PREFAB);
			}
		}
	}

	/// <summary>
	/// Fast-forwards the active chain through NextGuide rows to the first one with Finshe_Charpter
	/// 1, then finishes it as a chapter end. If a row lookup gives null first, the loop ends with
	/// m_iGuideId moved forward and nothing finished.
	/// </summary>
	public void FinsheNewGuideUntilChapter()
	{
		if (this.m_iActiveIndex >= 0 && this.m_iActiveIndex < 3)
		{
			while (this.m_GuideProperty[this.m_iActiveIndex] != null)
			{
				if (this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int>(PID.Finshe_Charpter, 0) == 1)
				{
					UIManager.Instance().CloseWindow(WinID.JL_GuiDePanel, null);
					this.m_iFinshedId[this.m_iActiveIndex] = this.m_iGuideId[this.m_iActiveIndex];
					this.AskServerGuideData(this.m_iFinshedId[0], this.m_iFinshedId[1], this.m_iFinshedId[2]);
					this.SetFinshedGuideId(this.m_iGuideId[this.m_iActiveIndex], this.m_iActiveIndex, false);
					// By this point SetFinshedGuideId has reset the active index; the report reads
					// only the finished ids.
					this.TallServerNowFinishID();
					break;
				}
				this.m_iGuideId[this.m_iActiveIndex] = this.m_GuideProperty[this.m_iActiveIndex].GetProperty<int>(PID.NextGuide, 0);
				this.m_GuideProperty[this.m_iActiveIndex] = Config.Instance.GetRow(Config.Table.Novice_Guide, this.m_iGuideId[this.m_iActiveIndex]);
			}
		}
	}

	/// <summary>
	/// index must be 0 to 2, because the array write comes before SetFinshedGuideId's own range
	/// check. The server is told before the chain advances.
	/// </summary>
	public void FinishGuide(int GuideID, int index)
	{
		this.m_iFinshedId[index] = GuideID;
		this.AskServerGuideData(this.m_iFinshedId[0], this.m_iFinshedId[1], this.m_iFinshedId[2]);
		this.SetFinshedGuideId(GuideID, index, false);
	}
}
