/*
 * Drives the main window of a grain-robbing activity. OnInit wires the buttons, the record panel
 * and a currency bar. OnOpen calls the LootFoodDataManage singleton's request methods and
 * subscribes to system events; OnClose removes those listeners and deletes the models. UpdateData
 * fills up to four opponent slots from the manager's FightData, each with a 3D model held in
 * ModelArr, and sets up the attack-purchase and list-refresh buttons. The record panel lists
 * HayEntityList through a wrap content, and while it is shown every opponent model is hidden. All
 * shown numbers are read from the manager singleton each time a handler runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class RobGranary : UIWin
{
	/// <summary>
	/// Record panel root. Each handler that toggles it sets every model's visibility to the
	/// opposite of its active state, so models appear only while this panel is hidden.
	/// </summary>
	private Transform m_UBRecordPanel;

	private UILabel m_Times;

	private ValvaniaWrapContent m_WrapContent;

	/// <summary>
	/// Format string loaded in InitData and filled with server id, level and name for each opponent
	/// slot.
	/// </summary>
	private string s_Name = string.Empty;

	/// <summary>
	/// One model holder per opponent slot, matching the children Icon0 to Icon3. InitData fills
	/// every element, so it must run before any handler that loops over this array.
	/// </summary>
	private JL_StairModel[] ModelArr = new JL_StairModel[4];

	protected override void OnInit()
	{
		base.OnInit();
		// Gives the manager a reference to this window's Time label.
		MonoSingleton<LootFoodDataManage>.instance.Times = base.transform.Find("MainContainer/Time").GetComponent<UILabel>();
		// Runs before InitData. This is allowed because its handlers only touch ModelArr when
		// clicked, and it does not touch ModelArr on its own.
		LogbuchInit();
		this.InitData();
		base.transform.Find("MainContainer/UBRecordPanel/Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48406);
		base.transform.Find("MainContainer/UBRecordPanel/Layer/Grains/FlowGrain/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5081);
		base.transform.Find("MainContainer/UBRecordPanel/Layer/Grains/Revenge/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5082);
		// Currency bar for Gold and Diamond, parented with worldPositionStays false so it keeps
		// its prefab layout. Its back callback closes this window.
		GameObject original = (Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject);
		List<CurrencyData> list = new List<CurrencyData>();
		list.Add(new CurrencyData(CurrencyType.Gold));
		list.Add(new CurrencyData(CurrencyType.Diamond));
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
		gameObject.transform.SetParent(base.transform, false);
		gameObject.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48723), list, delegate
		{
			UIManager.Instance().CloseWindow(WinID.RobGranary, null);
		});
	}

	protected override void OnOpen(params object[] args)
	{
		base.OnOpen(args);
		// These three requests are sent on every open, not only the first.
		MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO();
		MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINRANK();
		MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_GRAINRERECORD();
		// With no opponents cached, UpdateData(false) either requests the list and returns early,
		// or, when the activity is closed, hides the map. Models are drawn only when data is
		// already there.
		if (MonoSingleton<LootFoodDataManage>.instance.FightData.Count <= 0)
		{
			this.UpdateData(false);
		}
		else
		{
			this.UpdateData(true);
		}
		// Each listener is added here and removed in OnClose with a new delegate for the same
		// method and target. Delegate equality makes each removal match the listener it was added
		// with.
		CSystemEventManager.AddEventListener<object>(ESystemEventType.RobMianPanelTipsShow, new CSystemEventManager.EventCallBack<object>(this.UpdateRankData));
		CSystemEventManager.AddEventListener<object>(ESystemEventType.UpdateLootFoodData, new CSystemEventManager.EventCallBack<object>(this.UpdateLootFoodData));
		CSystemEventManager.AddEventListener(ESystemEventType.RobRevengeShow, new CSystemEventManager.EventCallBack(this.RobRevengeShow));
		CSystemEventManager.AddEventListener(ESystemEventType.RobRevengeTipShow, new CSystemEventManager.EventCallBack(this.UpdateLogbuchData));
		CSystemEventManager.AddEventListener(ESystemEventType.RobGranaryRewardPrompt, new CSystemEventManager.EventCallBack(this.RobGranaryRewardPrompt));
		CSystemEventManager.AddEventListener(ESystemEventType.RobGranaryRankPrompt, new CSystemEventManager.EventCallBack(this.RobGranaryRankPrompt));
	}

	protected override void OnClose()
	{
		base.OnClose();
		CSystemEventManager.RemoveEventListener<object>(ESystemEventType.RobMianPanelTipsShow, new CSystemEventManager.EventCallBack<object>(this.UpdateRankData));
		CSystemEventManager.RemoveEventListener<object>(ESystemEventType.UpdateLootFoodData, new CSystemEventManager.EventCallBack<object>(this.UpdateLootFoodData));
		CSystemEventManager.RemoveEventListener(ESystemEventType.RobRevengeShow, new CSystemEventManager.EventCallBack(this.RobRevengeShow));
		CSystemEventManager.RemoveEventListener(ESystemEventType.RobRevengeTipShow, new CSystemEventManager.EventCallBack(this.UpdateLogbuchData));
		CSystemEventManager.RemoveEventListener(ESystemEventType.RobGranaryRewardPrompt, new CSystemEventManager.EventCallBack(this.RobGranaryRewardPrompt));
		CSystemEventManager.RemoveEventListener(ESystemEventType.RobGranaryRankPrompt, new CSystemEventManager.EventCallBack(this.RobGranaryRankPrompt));
		// Tells other UI to show its panel again once this window closes.
		CSystemEventManager.Trigger(ESystemEventType.ShowPanel);
		this.CleanModel();
	}

	/// <summary>
	/// Redraws the slots with models, then hides the models again if the record panel is open.
	/// </summary>
	private void UpdateLootFoodData(object obj)
	{
		this.UpdateData(true);
		for (int i = 0; i < this.ModelArr.Length; i++)
		{
			this.ModelArr[i].SetModelActive(!this.m_UBRecordPanel.gameObject.activeSelf);
		}
	}

	private void InitData()
	{
		// Format string used for every slot name.
		this.s_Name = Config.instance.GetTextById(4316);
		for (int i = 0; i < this.ModelArr.Length; i++)
		{
			this.ModelArr[i] = new JL_StairModel();
			// Clears each new holder so later DeleteModel and SetModelActive calls always have an
			// instance to work on.
			this.ModelArr[i].DeleteModel();
		}
		Transform transform = base.transform.Find("MainContainer/BoxBtn");
		transform.Find("BtnReward/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48745);
		UIEventListener.Get(transform.Find("BtnReward").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().OpenWindow(WinID.RobAchivePanel, null, new object[0]);
		};
		transform.Find("BtnRank/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
		UIEventListener.Get(transform.Find("BtnRank").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().OpenWindow(WinID.CommonRankPanel, null, new object[]
			{
				UIRankType.ExploitRank,
				AllRankType.Ranking_Exploit
			});
		};
		transform.Find("BtnRankReward/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
		UIEventListener.Get(transform.Find("BtnRankReward").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().OpenWindow(WinID.RobRankPanel, null, new object[0]);
		};
		transform.Find("BtnRecord/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48711);
		UIEventListener.Get(transform.Find("BtnRecord").gameObject).onClick = delegate(GameObject obj)
		{
			this.m_UBRecordPanel.gameObject.SetActive(true);
			for (int j = 0; j < this.ModelArr.Length; j++)
			{
				this.ModelArr[j].SetModelActive(!this.m_UBRecordPanel.gameObject.activeSelf);
			}
		};
		// Opens the help panel with text id 39262.
		UIEventListener.Get(transform.Find("BtnHelp").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[]
			{
				39262
			});
		};
	}

	/// <summary>
	/// If the activity is open but no opponents are cached, this only requests the list and
	/// returns, leaving the slots as they were. Otherwise it fills the slots and the right-hand
	/// buttons.
	/// </summary>
	private void UpdateData(bool IsDrawModel = false)
	{
		if (MonoSingleton<LootFoodDataManage>.instance.IsOpenActive && MonoSingleton<LootFoodDataManage>.instance.FightData.Count <= 0)
		{
			MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINLIST();
			return;
		}
		this.CheckTimeLabel();
		Transform transform = base.transform.Find("MainContainer/MainMap");
		transform.Find("Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48725);
		Transform parent = null;
		// The whole map is shown only while the activity is open; when it is closed, nothing below
		// runs.
		transform.gameObject.SetActive(MonoSingleton<LootFoodDataManage>.instance.IsOpenActive);
		if (!MonoSingleton<LootFoodDataManage>.instance.IsOpenActive)
		{
			return;
		}
		// Slot i shows FightData[i]. For example, with Count 2, Icon2 and Icon3 are hidden. Every
		// slot's model is deleted first, so a call with IsDrawModel false leaves all slots without
		// models.
		for (int i = 0; i < 4; i++)
		{
			this.ModelArr[i].DeleteModel();
			parent = transform.Find("Icon" + i);
			parent.Find("Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48724);
			if (i >= MonoSingleton<LootFoodDataManage>.instance.FightData.Count)
			{
				parent.gameObject.SetActive(false);
			}
			else
			{
				LootFoodFightData data = MonoSingleton<LootFoodDataManage>.instance.FightData[i];
				parent.gameObject.SetActive(true);
				parent.Find("FigATT").GetComponent<UILabel>().text = data.FightAtt.ToString();
				parent.Find("Name").GetComponent<UILabel>().text = string.Format(this.s_Name, data.ServerId, data.Lv, data.Name);
				parent.Find("Num").GetComponent<UILabel>().text = data.LootFoodNum.ToString();
				parent.Find("IsWin").gameObject.SetActive(data.IsWin);
				if (IsDrawModel)
				{
					this.ModelArr[i].DeleteModel();
					this.ModelArr[i] = new JL_StairModel();
					// Looks up the hero by the opponent's ModelID. If no hero is found, model
					// 120003 is loaded.
					JL_Hero jL_Hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID((int)data.ModelID);
					if (jL_Hero != null)
					{
						this.ModelArr[i].LoadModel(jL_Hero.Hero_Model, parent.Find("Model"), GamePoolType.ShowModel, 65f, true);
					}
					else
					{
						this.ModelArr[i].LoadModel(120003, parent.Find("Model"), GamePoolType.ShowModel, 65f, true);
					}
				}
				// The data variable is declared inside the loop, so each slot's handler captures
				// its own opponent.
				UIEventListener.Get(parent.gameObject).onClick = delegate(GameObject obj)
				{
					// With no attacks left, a tip is shown and the info panel is never opened.
					if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowAttNum <= 0)
					{
						UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40208), 3f, 0);
						return;
					}
					PlayerInfoPanel playerInfoPanel = UIManager.Instance().OpenWindow(WinID.PlayerInfoPanel, null, new object[]
					{
						FightType.lootFoodType,
						0
					}) as PlayerInfoPanel;
					// The value passed as challenge is LootFoodNum times 3 for an opponent already
					// beaten and times 4 otherwise. For example, 10 gives 30 or 40.
					int challenge = (!data.IsWin) ? (data.LootFoodNum * 4) : (data.LootFoodNum * 3);
					playerInfoPanel.InitEnemyData(Config.instance.GetRoleIconInId(data.RoleIcon), data.Name, data.FightAtt, data.Lv, challenge, delegate(GameObject go)
					{
						// An opponent already beaten cannot be fought again; the player only gets
						// a tip.
						if (data.IsWin)
						{
							UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40209), 3f, 0);
						}
						else if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowAttNum <= 0)
						{
							// The price depends on how many attacks have already been bought
							// (BuyAttNum). Purchase type 1 is for attacks and type 2 for revenges.
							int priceid = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopID.Robbery_Fight, MonoSingleton<LootFoodDataManage>.instance.FightFactionData.BuyAttNum);
							// Both callbacks reactivate this window's GameObject. A purchase is
							// sent only when the diamond cost check passes.
							UITipManager.Instance().ShowTipByID(37171, delegate
							{
								this.gameObject.SetActive(true);
							}, delegate
							{
								if (Utils.CheckCostCondition(CurrencyType.Diamond, (long)priceid, true))
								{
									MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM(1);
								}
								this.gameObject.SetActive(true);
							}, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[]
							{
								priceid
							});
						}
						else
						{
							// Greys the fight button and starts a coroutine that restores it after
							// 3 seconds, then starts the fight with the opponent's RoleID and mode
							// 0. The revenge list uses mode 1.
							Utils.GreyObject(go.transform, true, false, true, true);
							base.StartCoroutine(this.SetBtnGary(go));
							MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_START_ROBGRAIN(data.RoleID, 0);
						}
					}, 0, 0, string.Empty);
				};
			}
		}
		IsDrawModel = false;
		// The price is read once per UpdateData and captured by the plus-button handler below, so
		// a click uses the price from the last redraw.
		int Price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopID.Robbery_Fight, MonoSingleton<LootFoodDataManage>.instance.FightFactionData.BuyAttNum);
		parent = transform.Find("RightButton");
		parent.Find("OccupyTimes/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48726);
		parent.Find("Num/FreeTimes").GetComponent<UILabel>().text = Config.instance.GetTextById(48727);
		// Shows a quarter of FoodNum, truncated. For example, 1003 gives 250.
		transform.Find("Num").GetComponent<UILabel>().text = ((int)(MonoSingleton<LootFoodDataManage>.instance.FightFactionData.FoodNum * 0.25)).ToString();
		UIEventListener.Get(parent.Find("OccupyTimes/PlusBtn").gameObject).onClick = delegate(GameObject obj)
		{
			UITipManager.Instance().ShowTipByID(3165, null, delegate
			{
				if (Utils.CheckCostCondition(CurrencyType.Diamond, (long)Price, true))
				{
					MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM(1);
				}
			}, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[]
			{
				Price
			});
		};
		parent.Find("OccupyTimes").GetComponent<UILabel>().text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowAttNum.ToString();
		// While free refreshes remain, the price index is 0. Otherwise it is BuyNum minus FreeNum;
		// for example, 5 and 3 give index 2. This value is shown only when no free refreshes are
		// left.
		int Price2 = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopID.refreshrRobbery, (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRefreshNum <= 0) ? (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.BuyNum - MonoSingleton<LootFoodDataManage>.instance.FightFactionData.FreeNum) : 0);
		UILabel component = parent.Find("Num").GetComponent<UILabel>();
		UILabel component2 = parent.Find("Diamond").GetComponent<UILabel>();
		// Exactly one of the two labels is visible: the free-refresh count or the diamond price.
		component.gameObject.SetActive(MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRefreshNum > 0);
		component2.gameObject.SetActive(!component.gameObject.activeSelf);
		if (component2.gameObject.activeSelf)
		{
			component2.text = Price2.ToString();
		}
		else
		{
			component.text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRefreshNum.ToString();
		}
		parent.Find("ExchangeBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48412);
		// A free refresh is used first, then a zero price. Otherwise, when
		// IsNoMoreShow("NoShowHelpRob") returns true, a confirm popup keyed by that string is
		// shown; when it returns false, the diamonds are checked and the refresh is requested
		// directly.
		UIEventListener.Get(parent.Find("ExchangeBtn").gameObject).onClick = delegate(GameObject obj)
		{
			if (this.ModelArr.Length >= 4 && MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRefreshNum > 0)
			{
				MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_REFRESHROBLIST();
			}
			else if (Price2 == 0)
			{
				if (this.ModelArr.Length >= 4)
				{
					MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_REFRESHROBLIST();
				}
			}
			else
			{
				if (UITipManager.Instance().IsNoMoreShow("NoShowHelpRob"))
				{
					UITipManager.Instance().ShowPopupsConfirmByID(40255, null, delegate
					{
						if (Utils.CheckCostCondition(CurrencyType.Diamond, (long)Price2, true) && this.ModelArr.Length >= 4)
						{
							MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_REFRESHROBLIST();
						}
					}, string.Empty, string.Empty, "NoShowHelpRob", new object[]
					{
						Price2
					});
				}
				else if (Utils.CheckCostCondition(CurrencyType.Diamond, (long)Price2, true) && this.ModelArr.Length >= 4)
				{
					MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_REFRESHROBLIST();
				}
			}
		};
		// Also refreshes the rank and grain labels on the left.
		this.UpdateRankData(null);
	}

	/// <summary>
	/// Waits 3 seconds, then restores the button greyed by a fight click.
	/// </summary>
	private IEnumerator SetBtnGary(GameObject obj)
	{
		yield return new WaitForSeconds(3f);
		Utils.GreyObject(obj.transform, false, true, true, true);
		yield break;
	}

	public void UpdateRankData(object obj)
	{
		Transform transform = base.transform.Find("MainContainer/BG/LeftButton/BackGround");
		// A NowRank of 0 is shown as "100+".
		transform.Find("Ranking/Lable").GetComponent<UILabel>().text = ((MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRank == 0) ? (100.ToString() + "+") : MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRank.ToString());
		transform.Find("Ranking/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5077);
		transform.Find("GrainNum/Lable").GetComponent<UILabel>().text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.FoodNum.ToString();
		transform.Find("GrainNum/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5078);
	}

	private void CleanModel()
	{
		for (int i = 0; i < this.ModelArr.Length; i++)
		{
			this.ModelArr[i].DeleteModel();
		}
	}

	/// <summary>
	/// Caches the record panel and its wrap content, wires the close button and the revenge
	/// purchase button, and sizes the list from HayEntityList.
	/// </summary>
	private void LogbuchInit()
	{
		this.m_UBRecordPanel = base.transform.Find("MainContainer/UBRecordPanel");
		this.m_WrapContent = base.transform.Find("MainContainer/UBRecordPanel/Layer/ScrollViewDrag/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
		base.transform.Find("MainContainer/UBRecordPanel/Layer/ScrollViewDrag/ScrollView").GetComponent<UIScrollView>();
		UIEventListener.Get(base.transform.Find("MainContainer/UBRecordPanel/Layer/CloseBtn").gameObject).onClick = delegate(GameObject obj)
		{
			this.m_UBRecordPanel.gameObject.SetActive(false);
			for (int i = 0; i < this.ModelArr.Length; i++)
			{
				this.ModelArr[i].SetModelActive(!this.m_UBRecordPanel.gameObject.activeSelf);
			}
		};
		UIEventListener.Get(base.transform.Find("MainContainer/UBRecordPanel/Layer/Grains/Revenge/PlusBtn").gameObject).onClick = delegate(GameObject obj)
		{
			// The price depends on BuyRevengeNum. Purchase type 2 adds revenges.
			int price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopID.MakeUpRevenge, MonoSingleton<LootFoodDataManage>.instance.FightFactionData.BuyRevengeNum);
			UITipManager.Instance().ShowTipByID(3166, null, delegate
			{
				if (Utils.CheckCostCondition(CurrencyType.Diamond, (long)price, true))
				{
					MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM(2);
				}
			}, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[]
			{
				price
			});
		};
		this.m_WrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem);
		// Starts the list at 0 with one entry per HayEntity. RobRevengeShow repeats this call when
		// the list changes.
		this.m_WrapContent.Init(0, MonoSingleton<LootFoodDataManage>.instance.HayEntityList.Count);
		this.UpdateLogbuchData();
	}

	private void RobRevengeShow()
	{
		this.m_WrapContent.Init(0, MonoSingleton<LootFoodDataManage>.instance.HayEntityList.Count);
	}

	/// <summary>
	/// Fills one record row. Its revenge button offers a purchase when no revenges are left and
	/// otherwise starts a fight in mode 1 with the entry's Id.
	/// </summary>
	private void Initeitem(Transform T, HayEntity hayEntity)
	{
		T.Find("RevengeBtn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48857);
		T.Find("Rival/Icon").GetComponent<UISprite>().spriteName = hayEntity.Icon;
		T.Find("Rival/Level").GetComponent<UILabel>().text = "LV" + hayEntity.Level;
		T.Find("Rival/Name").GetComponent<UILabel>().text = hayEntity.Name;
		T.Find("Rival/Power").GetComponent<UILabel>().text = hayEntity.Power.ToString();
		T.Find("Prestige").GetComponent<UILabel>().text = hayEntity.LootStraw.ToString();
		T.Find("Time").GetComponent<UILabel>().text = hayEntity.Time;
		UIEventListener.Get(T.Find("RevengeBtn").gameObject).onClick = delegate(GameObject obj)
		{
			if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRevengeNum <= 0)
			{
				int priceid = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopID.MakeUpRevenge, MonoSingleton<LootFoodDataManage>.instance.FightFactionData.BuyRevengeNum);
				UITipManager.Instance().ShowTipByID(3166, null, delegate
				{
					if (Utils.CheckCostCondition(CurrencyType.Diamond, (long)priceid, true))
					{
						MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM(2);
					}
				}, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[]
				{
					priceid
				});
			}
			else
			{
				MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_START_ROBGRAIN(hayEntity.Id, 1);
			}
		};
	}

	private void OnInitializeItem(GameObject game, int Index, int realIndex)
	{
		// The wrap content may ask for indices outside the list; such rows are left as they are.
		if (realIndex >= 0 && realIndex < MonoSingleton<LootFoodDataManage>.instance.HayEntityList.Count)
		{
			this.Initeitem(game.transform, MonoSingleton<LootFoodDataManage>.instance.HayEntityList[realIndex]);
		}
	}

	/// <summary>
	/// Refreshes the grain and revenge counts in the record panel. The FixGrain label is always
	/// hidden.
	/// </summary>
	public void UpdateLogbuchData()
	{
		base.transform.Find("MainContainer/UBRecordPanel/Layer/Grains/FlowGrain").GetComponent<UILabel>().text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.FoodNum.ToString();
		base.transform.Find("MainContainer/UBRecordPanel/Layer/Grains/FixGrain").gameObject.SetActive(false);
		base.transform.Find("MainContainer/UBRecordPanel/Layer/Grains/Revenge").GetComponent<UILabel>().text = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRevengeNum.ToString();
	}

	/// <summary>
	/// Shows the reward button's marker when the PromptManager achievement check returns true.
	/// </summary>
	private void RobGranaryRewardPrompt()
	{
		base.transform.Find("MainContainer/BoxBtn/BtnReward/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.CheckRobActivityAchievementPrompt());
	}

	/// <summary>
	/// Shows the rank-reward button's marker when the PromptManager rank check returns true.
	/// </summary>
	private void RobGranaryRankPrompt()
	{
		base.transform.Find("MainContainer/BoxBtn/BtnRankReward/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.CheckRobActivityRankPrompt());
	}

	/// <summary>
	/// Picks text 5083 while the activity is open and 5076 otherwise.
	/// </summary>
	private void CheckTimeLabel()
	{
		if (MonoSingleton<LootFoodDataManage>.instance.IsOpenActive)
		{
			base.transform.Find("MainContainer/Time/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5083);
		}
		else
		{
			base.transform.Find("MainContainer/Time/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5076);
		}
	}
}
