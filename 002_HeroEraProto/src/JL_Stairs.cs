/*
 * Runs a ranked PvP challenge window. OnInit looks up widgets by hierarchy path once, sets fixed
 * localized labels and wires button clicks. OnOpen registers event listeners, fills the season and
 * end-date labels, asks PvpDataManager for fresh arena data and renders what is already cached.
 * Server replies come back as CSystemEventManager events and route into RefreshState,
 * RefreshSeason, RefreshGrand and ReFreshChallengeTimes. Those methods read the PvpDataManager and
 * CPlayerDataManger singletons rather than the event payloads. Up to five opponents fill fixed
 * slots, each with a JL_StairModel that DelModel or RefreshChallenge tears down before reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class JL_Stairs : UIWin
{
	/// <summary>
	/// Label showing either the grade name from the score table or the rank text when the player
	/// counts as top-ranked; see RefreshGrand.
	/// </summary>
	private UnityEngine.Transform m_grand;

	private UnityEngine.Transform m_grandIcon;

	private UnityEngine.Transform m_grandTag;

	/// <summary>
	/// Sprite switched between ISKING_1 and ISKING_2 by RefreshGrand's top-ranked test.
	/// </summary>
	private UnityEngine.Transform m_isKing;

	private UnityEngine.Transform m_power;

	private UnityEngine.Transform m_purchaseBtn;

	/// <summary>
	/// Label holding the diamond price of the next count purchase; ReFreshChallengeTimes recomputes
	/// it from StairsBuyTimes after every buy.
	/// </summary>
	private UnityEngine.Transform m_purchaseCost;

	private UnityEngine.Transform m_rankBtn;

	private UnityEngine.Transform m_recordBtn;

	private UnityEngine.Transform m_remainTimes;

	private UnityEngine.Transform m_rewardBtn;

	private UnityEngine.Transform m_shopBtn;

	private UnityEngine.Transform m_winTimes;

	private UnityEngine.Transform m_failTimes;

	private UnityEngine.Transform m_lastRank;

	private UnityEngine.Transform m_exchangeBtn;

	/// <summary>
	/// Label set once in OnInit from refreshPrice; it does not change while the window lives.
	/// </summary>
	private UnityEngine.Transform m_exchangeCost;

	/// <summary>
	/// Undoes OnOpen: models are cleared and each listener OnOpen added is removed with the same
	/// event type and handler, so reopening does not register handlers twice.
	/// </summary>
	protected override void OnClose()
	{
		this.DelModel();
		CSystemEventManager.RemoveListener(ESystemEventType.ROOTPVP_SC_WEEKARENACHALLENGE_NUM, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_WEEKARENACHALLENGE_NUM));
		CSystemEventManager.RemoveListener(ESystemEventType.ROOTPVP_SC_WEEKWAR_REPORT_ADD, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_WEEKWAR_REPORT_ADD));
		CSystemEventManager.RemoveListener(ESystemEventType.ROOTPVP_SC_GETWEEKARENA_RETURN, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_GETWEEKARENA_RETURN));
		CSystemEventManager.RemoveListener(ESystemEventType.ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN));
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_StairsScore, new CSystemEventManager.EventCallBack<int, int>(this.Player_StairsScore));
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Power, new CSystemEventManager.EventCallBack<int, int>(this.Player_Power));
		CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateStairPrompt, new CSystemEventManager.EventCallBack(this.CheckStairPrompt));
		CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateStairRewardPrompt, new CSystemEventManager.EventCallBack(this.CheckRewardPrompt));
		base.OnClose();
		// Fired after base.OnClose so the main plane recomputes its prompt markers once this
		// window is gone.
		CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
	}

	/// <summary>
	/// Slot count for opponents; m_hero and m_heroModels are sized with the literal 5, so all three
	/// must change together.
	/// </summary>
	private const int ModelCount = 5;

	private UILabel m_stars;

	private UILabel m_BuyNum;

	/// <summary>
	/// Slot roots BG/Hero_1 to BG/Hero_5, index i mapping to Hero_(i+1).
	/// </summary>
	private UnityEngine.Transform[] m_hero = new UnityEngine.Transform[5];

	/// <summary>
	/// One model holder per slot; every teardown replaces the entry with a new JL_StairModel, so
	/// entries stay non-null after OnInit.
	/// </summary>
	private JL_StairModel[] m_heroModels = new JL_StairModel[5];

	/// <summary>
	/// Receives the id of each listed opponent every time RefreshChallenge runs; nothing here
	/// removes entries.
	/// </summary>
	public List<int> roleentity_id = new List<int>();

	private readonly string ISKING_1 = "TianTi_Icon_QingTong";

	private readonly string ISKING_2 = "TianTi_TianTiJJ";

	private readonly string ICONWANGZHE = "tianti_Icon_wangzhe";

	private UnityEngine.Transform nowSeason;

	private UnityEngine.Transform nowSeason2;

	private UnityEngine.Transform overTime;

	/// <summary>
	/// Diamond cost of the exchange action, read in OnInit from row 249 of the Price table; a value
	/// of 0 skips the confirm popup.
	/// </summary>
	private int refreshPrice;

	private int jj = 1;

	/// <summary>
	/// Called once before any OnOpen. It caches transforms, wires handlers and builds the currency
	/// bar, so OnOpen can assume every m_ field is set.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		this.m_rankBtn = base.transform.Find("BG/BottomLayer/RankBtn");
		this.m_rankBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
		this.m_recordBtn = base.transform.Find("BG/BottomLayer/RecordBtn");
		this.m_recordBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48410);
		this.m_shopBtn = base.transform.Find("BG/BottomLayer/ShopBtn");
		this.m_shopBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(11068);
		this.m_rewardBtn = base.transform.Find("BG/BottomLayer/RewardBtn");
		this.m_rewardBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
		this.m_purchaseBtn = base.transform.Find("BG/BottomLayer/PurchaseBtn");
		this.m_purchaseBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48411);
		this.m_purchaseCost = base.transform.Find("BG/BottomLayer/PurchaseCost");
		this.m_exchangeBtn = base.transform.Find("BG/BottomLayer/ExchangeBtn");
		this.m_exchangeBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48412);
		this.m_exchangeCost = base.transform.Find("BG/BottomLayer/ExchangeCost");
		this.m_BuyNum = base.transform.Find("BG/BottomLayer/BuyNum").GetComponent<UILabel>();
		UIEventListener.Get(base.transform.Find("HelpBtn").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[]
			{
				38418
			});
		};
		this.m_stars = base.transform.Find("BG/LeftLayer/StarRank").GetComponent<UILabel>();
		base.transform.Find("BG/LeftLayer/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4161);
		this.m_isKing = base.transform.Find("BG/LeftLayer/IsKing/Sprite");
		this.m_remainTimes = base.transform.Find("BG/LeftLayer/RemainTimes");
		this.m_remainTimes.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4167);
		this.m_power = base.transform.Find("BG/LeftLayer/Power/Label");
		base.transform.Find("BG/LeftLayer/Power/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4163);
		this.m_grand = base.transform.Find("BG/LeftLayer/NowGrand");
		this.m_grandTag = base.transform.Find("BG/LeftLayer/NowGrand/Label");
		this.m_grandIcon = base.transform.Find("BG/LeftLayer/GrandIcon");
		this.m_winTimes = base.transform.Find("BG/LeftLayer/Wins");
		this.m_winTimes.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4164);
		this.m_failTimes = base.transform.Find("BG/LeftLayer/Defeats");
		this.m_failTimes.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4165);
		this.m_lastRank = base.transform.Find("BG/LeftLayer/LastSeason");
		this.m_lastRank.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4166);
		// Builds the five slot lookups and empty model holders before DelModel, which indexes both
		// arrays and would fail on null entries.
		for (int i = 0; i < ModelCount; i++)
		{
			this.m_hero[i] = base.transform.Find("BG/Hero_" + (i + 1));
			this.m_heroModels[i] = new JL_StairModel();
		}
		this.DelModel();
		this.nowSeason = base.transform.Find("BG/Title/LeftBG/Label");
		this.nowSeason2 = base.transform.Find("BG/Title/RgihtBG/Label");
		// For non-English text the right title is fixed here; the English branch of OnOpen
		// rewrites it on each open with the current month.
		if (Main.instance.Language_Type != LanguageType.英文)
		{
			this.nowSeason2.GetComponent<UILabel>().text = Config.instance.GetTextById(4158);
		}
		this.overTime = base.transform.Find("BG/Title/Label");
		UIEventListener.Get(this.m_rankBtn.gameObject).onClick = delegate(GameObject go)
		{
			UIManager.Instance().OpenWindow(WinID.CommonRankPanel, null, new object[]
			{
				UIRankType.AllRank,
				AllRankType.Ranking_TianTi
			});
		};
		base.transform.Find("BG/LeftLayer/LastSeasonBtn/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48798);
		UIEventListener.Get(base.transform.Find("BG/LeftLayer/LastSeasonBtn").gameObject).onClick = delegate(GameObject go)
		{
			UIManager.Instance().OpenWindow(WinID.CommonRankPanel, null, new object[]
			{
				UIRankType.LastTianTiRank,
				AllRankType.Ranking_LastTianTi
			});
		};
		UIEventListener.Get(this.m_recordBtn.gameObject).onClick = delegate(GameObject go)
		{
			UIManager.Instance().OpenWindow(WinID.StairsRecordPanel, null, new object[0]);
		};
		UIEventListener.Get(this.m_shopBtn.gameObject).onClick = delegate(GameObject go)
		{
			MonoSingleton<ShopUIManage>.instance.IsOpenShop = false;
			MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_2);
		};
		UIEventListener.Get(this.m_rewardBtn.gameObject).onClick = delegate(GameObject go)
		{
			UIManager.Instance().OpenWindow(WinID.StairsRewardPanel, null, new object[0]);
		};
		// Buying is allowed only while the VIP allowance StairsTimes exceeds StairsBuyTimes;
		// otherwise tip 37169 offers to open the VIP window.
		UIEventListener.Get(this.m_purchaseBtn.gameObject).onClick = delegate(GameObject go)
		{
			if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.StairsTimes > MonoSingleton<PvpDataManager>.instance.StairsBuyTimes)
			{
				// The price depends on how many buys are already made, e.g. with StairsBuyTimes 2
				// the third buy's price comes from GetBuyPrice(166, 2).
				int price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(166, MonoSingleton<PvpDataManager>.instance.StairsBuyTimes);
				if (Utils.CheckCostCondition(CurrencyType.Diamond, price, true))
				{
					MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_BUYWEEKARENACOUNT_REQ();
					// StopCoroutine with a string name only stops coroutines started by that name,
					// so both calls use "BtnDelayGray"; a fast second click restarts the 1.5
					// second grey period instead of stacking.
					this.StopCoroutine("BtnDelayGray");
					this.StartCoroutine("BtnDelayGray", this.m_purchaseBtn);
				}
			}
			else
			{
				Action okAction = delegate
				{
					UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan, null, new object[0]);
				};
				Action cancelAction = null;
				UITipManager.Instance().ShowTipByID(37169, cancelAction, okAction, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769), new object[0]);
			}
		};
		// The exchange sends a diamond-paid challenge request after CheckCostCondition passes.
		UIEventListener.Get(this.m_exchangeBtn.gameObject).onClick = delegate(GameObject go)
		{
			Action action = delegate
			{
				if (Utils.CheckCostCondition(CurrencyType.Diamond, this.refreshPrice, true))
				{
					MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_ARENAWEEKCHALLENGE_REQ_DIAMOND();
				}
			};
			// Popup 40255, carrying the price, is shown first only when IsNoMoreShow returns true
			// for the "NoShowHelpStairs" key and the price is positive; in any other case the
			// action runs at once.
			if (UITipManager.Instance().IsNoMoreShow("NoShowHelpStairs") && this.refreshPrice > 0)
			{
				UITipManager.Instance().ShowPopupsConfirmByID(40255, null, action, string.Empty, string.Empty, "NoShowHelpStairs", new object[]
				{
					this.refreshPrice
				});
			}
			else
			{
				action();
			}
		};
		// Table lookup happens after the click handler is built; the lambda reads the field at
		// click time, so it sees this value.
		this.refreshPrice = Config.instance.GetColumn<int>(Config.Table.Price, 249, 0, PID.Price, 0);
		this.m_exchangeCost.GetComponent<UILabel>().text = this.refreshPrice.ToString();
		// The shared currency bar is instantiated under this window with Gold, Diamond and
		// StairsCurrency; its close callback closes this window by ID.
		GameObject prefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
		List<CurrencyData> currencies = new List<CurrencyData>();
		currencies.Add(new CurrencyData(CurrencyType.Gold));
		currencies.Add(new CurrencyData(CurrencyType.Diamond));
		currencies.Add(new CurrencyData(CurrencyType.StairsCurrency));
		GameObject currencyLayer = UnityEngine.Object.Instantiate<GameObject>(prefab);
		currencyLayer.transform.SetParent(base.transform, false);
		currencyLayer.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48571), currencies, delegate
		{
			UIManager.Instance().CloseWindow(this.ID, null);
		});
	}

	/// <summary>
	/// DelModel runs first so models from a previous opening never show while the new request is
	/// pending.
	/// </summary>
	protected override void OnOpen(object[] args)
	{
		this.DelModel();
		this.CheckRewardPrompt();
		CSystemEventManager.AddListener(ESystemEventType.ROOTPVP_SC_WEEKARENACHALLENGE_NUM, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_WEEKARENACHALLENGE_NUM));
		CSystemEventManager.AddListener(ESystemEventType.ROOTPVP_SC_WEEKWAR_REPORT_ADD, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_WEEKWAR_REPORT_ADD));
		CSystemEventManager.AddListener(ESystemEventType.ROOTPVP_SC_GETWEEKARENA_RETURN, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_GETWEEKARENA_RETURN));
		CSystemEventManager.AddListener(ESystemEventType.ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN, new CSystemEventManager.EventCallBack<object>(this.ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN));
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_StairsScore, new CSystemEventManager.EventCallBack<int, int>(this.Player_StairsScore));
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Power, new CSystemEventManager.EventCallBack<int, int>(this.Player_Power));
		CSystemEventManager.AddEventListener(ESystemEventType.UpdateStairPrompt, new CSystemEventManager.EventCallBack(this.CheckStairPrompt));
		CSystemEventManager.AddEventListener(ESystemEventType.UpdateStairRewardPrompt, new CSystemEventManager.EventCallBack(this.CheckRewardPrompt));
		if (Main.instance.Language_Type != LanguageType.英文)
		{
			// Title shows the server date's month and the week number from GetWeekNumInMonth, e.g.
			// the 10th of a month starting on Wednesday gives week 2.
			this.nowSeason.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4157), MonoSingleton<CGameTimer>.instance.ServerCurDate.Month, this.GetWeekNumInMonth(MonoSingleton<CGameTimer>.instance.ServerCurDate));
		}
		else
		{
			this.nowSeason.GetComponent<UILabel>().text = Config.instance.GetTextById(48823) + " " + Config.instance.GetSeasonStr(this.GetWeekNumInMonth(MonoSingleton<CGameTimer>.instance.ServerCurDate));
			this.nowSeason2.GetComponent<UILabel>().text = Config.instance.GetTextById(48822) + " " + Config.instance.GetEnglishMonth(MonoSingleton<CGameTimer>.instance.ServerCurDate.Month, true);
		}
		// GetLastDayOfWeek gives days to the coming Monday; that count times SECONDDAY is added to
		// ServerCurTime, and the month and day of the result fill the end-date label.
		double endSeconds = this.GetLastDayOfWeek(MonoSingleton<CGameTimer>.instance.ServerCurDate) * MonoSingleton<CGameTimer>.instance.SECONDDAY + MonoSingleton<CGameTimer>.instance.ServerCurTime;
		this.overTime.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4159), MonoSingleton<CGameTimer>.instance.SecondsToDateTime(endSeconds).Month, MonoSingleton<CGameTimer>.instance.SecondsToDateTime(endSeconds).Day);
		// The request is sent before rendering; RefreshState then draws cached data, and
		// ROOTPVP_SC_GETWEEKARENA_RETURN redraws once the reply arrives.
		MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_GETWEEKARENA_REQ();
		this.RefreshState();
		// Grade comes from the player's cached StairsScore; later score changes reach RefreshGrand
		// through Player_StairsScore.
		this.RefreshGrand(MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsScore);
		base.OnOpen(args);
		this.CheckStairPrompt();
	}

	/// <summary>
	/// Greys the given button, waits 1.5 seconds of scaled time and restores it.
	/// </summary>
	private IEnumerator BtnDelayGray(UnityEngine.Transform Tsf)
	{
		Utils.GreyObject(Tsf, true, false, true, true);
		yield return new WaitForSeconds(1.5f);
		Utils.GreyObject(Tsf, false, true, true, true);
	}

	private void Player_Power(int arg1, int arg2)
	{
		// Only the second argument is used, taken as the new power value.
		this.m_power.GetComponent<UILabel>().text = arg2.ToString();
	}

	private void Player_StairsScore(int arg1, int arg2)
	{
		// The second argument is passed on as the new score.
		this.RefreshGrand(arg2);
	}

	private void ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN(object arg1)
	{
		// Popup 12004 confirms the purchase; the counts and next price are then reread from
		// PvpDataManager.
		UITipManager.Instance().ShowPopupsById(12004, new object[0]);
		this.ReFreshChallengeTimes();
	}

	private void ROOTPVP_SC_GETWEEKARENA_RETURN(object arg1)
	{
		// Full redraw from freshly stored data, then the daily prompt marker is rechecked.
		this.RefreshState();
		this.CheckStairPrompt();
	}

	private void ROOTPVP_SC_WEEKARENACHALLENGE_NUM(object arg1)
	{
		this.ReFreshChallengeTimes();
	}

	/// <summary>
	/// A pushed report has changed the season's win and loss counts.
	/// </summary>
	private void ROOTPVP_SC_WEEKWAR_REPORT_ADD(object arg1)
	{
		this.RefreshSeason();
	}

	/// <summary>
	/// Fills win, loss and last-season labels; LastRank carries three cases, decoded below.
	/// </summary>
	public void RefreshSeason()
	{
		this.m_failTimes.GetComponent<UILabel>().text = MonoSingleton<PvpDataManager>.instance.FailTimes.ToString();
		this.m_winTimes.GetComponent<UILabel>().text = MonoSingleton<PvpDataManager>.instance.WinTimes.ToString();
		// -1 shows text 5183 instead of any rank.
		if (MonoSingleton<PvpDataManager>.instance.LastRank == -1)
		{
			this.m_lastRank.GetComponent<UILabel>().text = Config.instance.GetTextById(5183);
		}
		else if (MonoSingleton<PvpDataManager>.instance.LastRank > 200)
		{
			// Values above 200 are shifted down by 200 before formatting, e.g. 215 shows 15 in
			// text 5181.
			this.m_lastRank.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5181), MonoSingleton<PvpDataManager>.instance.LastRank - 200);
		}
		else
		{
			Property current;
			Property next;
			// Values up to 200 are looked up as a score; the grade name is used only when both the
			// current and next table rows exist.
			Utils.GetStairByScore(MonoSingleton<PvpDataManager>.instance.LastRank, out current, out next);
			if (current != null && next != null)
			{
				this.m_lastRank.GetComponent<UILabel>().text = current.GetProperty<string>(PID.Stair_grading);
			}
			else
			{
				Logger.LogError("天梯积分值不对", new object[0]);
			}
		}
	}

	/// <summary>
	/// Needs both score-table rows around score; if either is missing it logs an error and leaves
	/// every grade widget unchanged.
	/// </summary>
	public void RefreshGrand(int score)
	{
		Property current;
		Property next;
		Utils.GetStairByScore(score, out current, out next);
		if (current != null && next != null)
		{
			// Top-ranked means score at or above StairsLimit and a nonzero Rank; a zero Rank falls
			// back to the grade display even above the limit.
			bool isTopRanked = score >= MonoSingleton<PvpDataManager>.instance.StairsLimit && MonoSingleton<PvpDataManager>.instance.Rank != 0;
			if (isTopRanked)
			{
				this.m_isKing.GetComponent<UISprite>().spriteName = this.ISKING_1;
				this.m_grandTag.GetComponent<UILabel>().text = Config.instance.GetTextById(4170);
				// Shows text 48924 followed by the rank number, and the star label gets fixed text
				// 4169 instead of a count.
				this.m_grand.GetComponent<UILabel>().text = Config.instance.GetTextById(48924) + MonoSingleton<PvpDataManager>.instance.Rank;
				this.m_stars.text = Config.instance.GetTextById(4169);
			}
			else
			{
				this.m_isKing.GetComponent<UISprite>().spriteName = this.ISKING_2;
				this.m_grandTag.GetComponent<UILabel>().text = Config.instance.GetTextById(4162);
				this.m_grand.GetComponent<UILabel>().text = current.GetProperty<string>(PID.Stair_grading);
				// Stars are progress within the current band, e.g. rows at 100 and 160 points with
				// score 130 call RefreshStar(60, 30).
				this.RefreshStar(next.GetProperty<int>(PID.Stair_point) - current.GetProperty<int>(PID.Stair_point), score - current.GetProperty<int>(PID.Stair_point));
			}
			if (isTopRanked)
			{
				// Top-ranked players take their icon from the next row, others from the current
				// row.
				this.m_grandIcon.GetComponent<UISprite>().spriteName = next.GetProperty<string>(PID.Icon);
			}
			else
			{
				this.m_grandIcon.GetComponent<UISprite>().spriteName = current.GetProperty<string>(PID.Icon);
			}
		}
		else
		{
			Logger.LogError("天梯积分值不对", new object[0]);
		}
	}

	private void RefreshStar(int maxCount, int nowCount)
	{
		// Text 4160 receives the current count first and the maximum second.
		this.m_stars.text = string.Format(Config.instance.GetTextById(4160), nowCount, maxCount);
	}

	/// <summary>
	/// Fills each of the five slots from StairsChallengeList; slots past the list end, or entries
	/// with stairsModelId 0, get the empty layout.
	/// </summary>
	private void RefreshChallenge()
	{
		for (int i = 0; i < ModelCount; i++)
		{
			RoleEntity data;
			if (i < MonoSingleton<PvpDataManager>.instance.StairsChallengeList.Count)
			{
				data = MonoSingleton<PvpDataManager>.instance.StairsChallengeList[i];
				this.roleentity_id.Add(data.id);
			}
			else
			{
				data = null;
			}
			UnityEngine.Transform hero = this.m_hero[i];
			// Data is declared inside the loop, so each slot's click closure keeps its own
			// opponent.
			if (data != null && data.stairsModelId != 0)
			{
				Property current;
				Property next;
				Utils.GetStairByScore(data.stairsScore, out current, out next);
				string grade;
				// Same top-ranked test as RefreshGrand, applied to the opponent's score and rank.
				if (data.stairsScore >= MonoSingleton<PvpDataManager>.instance.StairsLimit && data.stairsRank != 0)
				{
					grade = Config.instance.GetTextById(48924) + data.stairsRank;
				}
				else
				{
					grade = current.GetProperty<string>(PID.Stair_grading);
				}
				UnityEngine.Transform modelRoot = hero.Find("Model");
				this.m_heroModels[i].DeleteModel();
				this.m_heroModels[i] = new JL_StairModel();
				// Destroy is deferred in Unity until the frame ends, so childCount stays stable
				// through this loop; SetActive(false) hides each child at once.
				for (int c = 0; c < modelRoot.childCount; c++)
				{
					modelRoot.GetChild(c).gameObject.SetActive(false);
					UnityEngine.Object.Destroy(modelRoot.GetChild(c).gameObject);
				}
				int slot = i + 1;
				// Model scale per slot: slots 1 and 2 use 65, slot 5 uses 72.5, slots 3 and 4 keep
				// 80.
				float scale = 80f;
				if (slot == 1 || slot == 2)
				{
					scale = 65f;
				}
				else if (slot == 5)
				{
					scale = 72.5f;
				}
				this.m_heroModels[i].LoadModel(data.stairsModelId, modelRoot, GamePoolType.ShowModel, scale, true);
				hero.Find("Info/Name").GetComponent<UILabel>().text = data.name;
				hero.Find("Info/Level").GetComponent<UILabel>().text = data.level.ToString();
				hero.Find("Info/Level/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4048);
				hero.Find("Info/Power").GetComponent<UILabel>().text = data.power.ToString();
				hero.Find("Info/Power/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4168);
				hero.Find("Grand/Label").GetComponent<UILabel>().text = grade;
				hero.Find("IsWin").gameObject.SetActive(data.stairsIsPass);
				UIEventListener.Get(hero.Find("WidgetBtn").gameObject).onClick = delegate(GameObject go)
				{
					// The player's own entry, matched by id or by name, shows popup 3145 instead
					// of opening the info panel.
					if (data.id == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id || data.name == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name)
					{
						UITipManager.Instance().ShowPopupsById(3145, new object[0]);
						return;
					}
					PlayerInfoPanel panel = UIManager.Instance().OpenWindow(WinID.PlayerInfoPanel, null, new object[]
					{
						FightType.stairType,
						0
					}) as PlayerInfoPanel;
					// The info panel gets the opponent's data and a callback that routes its
					// challenge button to OnChallengeClick with that opponent.
					panel.InitEnemyData(data.icon, data.name, data.power, data.level, data.stairsScore, delegate(GameObject btnObj)
					{
						this.OnChallengeClick(data, btnObj);
					}, data.stairsRank, 0, string.Empty);
				};
				hero.Find("Grand").gameObject.SetActive(true);
				hero.Find("Info").gameObject.SetActive(true);
				hero.Find("Tag").gameObject.SetActive(false);
				hero.Find("Model").gameObject.SetActive(true);
			}
			else
			{
				this.m_heroModels[i].DeleteModel();
				this.m_heroModels[i] = new JL_StairModel();
				hero.Find("Grand").gameObject.SetActive(false);
				hero.Find("Tag").gameObject.SetActive(true);
				hero.Find("Info").gameObject.SetActive(false);
				hero.Find("Model").gameObject.SetActive(false);
				hero.Find("IsWin").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Guards one challenge attempt. An opponent already beaten shows tip 40199, and zero remaining
	/// attempts leads to a buy or VIP prompt. Otherwise the challenge request is sent.
	/// </summary>
	private void OnChallengeClick(RoleEntity data, GameObject btnObj)
	{
		if (data.stairsIsPass)
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40199), 3f, 0);
			return;
		}
		if (MonoSingleton<PvpDataManager>.instance.StairsChallengeTimes <= 0)
		{
			// Remaining buys is StairsTimes minus StairsBuyTimes, e.g. 5 and 2 give 3, passed to
			// tip 37171 along with the next price.
			if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.StairsTimes > MonoSingleton<PvpDataManager>.instance.StairsBuyTimes)
			{
				int Price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(166, MonoSingleton<PvpDataManager>.instance.StairsBuyTimes);
				Action okAction = delegate
				{
					if (Utils.CheckCostCondition(CurrencyType.Diamond, Price, true))
					{
						MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_BUYWEEKARENACOUNT_REQ();
					}
					// Both tip callbacks reactivate this window's GameObject, whichever button is
					// pressed.
					this.gameObject.SetActive(true);
				};
				Action cancelAction = delegate
				{
					this.gameObject.SetActive(true);
				};
				UITipManager.Instance().ShowTipByID(37171, cancelAction, okAction, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), new object[]
				{
					Price,
					MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.StairsTimes - MonoSingleton<PvpDataManager>.instance.StairsBuyTimes
				});
			}
			else
			{
				Action okAction = delegate
				{
					UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan, null, new object[0]);
					this.gameObject.SetActive(true);
				};
				Action cancelAction = delegate
				{
					this.gameObject.SetActive(true);
				};
				UITipManager.Instance().ShowTipByID(37169, cancelAction, okAction, Config.instance.GetTextById(48546), "提升VIP", new object[0]);
			}
		}
		else
		{
			// The button is greyed before the request and restored by SetBtnGary three seconds
			// later.
			Utils.GreyObject(btnObj.transform, true, false, true, true);
			this.StartCoroutine(this.SetBtnGary(btnObj));
			// CurrentLeagueId is set to the opponent before the request with the same id is sent.
			MonoSingleton<PvpDataManager>.instance.CurrentLeagueId = data.id;
			MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_WEEKARENACHALLENGE_REQ(data.id);
		}
	}

	/// <summary>
	/// Restores a button greyed in OnChallengeClick after three seconds of scaled time.
	/// </summary>
	private IEnumerator SetBtnGary(GameObject obj)
	{
		yield return new WaitForSeconds(3f);
		Utils.GreyObject(obj.transform, false, true, true, true);
	}

	private void ReFreshChallengeTimes()
	{
		this.m_purchaseCost.GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(166, MonoSingleton<PvpDataManager>.instance.StairsBuyTimes).ToString();
		this.m_remainTimes.GetComponent<UILabel>().text = MonoSingleton<PvpDataManager>.instance.StairsChallengeTimes.ToString();
		// Text 48384 receives the remaining buy allowance, StairsTimes minus StairsBuyTimes.
		this.m_BuyNum.text = string.Format(Config.instance.GetTextById(48384), MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.StairsTimes - MonoSingleton<PvpDataManager>.instance.StairsBuyTimes);
	}

	/// <summary>
	/// Clears all five slots: each model is deleted and replaced by a fresh holder, and leftover
	/// children under Model are hidden and destroyed.
	/// </summary>
	private void DelModel()
	{
		for (int i = 0; i < ModelCount; i++)
		{
			UnityEngine.Transform modelRoot = this.m_hero[i].Find("Model");
			this.m_heroModels[i].DeleteModel();
			this.m_heroModels[i] = new JL_StairModel();
			if (modelRoot.childCount > 0)
			{
				for (int c = 0; c < modelRoot.childCount; c++)
				{
					modelRoot.GetChild(c).gameObject.SetActive(false);
					UnityEngine.Object.Destroy(modelRoot.GetChild(c).gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Order matters only in that the last two lines overwrite power and remaining-count labels
	/// with the current singleton values after the section refreshes.
	/// </summary>
	private void RefreshState()
	{
		this.RefreshSeason();
		this.RefreshChallenge();
		this.ReFreshChallengeTimes();
		this.m_power.GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Power.ToString();
		this.m_remainTimes.GetComponent<UILabel>().text = MonoSingleton<PvpDataManager>.instance.StairsChallengeTimes.ToString();
	}

	/// <summary>
	/// Weeks start on Monday, with Sunday mapped to 7; the first week runs from the 1st to the
	/// first Sunday. For a month starting Wednesday that week is 5 days, so the 3rd gives week 1,
	/// the 12th week 2 and the 13th week 3.
	/// </summary>
	private int GetWeekNumInMonth(DateTime daytime)
	{
		int day = daytime.Day;
		DateTime firstDay = daytime.AddDays((double)(1 - daytime.Day));
		int firstWeekDay = firstDay.DayOfWeek != DayOfWeek.Sunday ? (int)firstDay.DayOfWeek : 7;
		int firstWeekLength = 7 - (firstWeekDay - 1);
		int rest = day - firstWeekLength;
		// Days inside the first week give a rest of zero or less, clamped to 1 so the division
		// below yields 0.
		rest = rest <= 0 ? 1 : rest;
		// Exact multiples of 7 close a week, so they subtract one; the final term adds one for any
		// day past the first week.
		return (rest % 7 != 0 ? rest / 7 : rest / 7 - 1) + 1 + (day <= firstWeekLength ? 0 : 1);
	}

	/// <summary>
	/// Days from daytime to the following Monday: Monday gives 7, Wednesday 5, Saturday 2, and
	/// Sunday, whose DayOfWeek is 0, gives 1.
	/// </summary>
	private int GetLastDayOfWeek(DateTime daytime)
	{
		int days;
		int weekDay = (int)daytime.DayOfWeek;
		if (weekDay >= 1)
		{
			days = 7 - weekDay + 1;
		}
		else
		{
			days = 1;
		}
		return days;
	}

	/// <summary>
	/// Shows the shop button's Prompt marker exactly when CheckStairsRewardPrompt returns true.
	/// </summary>
	private void CheckRewardPrompt()
	{
		if (MonoSingleton<PromptManager>.instance.CheckStairsRewardPrompt())
		{
			this.m_shopBtn.Find("Prompt").gameObject.SetActive(true);
			return;
		}
		this.m_shopBtn.Find("Prompt").gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the reward button's Prompt marker exactly when CheckStairDailyPromt returns true;
	/// rerun on open, on arena data return and on UpdateStairPrompt.
	/// </summary>
	private void CheckStairPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckStairDailyPromt())
		{
			this.m_rewardBtn.Find("Prompt").gameObject.SetActive(true);
			return;
		}
		this.m_rewardBtn.Find("Prompt").gameObject.SetActive(false);
	}
}
