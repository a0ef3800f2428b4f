/*
 * Runs a three-tab window for heroes. The handbook tab lists every hero of a chosen troop type,
 * three to a row, and greys out the ones not owned. The lottery tab draws with a bag prop or with
 * diamonds. The general tab lists exchangeable heroes, two to a column. OnInit caches widgets,
 * builds pooled wrap items and binds handlers once. OnOpen resets the toggles and counts and
 * subscribes to events, which OnClose removes again. A draw sends a request and sets IsEnd false.
 * When the server event arrives, ShowGoods starts a chain of Invoke calls through
 * ShowLotteryGoods_A. A hero result pauses the chain on ShowLotteryGoods_B's model panel until its
 * confirm button resumes it. The chain shares the GoodsIndex, Index, IdList, IsClose and IsEnd
 * fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_GeneralsArena : UIWin {
	/// <summary>
	/// Handbook filter. Each value matches the index that ShowHandBook and OnOpen pass to
	/// GetHeroAllDataByArr, from 0 for all heroes up to 3.
	/// </summary>
	private enum GeneralType {
		All = 0,
		Infantry = 1,
		Sagittary = 2,
		Cavalry = 3
	}
	
	/// <summary>
	/// Which of the three content panels ShowTab activates.
	/// </summary>
	private enum TabType {
		HANDBOOK = 0,
		LOTTERY = 1,
		GENERAL = 2
	}

	public UIAtlas Atlas_Item;

	public UIAtlas Atlas_Hero;

	public UITexture Hero_IconT;

	private AudioSource m_SoundMyAudio;

	private Transform allBtn;

	private Transform allNum;

	private Transform Button_1;

	private Transform Button_2;

	private Transform Button_3;

	private Transform Button_4;

	private Transform cavalryBtn;

	private Transform cavalryNum;

	private Transform closeBtn;

	/// <summary>
	/// NGUI markup prefix for exchange cost labels, so a cost of 50 renders as "[b]x50".
	/// </summary>
	private readonly string NUM_X = "[b]x";

	/// <summary>
	/// Results of the latest draw, replaced whole by UpdateGetLotteryGoods and walked in order by
	/// ShowLotteryGoods_A.
	/// </summary>
	private List<LotteryInfo> GetLotteryGoods = new List<LotteryInfo>();

	private UILabel Gem_One;

	private UILabel Gem_Ten;

	private UILabel Gem_Tips;

	private Transform general;

	private Transform generalBtn;

	/// <summary>
	/// Number of pooled general-exchange items placed under generalWrapContent; the wrap content
	/// recycles them while scrolling.
	/// </summary>
	private readonly int GENERALWIDTHNUM = 5;

	private List<Property> generalItemList;

	private GameObject generalItemPrefab;

	private Transform generalScrollView;

	private Transform generalWrapContent;

	private Transform GetGoodsPanal;

	private UILabel Gold_One;

	private UILabel Gold_Ten;

	private UILabel Gold_Tips;

	private Transform handBook;

	private Transform handBookBtn;

	/// <summary>
	/// The handbook pool gets one more item than this value, so seven rows are built.
	/// </summary>
	private readonly int HANDBOOKWIDTHNUM = 6;

	/// <summary>
	/// Heroes shown by the handbook tab, swapped by ShowHandBook and read three per row by
	/// HandBookOnInitializeItem.
	/// </summary>
	private List<JL_Hero> handBookItemList = new List<JL_Hero>();

	private GameObject handBookItemPrefab;

	private Transform handBookScrollView;

	private Transform handBookWrapContent;

	/// <summary>
	/// The next three lists are filled together in OnInit, so one index refers to the same hero's
	/// id, icon and frame sprite in each.
	/// </summary>
	private List<int> HeroImageIdList = new List<int>();

	private List<string> HeroImageList = new List<string>();

	private JL_AutoWrap HeroImageAutoWrap;
	
	private List<string> HeroBottomList = new List<string>();

	private List<HeroTemplateInfo> HeroTemplateID = new List<HeroTemplateInfo>();

	private JL_AutoWrap GetHeroAutoWrap;

	private Transform SkillTips;

	private Transform infantryBtn;

	private Transform infantryNum;

	private Transform lottery;

	private Transform lotteryBtn;

	private string LotteryName = string.Empty;

	private UILabel LotteryEXP_Tips;

	private Transform LotteryWuJiang_Tips;

	private Transform sagittaryBtn;

	private Transform sagittaryNum;

	private Transform ShowModelPanel;

	private Transform GemTipObj;

	private UILabel GouMaiText;

	/// <summary>
	/// Currency bar built in OnInit. It is hidden while a result panel is open and shown again when
	/// that panel closes.
	/// </summary>
	private GameObject tempGameObject;

	/// <summary>
	/// Both labels are resolved when the window object is constructed, not on each refresh.
	/// </summary>
	private string StrBuy = Config.instance.GetTextById(48443);

	private string StrFreeBuy = Config.instance.GetTextById(48404);

	/// <summary>
	/// Position of the next result in GetLotteryGoods for ShowLotteryGoods_A.
	/// </summary>
	private int GoodsIndex;

	/// <summary>
	/// Next free child of LotteryWuJiang_Tips for a duplicate or decomposed hero notice.
	/// </summary>
	private int Index;

	/// <summary>
	/// ItemIDs that DetectionID flags as repeats within one draw; GetDetectionID removes one entry
	/// each time it matches.
	/// </summary>
	private List<int> IdList = new List<int>();

	/// <summary>
	/// Set true to stop the result chain: ShowLotteryGoods_A ends on it and ShowLotteryGoods_B
	/// skips the model panel.
	/// </summary>
	private bool IsClose;

	private List<UITexture> ModelList = new List<UITexture>();

	private int ModelID;

	private int GoodsID;

	private int Uid;

	/// <summary>
	/// The "BG" container of the result panel, which holds the Goods_1 to Goods_10 slots.
	/// </summary>
	private Transform T;

	/// <summary>
	/// False while a draw request or its result chain is in progress. Each draw handler refuses to
	/// start a new draw until it is true again.
	/// </summary>
	private bool IsEnd;

	/// <summary>
	/// Shows or hides the "ui_3066" effect that OnOpen attached under the result panel. It returns
	/// false when that effect is not present, and UpdateGetLotteryGoods then skips the two-second
	/// wait.
	/// </summary>
	public bool SetEffict(bool IsShow)
	{
		Transform transform = GetGoodsPanal.Find("ui_3066");
		if (transform == null)
		{
			return false;
		}
		if (IsShow)
		{
			transform.gameObject.SetActive(true);
		}
		else
		{
			transform.gameObject.SetActive(false);
		}
		return true;
	}

	/// <summary>
	/// Undoes the listeners added in OnOpen and AddNetwork so a closed window gets no more
	/// callbacks, then asks the main panel to refresh its prompts.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		DelNetwork();
		CSystemEventManager.RemoveEventListener(ESystemEventType.HeroImageResumRun, HeroImageResumRun);
		CSystemEventManager.RemoveEventListener<long>(ESystemEventType.UpdateBagData, UpdateBagDataRefreshGouMai);
		CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
		CSystemEventManager.RemoveEventListener(ESystemEventType.RefreshData, RefreshData);
	}

	protected override void OnInit()
	{
		base.OnInit();
		// Only table rows whose hero id resolves to hero data are added, so the three carousel
		// lists stay the same length.
		foreach (KeyValuePair<int, Property> i in Config.instance.GetTable(Config.Table.Roll_General_Show))
		{
			int property = i.Value.GetProperty<int>(PID.General_List, 0);
			JL_Hero generalDataIn_ID = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(property);
			if (generalDataIn_ID != null)
			{
				HeroImageIdList.Add(property);
				HeroImageList.Add(generalDataIn_ID.Hero_Icon);
				int hero_Quality = generalDataIn_ID.Hero_Quality;
				string hero_Bottom = generalDataIn_ID.Hero_Bottom;
				// Frame sprite name is the bottom prefix joined to the quality number, e.g.
				// "Frame" with quality 3 gives "Frame3".
				HeroBottomList.Add(hero_Bottom + hero_Quality);
			}
		}
		Gem_One = transform.Find("Panel/Lottery/RightPanel/Gem_One").GetComponent<UILabel>();
		Gem_Ten = transform.Find("Panel/Lottery/RightPanel/Gem_Ten").GetComponent<UILabel>();
		Gem_Tips = transform.Find("Panel/Lottery/RightPanel/Gem_Tips").GetComponent<UILabel>();
		Gold_Ten = transform.Find("Panel/Lottery/LeftPanel/Gold_Ten").GetComponent<UILabel>();
		Gold_One = transform.Find("Panel/Lottery/LeftPanel/Gold_One").GetComponent<UILabel>();
		Gold_Tips = transform.Find("Panel/Lottery/LeftPanel/Gold_Tips").GetComponent<UILabel>();
		GemTipObj = transform.Find("Panel/Lottery/RightPanel/Gem_Tips");
		transform.Find("Panel/XingHunBtn/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48442);
		handBookBtn = transform.Find("Panel/HandBookBtn");
		handBookBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48441);
		lotteryBtn = transform.Find("Panel/LotteryBtn");
		lotteryBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48440);
		generalBtn = transform.Find("Panel/GeneralBtn");
		generalBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48552);
		handBook = transform.Find("Panel/HandBook");
		lottery = transform.Find("Panel/Lottery");
		general = transform.Find("Panel/General");
		closeBtn = transform.Find("Panel/CloseBtn");
		Button_1 = lottery.Find("LeftPanel/FreeBtn");
		Button_2 = lottery.Find("LeftPanel/ConfirmBtn");
		Button_2.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48444);
		Button_3 = lottery.Find("RightPanel/OneBtn");
		Button_4 = lottery.Find("RightPanel/TenBtn");
		Button_4.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48444);
		GetGoodsPanal = transform.Find("Panel/GetGoodsPanel");
		GetGoodsPanal.Find("BuyOne_Button/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48443);
		GetGoodsPanal.Find("BuyTen_Button/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48444);
		GetGoodsPanal.Find("Close_Button/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48445);
		LotteryEXP_Tips = GetGoodsPanal.Find("EXP_Tips").GetComponent<UILabel>();
		LotteryWuJiang_Tips = GetGoodsPanal.Find("WuJiang_Tips");
		ShowModelPanel = transform.Find("ShowModelPanel");
		SkillTips = ShowModelPanel.Find("SkillTips");
		ShowModelPanel.gameObject.SetActive(false);
		HeroImageAutoWrap = transform.Find("Panel/Lottery/ScrollView/HeroList").GetComponent<JL_AutoWrap>();
		GetHeroAutoWrap = transform.Find("Panel/Lottery/WarpScrollView/Warp").GetComponent<JL_AutoWrap>();
		GouMaiText = transform.Find("Panel/Lottery/DESC/Num").GetComponent<UILabel>();
		transform.Find("Panel/Lottery/DESC").GetComponent<UILabel>().text = Config.instance.GetTextById(5134);
		// Closing the result panel restores the carousels and currency bar and cancels any pending
		// step of the result chain. It sets IsClose so a step that still runs stops, and sets
		// IsEnd so a new draw is allowed.
		UIEventListener.Get(GetGoodsPanal.Find("Close_Button").gameObject).onClick = delegate
		{
			GetGoodsPanal.gameObject.SetActive(false);
			transform.Find("Panel/Lottery/ScrollView").gameObject.SetActive(true);
			transform.Find("Panel/Lottery/WarpScrollView").gameObject.SetActive(true);
			if (tempGameObject != null)
			{
				tempGameObject.gameObject.SetActive(true);
			}
			CancelInvoke("ShowLotteryGoods_A");
			CancelInvoke("ShowLotteryGoods_B");
			IsClose = true;
			IsEnd = true;
		};
		GameObject gameObject = ShowModelPanel.Find("Texture").gameObject;
		UIEventListener uIEventListener = UIEventListener.Get(gameObject);
		
		// Tapping the model background only hides the skill tip.
		uIEventListener.onClick = delegate
		{
			SkillTips.gameObject.SetActive(false);
		};
		
		ShowModelPanel.Find("BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
		GameObject gameObject2 = ShowModelPanel.Find("BtnConfirm").gameObject;
		UIEventListener uIEventListener2 = UIEventListener.Get(gameObject2);
		
		// Confirms a shown hero. Once the model panel is hidden, BgEffict comes back because it is
		// set to the inverse of the panel's state. IsClose follows whether the result panel was
		// closed meanwhile. The chain then resumes with the next result after half a second.
		uIEventListener2.onClick = delegate
		{
			SkillTips.gameObject.SetActive(false);
			ShowModelPanel.gameObject.SetActive(false);
			transform.Find("Panel/GetGoodsPanel/BgEffict").gameObject.SetActive(!ShowModelPanel.gameObject.activeSelf);
			IsClose = !GetGoodsPanal.gameObject.activeSelf;
			Invoke("ShowLotteryGoods_A", 0.5f);
		};
		
		UIEventListener uIEventListener3 = UIEventListener.Get(transform.Find("Panel/XingHunBtn").gameObject);
		uIEventListener3.onClick = delegate
		{
			MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_7);
		};
		GetGoodsPanal.gameObject.SetActive(false);
		// Buttons and handlers are cross-named. FreeBtn draws once with the prop and ConfirmBtn
		// ten times with it. OneBtn draws once with diamonds and TenBtn ten times with diamonds.
		UIEventListener uIEventListener4 = UIEventListener.Get(Button_1.gameObject);
		uIEventListener4.onClick = OnClick_Button_4;
		UIEventListener uIEventListener5 = UIEventListener.Get(Button_2.gameObject);
		uIEventListener5.onClick = OnClick_Button_6;
		UIEventListener uIEventListener6 = UIEventListener.Get(Button_3.gameObject);
		uIEventListener6.onClick = OnClick_Button_5;
		UIEventListener uIEventListener7 = UIEventListener.Get(Button_4.gameObject);
		uIEventListener7.onClick = OnClick_Button_7;
		// Six fixed carousel cells, Grid (1) to Grid (6), each open hero info for the id stored on
		// them.
		for (int j = 1; j <= 6; j++)
		{
			string path = string.Format("Panel/Lottery/ScrollView/HeroList/Grid ({0})", j);
			GameObject gameObject3 = transform.Find(path).gameObject;
			UIEventListener uIEventListener8 = UIEventListener.Get(gameObject3);
			uIEventListener8.onClick = OnClickHeroImage;
		}
		allBtn = handBook.Find("AllBtn");
		allBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48513);
		allNum = allBtn.Find("PeopleNum");
		infantryBtn = handBook.Find("InfantryBtn");
		infantryBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48416);
		infantryNum = infantryBtn.Find("PeopleNum");
		sagittaryBtn = handBook.Find("SagittaryBtn");
		sagittaryBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48417);
		sagittaryNum = sagittaryBtn.Find("PeopleNum");
		cavalryBtn = handBook.Find("CavalryBtn");
		cavalryBtn.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48418);
		cavalryNum = cavalryBtn.Find("PeopleNum");
		handBookScrollView = handBook.Find("ScrollView");
		handBookWrapContent = handBook.Find("ScrollView/WrapContent");
		generalScrollView = general.Find("ScrollView");
		generalWrapContent = general.Find("ScrollView/WrapContent");
		generalItemPrefab = Resources.Load("UI/CommonPrefab/GeneralItem") as GameObject;
		handBookItemPrefab = Resources.Load("UI/CommonPrefab/HandBookItem") as GameObject;
		// Pool items get their index appended to the name, so instances stay distinguishable. The
		// item size comes from the prefab widget width so the wrap content spaces them correctly.
		for (int k = 0; k < GENERALWIDTHNUM; k++)
		{
			GameObject gameObject4 = UnityEngine.Object.Instantiate(generalItemPrefab);
			gameObject4.name += k;
			gameObject4.transform.SetParent(generalWrapContent, false);
		}
		generalWrapContent.GetComponent<ValvaniaWrapContent>().onInitializeItem = GeneralOnInitializeItem;
		generalWrapContent.GetComponent<ValvaniaWrapContent>().m_itemSize = generalItemPrefab.GetComponent<UIWidget>().width;
		for (int l = 0; l < HANDBOOKWIDTHNUM + 1; l++)
		{
			GameObject gameObject5 = UnityEngine.Object.Instantiate(handBookItemPrefab);
			gameObject5.name += l;
			gameObject5.transform.SetParent(handBookWrapContent, false);
		}
		handBookWrapContent.GetComponent<ValvaniaWrapContent>().onInitializeItem = HandBookOnInitializeItem;
		handBookWrapContent.GetComponent<ValvaniaWrapContent>().m_itemSize = handBookItemPrefab.GetComponent<UIWidget>().width;
		UIEventListener uIEventListener9 = UIEventListener.Get(closeBtn.gameObject);
		uIEventListener9.onClick = delegate
		{
			UIManager.Instance().CloseWindow(ID);
		};
		// UIToggle onChange fires both for the toggle turned off and the one turned on. ShowTab
		// and ShowHandBook check UIToggle.current.value to act only on the one turned on.
		EventDelegate.Set(handBookBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowTab(TabType.HANDBOOK);
		});
		EventDelegate.Set(lotteryBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowTab(TabType.LOTTERY);
		});
		EventDelegate.Set(generalBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowTab(TabType.GENERAL);
		});
		EventDelegate.Set(allBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowHandBook(GeneralType.All);
		});
		EventDelegate.Set(infantryBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowHandBook(GeneralType.Infantry);
		});
		EventDelegate.Set(sagittaryBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowHandBook(GeneralType.Sagittary);
		});
		EventDelegate.Set(cavalryBtn.GetComponent<UIToggle>().onChange, delegate
		{
			ShowHandBook(GeneralType.Cavalry);
		});
		GameObject currencyPrefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
		List<CurrencyData> currencyList = new List<CurrencyData>();
		currencyList.Add(new CurrencyData(CurrencyType.Gold));
		currencyList.Add(new CurrencyData(CurrencyType.Diamond));
		currencyList.Add(new CurrencyData(CurrencyType.GeneralCurrency));
		tempGameObject = UnityEngine.Object.Instantiate(currencyPrefab);
		tempGameObject.transform.SetParent(transform, false);
		tempGameObject.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48439), currencyList, null);
		// The draw sound plays through this AudioSource, parented under the result panel's
		// AddAudio node.
		GameObject audioObject = new GameObject();
		audioObject.transform.SetParent(transform.Find("Panel/GetGoodsPanel/AddAudio"), false);
		audioObject.AddComponent<AudioSource>();
		m_SoundMyAudio = audioObject.GetComponent<AudioSource>();
	}

	protected override void OnOpen(object[] args)
	{
		base.OnOpen(args);
		// Sets IsEnd true so a draw can start at once after opening.
		MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_SC_LOTTERY_RECORD();
		IsEnd = true;
		AddNetwork();
		SetPanaliChange();
		// Forces the lottery tab and the "All" handbook filter on each open. Their onChange
		// handlers then show the matching panel and list.
		lotteryBtn.GetComponent<UIToggle>().Set(true);
		handBookBtn.GetComponent<UIToggle>().Set(false);
		generalBtn.GetComponent<UIToggle>().Set(false);
		allBtn.GetComponent<UIToggle>().Set(true);
		infantryBtn.GetComponent<UIToggle>().Set(false);
		sagittaryBtn.GetComponent<UIToggle>().Set(false);
		cavalryBtn.GetComponent<UIToggle>().Set(false);
		// Owned counts per troop type against the totals from GetHeroAllDataByArr. The "All" label
		// sums the three owned lists, e.g. 4, 2 and 1 owned of 30 shows "7/30".
		int count = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_B.Count;
		int count2 = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_G.Count;
		int count3 = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_Q.Count;
		allNum.GetComponent<UILabel>().text = count + count2 + count3 + "/" + MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(0).Count;
		infantryNum.GetComponent<UILabel>().text = count + "/" + MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(1).Count;
		sagittaryNum.GetComponent<UILabel>().text = count2 + "/" + MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(2).Count;
		cavalryNum.GetComponent<UILabel>().text = count3 + "/" + MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(3).Count;
		// SetEffict later finds this effect by the name "ui_3066" under GetGoodsPanal.
		PlayMagic("ui_3066", "@", GetGoodsPanal, delegate(GameObject obj)
		{
			obj.transform.localPosition = new Vector3(0f, -88f, 0f);
		}, null);
		PlayMagic("ui_3004_1", "@", lottery.Find("LeftPanel/Bg_L_1").transform, null, null);
		PlayMagic("ui_3004_2", "@", lottery.Find("RightPanel/Bg_R_1").transform, null, null);
		HeroImageAutoWrap.onInitializeItem = InitHeroImage;
		HeroImageAutoWrap.Init(HeroImageList.Count, ScrollType.GeneralsHero);
		// The broadcast list is filled only when the RefreshData event calls RefreshData with the
		// current count.
		GetHeroAutoWrap.onInitializeItem = InitGetHero;
		CSystemEventManager.AddEventListener(ESystemEventType.HeroImageResumRun, HeroImageResumRun);
		CSystemEventManager.AddEventListener<long>(ESystemEventType.UpdateBagData, UpdateBagDataRefreshGouMai);
		CSystemEventManager.AddEventListener(ESystemEventType.RefreshData, RefreshData);
		RefreshGouMaiNum();
		LotteryPrompt();
		GeneralExchangePrompt();
	}

	/// <summary>
	/// Fills one row of the scrolling broadcast list. The row text comes from text 48385 with the
	/// player name and hero name, and the row keeps the entry's timeid. Indexes outside
	/// GeneralsData hide the row.
	/// </summary>
	public void InitGetHero(GameObject go, UISprite bottom, UILabel label, UISprite Image, JL_IDKey IDKey, int iIndex)
	{
		if (iIndex < 0 || iIndex >= MonoSingleton<HeroDataManager>.instance.GeneralsData.Count)
		{
			go.SetActive(false);
			return;
		}
		if (IDKey != null)
		{
			IDKey.IDKey = MonoSingleton<HeroDataManager>.instance.GeneralsData[iIndex].timeid;
		}
		go.transform.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48385), MonoSingleton<HeroDataManager>.instance.GeneralsData[iIndex].username, MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(MonoSingleton<HeroDataManager>.instance.GeneralsData[iIndex].heroid).Hero_Name);
	}

	/// <summary>
	/// Carousel cell callback. It reads the three parallel lists at the same index and hides cells
	/// past their end.
	/// </summary>
	public void InitHeroImage(GameObject go, UISprite bottom, UILabel label, UISprite Image, JL_IDKey IDKey, int iIndex)
	{
		if (iIndex < 0 || iIndex >= HeroImageList.Count)
		{
			go.SetActive(false);
			return;
		}
		if (bottom != null)
		{
			bottom.spriteName = HeroBottomList[iIndex];
		}
		if (Image != null)
		{
			Image.spriteName = HeroImageList[iIndex];
		}
		if (IDKey != null)
		{
			IDKey.IDKey = HeroImageIdList[iIndex];
		}
	}

	private void RefreshData()
	{
		GetHeroAutoWrap.Init(MonoSingleton<HeroDataManager>.instance.GeneralsData.Count, ScrollType.GeneralsTips);
	}

	/// <summary>
	/// Server-driven events: hero template updates, draw results and free-draw state. DelNetwork
	/// removes exactly these three.
	/// </summary>
	private void AddNetwork()
	{
		CSystemEventManager.AddListener(ESystemEventType.JL_OpenOneHeroTemplate, UpdateHeroTemplateID);
		CSystemEventManager.AddListener(ESystemEventType.JL_UpdateLotteryGoods, UpdateGetLotteryGoods);
		CSystemEventManager.AddListener(ESystemEventType.JL_UpdateIsFreeLottery, UpdateIsFreeLottery);
	}

	private void DelNetwork()
	{
		CSystemEventManager.RemoveListener(ESystemEventType.JL_OpenOneHeroTemplate, UpdateHeroTemplateID);
		CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateLotteryGoods, UpdateGetLotteryGoods);
		CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateIsFreeLottery, UpdateIsFreeLottery);
	}

	/// <summary>
	/// Sets up one exchange card. Utils.CheckCondition tests the six limit columns of the exchange
	/// row and gives meetCondition and the condition text. An owned hero shows HasGet and black
	/// text. An unowned hero that meets the condition gets a button that sends the exchange request
	/// once the currency check passes. Otherwise the text is red and the button only shows a tip.
	/// The card is greyed when it is neither owned nor unlocked.
	/// </summary>
	private void GeneralInitItem(Transform item, HeroTemplateInfo data)
	{
		Utils.CheckCondition(data.id, Config.Table.exchange, out var meetCondition, out var text, 0, new PID[] { PID.Fame_limit, PID.Level_Limit, PID.Wild_map_limit, PID.Chapter_map_limit, PID.VipLevel_limit, PID.Pay_limit });
		UIEventListener uIEventListener = UIEventListener.Get(item.Find("ItemIcon").gameObject);
		uIEventListener.onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, data.id);
		};
		if (data.isGet)
		{
			item.Find("HasGet").gameObject.SetActive(true);
			item.Find("ConfirmBtn").gameObject.SetActive(false);
			text = "[000000]" + text + "[-]";
		}
		else
		{
			item.Find("HasGet").gameObject.SetActive(false);
			item.Find("ConfirmBtn").gameObject.SetActive(true);
			if (meetCondition)
			{
				text = "[000000]" + text + "[-]";
				UIEventListener uIEventListener2 = UIEventListener.Get(item.Find("ConfirmBtn").gameObject);
				uIEventListener2.onClick = delegate
				{
					if (Utils.CheckCostCondition((CurrencyType)data.costId, data.cost, true))
					{
						MonoSingleton<HeroDataManager>.instance.ROOTSYSTEM_CS_QUEST_CHANGE_HERO(data.id);
					}
				};
			}
			else
			{
				text = "[ff0000]" + text + "[-]";
				UIEventListener uIEventListener3 = UIEventListener.Get(item.Find("ConfirmBtn").gameObject);
				uIEventListener3.onClick = delegate
				{
					UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3012), 3f);
				};
			}
		}
		item.Find("Condition").GetComponent<UILabel>().text = text;
		item.Find("ItemIcon").GetComponent<UISprite>().spriteName = data.icon;
		item.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.quality, data.name);
		item.Find("ItemIcon/BG").GetComponent<UISprite>().spriteName = data.border;
		item.Find("ConfirmBtn/Cost").GetComponent<UILabel>().text = NUM_X + data.cost;
		item.Find("ConfirmBtn/Icon").GetComponent<UISprite>().spriteName = data.costIcon;
		Utils.GreyObject(item, !data.isGet && !meetCondition, true, true, false);
	}

	/// <summary>
	/// Column realIndex holds exchangeList entries 2r and 2r+1. With 5 entries, column 2 finds 5
	/// not below 5 but 4 below 5, so only the top item is filled and the bottom is hidden.
	/// </summary>
	private void GeneralOnInitializeItem(GameObject go, int wrapIndex, int realIndex)
	{
		if (realIndex >= 0)
		{
			Transform topItem = go.transform.Find("TopItem");
			Transform bottomItem = go.transform.Find("BottomItem");
			if (realIndex * 2 + 1 < MonoSingleton<HeroDataManager>.instance.exchangeList.Count)
			{
				GeneralInitItem(topItem, MonoSingleton<HeroDataManager>.instance.exchangeList[realIndex * 2]);
				GeneralInitItem(bottomItem, MonoSingleton<HeroDataManager>.instance.exchangeList[realIndex * 2 + 1]);
				bottomItem.gameObject.SetActive(true);
				topItem.gameObject.SetActive(true);
			}
			else if (realIndex * 2 < MonoSingleton<HeroDataManager>.instance.exchangeList.Count)
			{
				GeneralInitItem(topItem, MonoSingleton<HeroDataManager>.instance.exchangeList[realIndex * 2]);
				bottomItem.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Row realIndex shows handBookItemList entries 3r to 3r+2. With 10 heroes, row 3 shows entry 9
	/// and hides Item2 and Item3.
	/// </summary>
	private void HandBookOnInitializeItem(GameObject go, int wrapIndex, int realIndex)
	{
		if (realIndex < 0 || handBookItemList == null)
		{
			return;
		}
		for (int i = 0; i < 3; i++)
		{
			Transform transform = go.transform.Find("Item" + (i + 1));
			transform.gameObject.SetActive(true);
			if (realIndex * 3 + i < handBookItemList.Count)
			{
				HankBookInitItem(transform, handBookItemList[realIndex * 3 + i]);
			}
			else
			{
				transform.gameObject.SetActive(false);
			}
		}
	}

	private void HankBookInitItem(Transform item, JL_Hero baseHero)
	{
		item.transform.Find("Icon").GetComponent<UISprite>().spriteName = baseHero.Hero_Icon;
		item.transform.Find("Icon/BG").GetComponent<UISprite>().spriteName = baseHero.Hero_Bottom + baseHero.Hero_Quality;
		item.transform.Find("Label").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(baseHero.Hero_Quality, baseHero.Hero_Name);
		UIEventListener uIEventListener = UIEventListener.Get(item.gameObject);
		uIEventListener.onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, baseHero.ID);
		};
		// Greyed when Hero_IsGet is 0, meaning the hero is not owned.
		Utils.GreyObject(item, baseHero.Hero_IsGet == 0, true, true, false);
	}

	/// <summary>
	/// Sets both one-draw button labels to the free or buy text. While the diamond draw is not
	/// free, the tip child is shown and a timer is scheduled for the seconds left in the server
	/// day. Its callback switches the tip to the free-state text as if the free draw had returned.
	/// </summary>
	private void IsFreeLottery()
	{
		if (MonoSingleton<HeroDataManager>.instance.IsFreeLottery_Gold)
		{
			Button_1.Find("Sprite").GetComponent<UILabel>().text = StrFreeBuy;
		}
		else
		{
			Button_1.Find("Sprite").GetComponent<UILabel>().text = StrBuy;
		}
		if (MonoSingleton<HeroDataManager>.instance.IsFreeLottery_Gem)
		{
			Button_3.Find("Sprite").GetComponent<UILabel>().text = StrFreeBuy;
		}
		else
		{
			Button_3.Find("Sprite").GetComponent<UILabel>().text = StrBuy;
		}
		if (MonoSingleton<HeroDataManager>.instance.IsFreeLottery_Gem)
		{
			GemTipObj.Find("Gem_Tips").gameObject.SetActive(false);
			GemTipObj.GetComponent<UILabel>().text = Config.instance.GetTextById(5133);
			StopCoroutine("UpdateGem_Tips");
		}
		else
		{
			GemTipObj.Find("Gem_Tips").gameObject.SetActive(true);
			GemTipObj.Find("Gem_Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5135);
			Action calCall = null;
			calCall = delegate
			{
				GemTipObj.Find("Gem_Tips").gameObject.SetActive(false);
				GemTipObj.GetComponent<UILabel>().text = Config.instance.GetTextById(5133);
				StopCoroutine("UpdateGem_Tips");
			};
			int schedulerId = MonoSingleton<CGameTimer>.instance.AddTimeScheduler(GetUpdateGemTime(), calCall);
			MonoSingleton<CGameTimer>.instance.AddSchedulerLabel(GemTipObj, schedulerId);
		}
		LotteryPrompt();
		GeneralExchangePrompt();
	}

	/// <summary>
	/// Seconds left until the next midnight of the server clock. At 22:30:15, secondsToday =
	/// 22*3600 + 30*60 + 15 = 81015, and the result is OneDaySeconds minus 81015.
	/// </summary>
	private int GetUpdateGemTime()
	{
		DateTime dateTime = MonoSingleton<CGameTimer>.instance.SecondsToDateTime(MonoSingleton<CGameTimer>.instance.ServerCurTime);
		int hour = dateTime.Hour;
		int minute = dateTime.Minute;
		int second = dateTime.Second;
		int secondsToday = hour * 3600 + minute * 60 + second;
		return C_GameTimer.OneDaySeconds - secondsToday;
	}

	/// <summary>
	/// Pauses the carousel auto-scroll before opening hero info. The HeroImageResumRun event turns
	/// it back on.
	/// </summary>
	public void OnClickHeroImage(GameObject obj)
	{
		HeroImageAutoWrap.SetNeedUpdate(false);
		JL_IDKey component = obj.GetComponent<JL_IDKey>();
		if (component != null)
		{
			UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, component.IDKey);
		}
	}

	private void HeroImageResumRun()
	{
		HeroImageAutoWrap.SetNeedUpdate(true);
	}

	public void RefreshGouMaiNum()
	{
		// The lottery description shows how many of prop 504001 the bag holds, the same prop the
		// gold-panel draws check against their price.
		int propNum = MonoSingleton<BagDataManager>.instance.GetPropNum(504001);
		GouMaiText.text = propNum.ToString();
	}

	public void UpdateBagDataRefreshGouMai(long uID)
	{
		RefreshGouMaiNum();
	}

	/// <summary>
	/// One draw paid with prop 504001. The price check comes first, then the IsEnd guard. On
	/// failure the result panel's close collider is re-enabled, because this handler is also bound
	/// to that panel's BuyOne button. On success the close button stays disabled until the chain
	/// ends. SetGoodsPanal also binds the panel's repeat buttons to the prop-based draws.
	/// </summary>
	private void OnClick_Button_4(GameObject obj)
	{
		if (MonoSingleton<BagDataManager>.instance.GetPropNum(504001) < Config.instance.GetColumn<int>(Config.Table.Price, 137))
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40190), 3f);
			GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = true;
			return;
		}
		if (!IsEnd)
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40191), 3f);
			return;
		}
		IsEnd = false;
		SetEffict(false);
		IsClose = true;
		Logger.Log("金币免费按钮");
		MonoSingleton<HeroDataManager>.instance.SendToServerLottery(HeroEraProto.LotteryType.Lottery_GOLD_1);
		SetGoodsPanal(HeroEraProto.LotteryType.Lottery_GOLD_1);
		LotteryName = "金币买1次";
		GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = false;
		LotteryEXP_Tips.text = Config.instance.GetTextById(1002);
		for (int i = 0; i < LotteryWuJiang_Tips.childCount; i++)
		{
			LotteryWuJiang_Tips.GetChild(i).gameObject.SetActive(false);
		}
		if (m_SoundMyAudio != null)
		{
			Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(132).GetProperty(PID.Pack, string.Empty), Utils.SetSoundTypeID(132).GetProperty(PID.SoundName, string.Empty));
		}
	}

	private void OnClick_Button_5(GameObject obj)
	{

		// A free diamond draw skips the diamond price check, but the IsEnd guard still applies.
		if (!MonoSingleton<HeroDataManager>.instance.IsFreeLottery_Gem && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < Config.instance.GetColumn<int>(Config.Table.Price, 112))
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40192), 3f);
			GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = true;
			return;
		}
		if (!IsEnd)
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40191), 3f);
			return;
		}
		// IsClose stays true until ShowGoods clears it when the server result arrives.
		IsEnd = false;
		SetEffict(false);
		IsClose = true;
		Logger.Log("钻石购买1次按钮");
		MonoSingleton<HeroDataManager>.instance.SendToServerLottery(HeroEraProto.LotteryType.Lottery_Diamond_1);
		SetGoodsPanal(HeroEraProto.LotteryType.Lottery_Diamond_1);
		LotteryName = "钻石买1次";
		GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = false;
		LotteryEXP_Tips.text = Config.instance.GetTextById(1004);
		LotteryWuJiang_Tips.gameObject.SetActive(false);
		for (int i = 0; i < LotteryWuJiang_Tips.childCount; i++)
		{
			LotteryWuJiang_Tips.GetChild(i).gameObject.SetActive(false);
		}
		if (m_SoundMyAudio != null)
		{
			Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(132).GetProperty(PID.Pack, string.Empty), Utils.SetSoundTypeID(132).GetProperty(PID.SoundName, string.Empty));
		}
	}

	/// <summary>
	/// Ten draws paid with prop 504001 against Price column 154. The same guard order and panel
	/// setup apply as for the single draw.
	/// </summary>
	private void OnClick_Button_6(GameObject obj)
	{
		if (MonoSingleton<BagDataManager>.instance.GetPropNum(504001) < Config.instance.GetColumn<int>(Config.Table.Price, 154))
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40190), 3f);
			GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = true;
			return;
		}
		if (!IsEnd)
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40191), 3f);
			return;
		}
		IsEnd = false;
		SetEffict(false);
		IsClose = true;
		Logger.Log("金币购买10次按钮");
		MonoSingleton<HeroDataManager>.instance.SendToServerLottery(HeroEraProto.LotteryType.Lottery_GOLD_10);
		SetGoodsPanal(HeroEraProto.LotteryType.Lottery_GOLD_10);
		LotteryName = "金币买10次";
		GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = false;
		LotteryEXP_Tips.text = Config.instance.GetTextById(1003);
		LotteryWuJiang_Tips.gameObject.SetActive(false);
		for (int i = 0; i < LotteryWuJiang_Tips.childCount; i++)
		{
			LotteryWuJiang_Tips.GetChild(i).gameObject.SetActive(false);
		}
		if (m_SoundMyAudio != null)
		{
			Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(132).GetProperty(PID.Pack, string.Empty), Utils.SetSoundTypeID(132).GetProperty(PID.SoundName, string.Empty));
		}
	}

	private void OnClick_Button_7(GameObject obj)
	{
		// Lacking diamonds for ten draws opens popup 9 instead of a text tip. Otherwise the flow
		// matches the other draw handlers.
		if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < Config.instance.GetColumn<int>(Config.Table.Price, 113))
		{
			UITipManager.Instance().ShowPopupsById(9);
			GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = true;
			return;
		}
		if (!IsEnd)
		{
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40191), 3f);
			return;
		}
		IsEnd = false;
		SetEffict(false);
		IsClose = true;
		Logger.Log("钻石都买10次按钮");
		MonoSingleton<HeroDataManager>.instance.SendToServerLottery(HeroEraProto.LotteryType.Lottery_Diamond_10);
		SetGoodsPanal(HeroEraProto.LotteryType.Lottery_Diamond_10);
		LotteryName = "钻石买10次";
		GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = false;
		LotteryEXP_Tips.text = Config.instance.GetTextById(1005);
		LotteryWuJiang_Tips.gameObject.SetActive(false);
		for (int i = 0; i < LotteryWuJiang_Tips.childCount; i++)
		{
			LotteryWuJiang_Tips.GetChild(i).gameObject.SetActive(false);
		}
		if (m_SoundMyAudio != null)
		{
			Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(132).GetProperty(PID.Pack, string.Empty), Utils.SetSoundTypeID(132).GetProperty(PID.SoundName, string.Empty));
		}
	}

	private void RefreshItemState()
	{
	}

	/// <summary>
	/// Binds the result panel's "buy one" and "buy ten" buttons to the draw handlers of the
	/// currency just used and shows those prices. Friend draws leave the panel unchanged.
	/// </summary>
	private void SetGoodsPanal(HeroEraProto.LotteryType LotteryType)
	{
		switch (LotteryType)
		{
		case HeroEraProto.LotteryType.Lottery_Friend_1:
		case HeroEraProto.LotteryType.Lottery_Friend_10:
			break;
		case HeroEraProto.LotteryType.Lottery_Diamond_1:
		case HeroEraProto.LotteryType.Lottery_Diamond_10:
			UIEventListener.Get(GetGoodsPanal.Find("BuyOne_Button").gameObject).onClick = OnClick_Button_5;
			GetGoodsPanal.Find("Money_One").GetComponent<UILabel>().text = Config.instance.GetColumn<int>(Config.Table.Price, 112) + string.Empty;
			GetGoodsPanal.Find("Money_One/Sprite").GetComponent<UISprite>().spriteName = "HBIcon_Diamond";
			UIEventListener.Get(GetGoodsPanal.Find("BuyTen_Button").gameObject).onClick = OnClick_Button_7;
			GetGoodsPanal.Find("Money_Ten").GetComponent<UILabel>().text = Config.instance.GetColumn<int>(Config.Table.Price, 113) + string.Empty;
			GetGoodsPanal.Find("Money_Ten/Sprite").GetComponent<UISprite>().spriteName = "HBIcon_Diamond";
			break;
		case HeroEraProto.LotteryType.Lottery_GOLD_1:
		case HeroEraProto.LotteryType.Lottery_GOLD_10:
			UIEventListener.Get(GetGoodsPanal.Find("BuyOne_Button").gameObject).onClick = OnClick_Button_4;
			GetGoodsPanal.Find("Money_One").GetComponent<UILabel>().text = Config.instance.GetColumn<int>(Config.Table.Price, 137) + string.Empty;
			GetGoodsPanal.Find("Money_One/Sprite").GetComponent<UISprite>().spriteName = "DJ_DianJiangFu";
			UIEventListener.Get(GetGoodsPanal.Find("BuyTen_Button").gameObject).onClick = OnClick_Button_6;
			GetGoodsPanal.Find("Money_Ten").GetComponent<UILabel>().text = Config.instance.GetColumn<int>(Config.Table.Price, 154) + string.Empty;
			GetGoodsPanal.Find("Money_Ten/Sprite").GetComponent<UISprite>().spriteName = "DJ_DianJiangFu";
			break;
		}
	}

	/// <summary>
	/// Fills the static price labels from the Price table, then updates the free-draw state and
	/// both red-dot prompts.
	/// </summary>
	private void SetPanaliChange()
	{
		Gem_One.text = Config.instance.GetColumn<int>(Config.Table.Price, 112) + string.Empty;
		Gem_Ten.text = Config.instance.GetColumn<int>(Config.Table.Price, 113) + string.Empty;
		Gem_Tips.text = "99:99:99";
		Gold_Ten.text = Config.instance.GetColumn<int>(Config.Table.Price, 154) + string.Empty;
		Gold_One.text = Config.instance.GetColumn<int>(Config.Table.Price, 137) + string.Empty;
		Gold_Tips.text = " " + 1 + "/" + 5;
		IsFreeLottery();
		LotteryPrompt();
		GeneralExchangePrompt();
	}

	/// <summary>
	/// Swaps the handbook list for the chosen troop type and sizes the wrap content in rows of
	/// three, rounded up: 10 heroes give 10/3 = 3 plus 1 for the remainder, 4 rows, and 9 heroes
	/// give 3.
	/// </summary>
	private void ShowHandBook(GeneralType type)
	{
		if (!UIToggle.current.value)
		{
			return;
		}
		switch (type)
		{
		case GeneralType.All:
			handBookItemList = MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(0);
			break;
		case GeneralType.Infantry:
			handBookItemList = MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(1);
			break;
		case GeneralType.Sagittary:
			handBookItemList = MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(2);
			break;
		case GeneralType.Cavalry:
			handBookItemList = MonoSingleton<HeroDataManager>.instance.GetHeroAllDataByArr(3);
			break;
		}
		int wrapCount = handBookItemList.Count / 3 + ((handBookItemList.Count % 3 <= 0) ? 0 : 1);
		handBookWrapContent.GetComponent<ValvaniaWrapContent>().Init(0, wrapCount);
	}

	/// <summary>
	/// Prompts refresh on every toggle change, but panels switch only for the toggle now on. The
	/// general tab rebuilds its columns each time it is shown, ceil(count/2), so 5 exchanges give 3
	/// columns.
	/// </summary>
	private void ShowTab(TabType type)
	{
		LotteryPrompt();
		GeneralExchangePrompt();
		if (UIToggle.current.value)
		{
			handBook.gameObject.SetActive(type == TabType.HANDBOOK);
			lottery.gameObject.SetActive(type == TabType.LOTTERY);
			general.gameObject.SetActive(type == TabType.GENERAL);
			switch (type)
			{
			case TabType.HANDBOOK:
				break;
			case TabType.LOTTERY:
				break;
			case TabType.GENERAL:
				generalWrapContent.GetComponent<ValvaniaWrapContent>().Init(0, Mathf.CeilToInt((float)MonoSingleton<HeroDataManager>.instance.exchangeList.Count / 2f));
				break;
			}
		}
	}

	/// <summary>
	/// Server result handler. It stores the list, hides all ten grid slots and the single slot, and
	/// opens the result panel in place of the carousels and currency bar. When the effect is
	/// present it plays for two seconds before ShowGoods.
	/// </summary>
	private void UpdateGetLotteryGoods(object obj)
	{
		GetLotteryGoods = (List<LotteryInfo>)obj;
		Transform transform = GetGoodsPanal.Find("BG");
		for (int i = 1; i < 11; i++)
		{
			transform.Find("Goods_" + i).gameObject.SetActive(false);
		}
		GetGoodsPanal.Find("OnceGoods").gameObject.SetActive(false);
		GetGoodsPanal.gameObject.SetActive(true);
		base.transform.Find("Panel/Lottery/ScrollView").gameObject.SetActive(false);
		base.transform.Find("Panel/Lottery/WarpScrollView").gameObject.SetActive(false);
		if (tempGameObject != null)
		{
			tempGameObject.gameObject.SetActive(false);
		}
		if (SetEffict(true))
		{
			Invoke("ShowGoods", 2f);
		}
		else
		{
			ShowGoods();
		}
	}

	/// <summary>
	/// New template data redraws the visible items of both wrap contents without rebuilding them.
	/// </summary>
	private void UpdateHeroTemplateID(object obj)
	{
		HeroTemplateID = (List<HeroTemplateInfo>)obj;
		generalWrapContent.GetComponent<ValvaniaWrapContent>().RefreshChildData(true);
		handBookWrapContent.GetComponent<ValvaniaWrapContent>().RefreshChildData(true);
		LotteryPrompt();
		GeneralExchangePrompt();
	}

	private void UpdateIsFreeLottery(object obj)
	{
		IsFreeLottery();
	}

	/// <summary>
	/// For each entry not marked is_fenjie, finds the first later entry with the same ItemID and
	/// records that ID once. For [A, A, A] this records A twice, so two of the three A results are
	/// later reported as repeats.
	/// </summary>
	private void DetectionID()
	{
		for (int i = 0; i < GetLotteryGoods.Count - 1; i++)
		{
			if (GetLotteryGoods[i].is_fenjie)
			{
				continue;
			}
			for (int j = i + 1; j < GetLotteryGoods.Count; j++)
			{
				if (GetLotteryGoods[i].ItemID == GetLotteryGoods[j].ItemID)
				{
					IdList.Add(GetLotteryGoods[j].ItemID);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Consumes one matching entry, so each recorded repeat flags a single result.
	/// </summary>
	private bool GetDetectionID(int ID)
	{
		for (int i = 0; i < IdList.Count; i++)
		{
			if (ID == IdList[i])
			{
				IdList.Remove(IdList[i]);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Resets the chain state for a new result list. An empty list ends the draw at once and
	/// re-enables the close button.
	/// </summary>
	private void ShowGoods()
	{
		T = GetGoodsPanal.Find("BG");
		GoodsIndex = 0;
		Index = 0;
		IsClose = false;
		IsEnd = false;
		IdList.Clear();
		DetectionID();
		for (int i = 0; i < LotteryWuJiang_Tips.childCount; i++)
		{
			LotteryWuJiang_Tips.GetChild(i).gameObject.SetActive(false);
		}
		if (GetLotteryGoods.Count == 0)
		{
			IsEnd = true;
			GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = true;
			UITipManager.Instance().ShowTip("服务器返回获取物品链表长度为0，抽奖方式：" + LotteryName);
		}
		else
		{
			ShowLotteryGoods_A();
		}
	}

	/// <summary>
	/// One step of the result chain. It stops once every result is shown or IsClose is set, then
	/// shows the repeat notices, sets IsEnd and re-enables closing. Otherwise it fills the next
	/// slot and schedules the following step.
	/// </summary>
	private void ShowLotteryGoods_A()
	{
		if (GoodsIndex >= GetLotteryGoods.Count || IsClose)
		{
			CancelInvoke("ShowLotteryGoods_A");
			CancelInvoke("ShowLotteryGoods_B");
			LotteryWuJiang_Tips.gameObject.SetActive(true);
			IsEnd = true;
			GetGoodsPanal.Find("Close_Button").GetComponent<BoxCollider>().enabled = true;
			return;
		}
		Transform transform = null;
		// A single result uses the larger OnceGoods slot. Otherwise the slot is
		// Goods_(GoodsIndex+1), so the tenth result goes to Goods_10.
		transform = ((GetLotteryGoods.Count != 1) ? T.Find("Goods_" + (GoodsIndex + 1)) : GetGoodsPanal.Find("OnceGoods"));
		UISprite component = transform.GetComponent<UISprite>();
		UISprite component2 = transform.Find("Kuang").GetComponent<UISprite>();
		int depth = component.depth;
		ModelID = GetLotteryGoods[GoodsIndex].ItemID;
		// Integer division picks hero results: an ItemID of 112345 gives 1 and takes the hero
		// branch, while 212345 gives 2 and is shown as an item.
		int num = ModelID / 100000;
		GoodsID = GetLotteryGoods[GoodsIndex].GoodsID;
		// A local copy keeps each click closure on its own result, because GoodsID is overwritten
		// by later steps.
		int tempID = GoodsID;
		int GoodsNum = GetLotteryGoods[GoodsIndex].LotteryNum;
		if (num == 1)
		{
			component.atlas = Atlas_Hero;
			// For heroes the frame is drawn above the icon, for items below it.
			component2.depth = depth + 1;
			UIEventListener uIEventListener = UIEventListener.Get(transform.gameObject);
			uIEventListener.onClick = delegate
			{
				UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, tempID);
			};
			// A hero result does not schedule the next A step. The chain waits for the model
			// panel's confirm button, which invokes ShowLotteryGoods_A again.
			Invoke("ShowLotteryGoods_B", 0.2f);
			JL_Hero generalDataIn_ID = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(tempID);
			// Heroes marked is_fenjie or flagged as repeats get a notice. It names the item and
			// count from the divide table row for the hero's quality, e.g. "Name X5". Each notice
			// takes the next LotteryWuJiang_Tips child.
			if (generalDataIn_ID != null && (GetLotteryGoods[GoodsIndex].is_fenjie || GetDetectionID(ModelID)))
			{
				Transform child = LotteryWuJiang_Tips.GetChild(Index);
				string text = string.Empty;
				Property property = Config.instance.GetTable(Config.Table.divide)[generalDataIn_ID.Hero_Quality];
				int IDSearch = property.GetProperty(PID.GoodsID, 0);
				int property2 = property.GetProperty(PID.Number, 0);
				text = Config.instance.GetTabelInID(IDSearch).GetProperty(PID.Name, "读取失败") + " X" + property2;
				child.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(1001), generalDataIn_ID.Hero_Name, text);
				child.gameObject.SetActive(true);
				Index++;
			}
		}
		else
		{
			component.atlas = Atlas_Item;
			component2.depth = depth - 1;
			UIEventListener uIEventListener2 = UIEventListener.Get(transform.gameObject);
			uIEventListener2.onClick = delegate
			{
				UIManager.Instance().OpenWindow(WinID.Detail, null, tempID, GoodsNum);
			};
			Invoke("ShowLotteryGoods_A", 0.15f);
		}
		transform.gameObject.SetActive(true);
		component.spriteName = GetLotteryGoods[GoodsIndex].LotteryIcon;
		component2.spriteName = GetLotteryGoods[GoodsIndex].LotteryBottom + GetLotteryGoods[GoodsIndex].LotteryQuality;
		transform.Find("Num").GetComponent<UILabel>().text = GetLotteryGoods[GoodsIndex].LotteryNum + string.Empty;
		// Advanced now, before the invoked steps run. ShowLotteryGoods_B therefore reads the hero
		// from GoodsID, not from GoodsIndex.
		GoodsIndex++;
	}

	/// <summary>
	/// Shows the model panel for the hero stored in GoodsID, unless the result panel was closed
	/// after this step was scheduled. Backgrounds and painting are loaded by quality. Name and
	/// description colours are set for qualities 1 to 4; other qualities keep the current colours.
	/// </summary>
	private void ShowLotteryGoods_B()
	{
		if (!IsClose)
		{
			ShowModelPanel.gameObject.SetActive(true);
			// BgEffict is shown as the inverse of the model panel's state, so it is hidden while
			// the model is up.
			transform.Find("Panel/GetGoodsPanel/BgEffict").gameObject.SetActive(!ShowModelPanel.gameObject.activeSelf);
			JL_Hero generalDataIn_ID = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(GoodsID);
			Hero_IconT = transform.Find("ShowModelPanel/Hero").GetComponent<UITexture>();
			if (generalDataIn_ID != null)
			{
				transform.Find("ShowModelPanel/Texture").GetComponent<UITexture>().mainTexture = Resources.Load("UITexture/DJT_Bg" + generalDataIn_ID.Hero_Quality) as Texture;
				transform.Find("ShowModelPanel/PaintingBG").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/DJT_RolePaint" + generalDataIn_ID.Hero_Quality) as Texture;
				Hero_IconT.mainTexture = Resources.Load("UIIcon/" + generalDataIn_ID.Hero_Icon) as Texture;
				Transform heroInfo = ShowModelPanel.Find("HeroInfo");
				heroInfo.Find("Series").GetComponent<UISprite>().spriteName = "IconBingXi_" + generalDataIn_ID.Hero_Series;
				GameObject gameObject = heroInfo.Find("Name").gameObject;
				gameObject.GetComponent<UILabel>().text = generalDataIn_ID.Hero_Name;
				GameObject gameObject2 = heroInfo.Find("DESC").gameObject;
				gameObject2.GetComponent<UILabel>().text = generalDataIn_ID.Hero_Description;
				switch (generalDataIn_ID.Hero_Quality)
				{
				case 1:
					gameObject.GetComponent<UILabel>().color = new Color(0.44705883f, 1f, 0.14509805f);
					gameObject2.GetComponent<UILabel>().color = new Color(0.6784314f, 0.9529412f, 0.54509807f);
					break;
				case 2:
					gameObject.GetComponent<UILabel>().color = new Color(0.14509805f, 0.64705884f, 1f);
					gameObject2.GetComponent<UILabel>().color = new Color(0.5882353f, 0.83137256f, 1f);
					break;
				case 3:
					gameObject.GetComponent<UILabel>().color = new Color(0.7921569f, 0.39607844f, 1f);
					gameObject2.GetComponent<UILabel>().color = new Color(0.7058824f, 0.54901963f, 0.9607843f);
					break;
				case 4:
					gameObject.GetComponent<UILabel>().color = new Color(1f, 0.6117647f, 0.003921569f);
					gameObject2.GetComponent<UILabel>().color = new Color(1f, 0.7137255f, 0.43137255f);
					break;
				}
				int[] heroOwnSkilllList = generalDataIn_ID.HeroOwnSkilllList;
				// All four skill slots are cleared first so a previous hero's skills do not
				// remain.
				for (int i = 0; i < 4; i++)
				{
					string path = $"BoxSkill/SkillList/Skill_{i + 1}";
					heroInfo.Find(path).gameObject.SetActive(false);
				}
				// Only the first four skill entries are read. Non-zero ids fill consecutive slots,
				// so [101, 0, 205] puts 101 in Skill_1 and 205 in Skill_2 and leaves Skill_3 and
				// Skill_4 hidden.
				int skillCount = Math.Min(4, heroOwnSkilllList.Length);
				int slot = 1;
				for (int j = 0; j < skillCount; j++)
				{
					int skillId = heroOwnSkilllList[j];
					if (skillId != 0)
					{
						string path2 = $"BoxSkill/SkillList/Skill_{slot}";
						GameObject go = heroInfo.Find(path2).gameObject;
						ShowSkill(go, skillId);
						slot++;
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills one skill slot from the skill table and tints its name by the quality of the hero in
	/// GoodsID. Quality 4, 3 and 2 each get a colour, and any other quality falls to the last
	/// branch. Tapping the slot opens the skill tip window with the icon, name and description,
	/// each defaulting to "Null".
	/// </summary>
	public void ShowSkill(GameObject go, int skillID)
	{
		JL_Hero generalDataIn_ID = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(GoodsID);
		Property row = Config.Instance.GetRow(Config.Table.skill, skillID, 1);
		// A skill id with no table row leaves the slot hidden, as ShowLotteryGoods_B cleared it.
		if (row != null)
		{
			string property = row.GetProperty(PID.Name, string.Empty);
			string property2 = row.GetProperty(PID.Icon, string.Empty);
			go.SetActive(true);
			go.transform.GetComponent<UISprite>().spriteName = property2;
			go.transform.Find("SkillName").GetComponent<UILabel>().text = property;
			if (generalDataIn_ID.Hero_Quality == 4)
			{
				go.transform.Find("SkillName").GetComponent<UILabel>().color = new Color(1f, 0.7137255f, 0.43137255f);
			}
			else if (generalDataIn_ID.Hero_Quality == 3)
			{
				go.transform.Find("SkillName").GetComponent<UILabel>().color = new Color(0.7058824f, 0.54901963f, 0.9607843f);
			}
			else if (generalDataIn_ID.Hero_Quality == 2)
			{
				go.transform.Find("SkillName").GetComponent<UILabel>().color = new Color(0.5882353f, 0.83137256f, 1f);
			}
			else
			{
				go.transform.Find("SkillName").GetComponent<UILabel>().color = new Color(0.6784314f, 0.9529412f, 0.54509807f);
			}
			string _Name = row.GetProperty(PID.Name, "Null");
			string _Icon = row.GetProperty(PID.Icon, "Null");
			string Tpis = row.GetProperty(PID.Descriptor, "Null");
			UIEventListener uIEventListener = UIEventListener.Get(go);
			uIEventListener.onClick = delegate
			{
				UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, _Icon, _Name, Tpis);
			};
		}
	}

	/// <summary>
	/// Red dot on the lottery tab, driven by the prompt manager's free diamond draw check.
	/// </summary>
	public void LotteryPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckDiamondFreeLotteryPrompt())
		{
			lotteryBtn.Find("Prompt").gameObject.SetActive(true);
		}
		else
		{
			lotteryBtn.Find("Prompt").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Red dot on the general tab, driven by the prompt manager's exchange check.
	/// </summary>
	public void GeneralExchangePrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckDianJiangExChange())
		{
			generalBtn.Find("Prompt").gameObject.SetActive(true);
		}
		else
		{
			generalBtn.Find("Prompt").gameObject.SetActive(false);
		}
	}
}
