/*
 * Drives the game's main hub screen: the role header, currency labels, top and bottom function
 * buttons, red-dot prompts, the main-task strip, the red-packet popups and a combat-power change
 * popup. OnInit looks up child transforms once, wires every click handler to UIManager windows and
 * sends a batch of data requests to the managers. OnOpen refreshes everything from the
 * MonoSingleton managers and subscribes to CSystemEventManager events, and OnClose removes those
 * same subscriptions, so later data changes reach the panel only through those handlers. The
 * bottom button pages are switched through the page and m_Index fields. Update animates the power
 * popup from the power fields that ChangePower, BBB and AAA share.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Setup lives in OnInit, the per-show refresh and event subscription in OnOpen, and unsubscription
/// in OnClose. Each listener added in OnOpen or AddItemTips has a matching removal with the same
/// delegate and generic signature, and any new listener needs one too, or the handler would keep
/// firing on a closed panel.
/// </summary>
public class MainPanel : UIWin
{
	private Transform m_RoleInfo;

	private Transform m_TopBtn;

	private Transform m_BottomBtn;

	private UILabel m_Gold;

	private UILabel m_Diamond;

	private UILabel m_Energy;

	private Transform m_EmailBtn;

	private Transform m_ChatBtn;

	private Transform m_FriendBtn;

	private Transform m_TaskBtn;

	private Transform m_LevelBtn;

	/// <summary>
	/// Rebuilt by MainTaskPanel from the achievement tasks whose IsShowMain is 1, then sorted.
	/// TaskOnInitializeItem reads the task list rows from it by data index.
	/// </summary>
	private List<DayGuide> MainTaskList = new List<DayGuide>();

	/// <summary>
	/// Seconds left in the cooldown that follows a scheduled power popup. Update counts it down
	/// only while IsNext is false, then resets it to 3.
	/// </summary>
	private float TimeIndex = 3f;

	/// <summary>
	/// True when a power change may schedule a new BBB call. ChangePower clears it and Update sets
	/// it back once TimeIndex runs out, so power changes that arrive during that window do not
	/// schedule a second popup.
	/// </summary>
	private bool IsNext = true;

	private Transform m_WorldChatShow;

	private Transform ShrinkBtn;

	private Transform ReleaseBtn;

	private Transform PagBtn;

	private Transform ArenaBtn;

	private Transform StairsBtn;

	private Transform UnionBtn;

	private Transform GeneralBtn;

	private Transform SoldierBtn;

	private Transform EquipBtn;

	private Transform BagBtn;

	/// <summary>
	/// Looked up again on every MainTaskPanel call rather than cached in OnInit.
	/// </summary>
	private ValvaniaWrapContent TaskWrapContent;

	private Transform MainTask;

	private Transform RedPacket;

	private Transform RedPacketPanel;

	private Transform OpenRedPacket;

	/// <summary>
	/// Scroll list inside OpenRedPacket. InitializeItemGrid fills its rows from
	/// RedPacketDataManager.GetPacketList.
	/// </summary>
	private ValvaniaWrapContent WrapPacketGrid;

	/// <summary>
	/// Popup instance created by BBB and destroyed by AAA. Update null-checks it because it does
	/// not exist before BBB runs or after AAA destroys it.
	/// </summary>
	private GameObject PowerObj;

	/// <summary>
	/// Target power: the last entry of PowerList when BBB ran.
	/// </summary>
	private int NowPower;

	/// <summary>
	/// Power value currently shown. It starts at the first PowerList entry and Update steps it
	/// toward NowPower one step per frame.
	/// </summary>
	private int UsePower;

	/// <summary>
	/// Last value written to the popup's Power label. Update compares it with NowPower.
	/// </summary>
	private int ShowText;

	/// <summary>
	/// Both page tweens are reset and replayed on every page flip.
	/// </summary>
	private TweenPosition firstTp;

	private TweenPosition secondTp;

	private UIGrid SecondPage;

	private UIGrid FirstPage;

	/// <summary>
	/// Index of the visible bottom page: 0 is FirstPage and 1 is SecondPage. BtnShow wraps any
	/// value above 1 back to 0.
	/// </summary>
	private int m_Index;

	/// <summary>
	/// Toggled between 0 and 1 by the page button. It selects which set of checks CheckPagePrompt
	/// runs. It starts at 0 like m_Index and both change on each click, so the two stay equal.
	/// </summary>
	private int page;

	/// <summary>
	/// Time id from HolidayTime row 1. ModuleOpen uses it together with ConvertTimes to decide
	/// whether the holiday button stays visible.
	/// </summary>
	private int LoginTimes;

	private int ConvertTimes;

	/// <summary>
	/// Every child is found by a fixed path. Transform.Find returns null for a missing path, so
	/// renaming a child in the prefab turns the matching line, or a later click, into a
	/// NullReferenceException.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		m_WorldChatShow = base.transform.Find("RewardsRecord");
		m_RoleInfo = base.transform.Find("RoleInfo");
		m_Gold = base.transform.Find("Gold/Label").GetComponent<UILabel>();
		m_Diamond = base.transform.Find("Diamond/Label").GetComponent<UILabel>();
		m_Energy = base.transform.Find("Energy/Label").GetComponent<UILabel>();
		m_EmailBtn = base.transform.Find("EmailBtn");
		m_ChatBtn = base.transform.Find("ChatBtn");
		RedPacketPanel = base.transform.Find("RedPacketPanel");
		OpenRedPacket = base.transform.Find("OpenRedPacket");
		RedPacket = base.transform.Find("RedPacketBtn");
		// Registering the row callback before any Init call lets the first Init in OnOpen fill
		// rows through InitializeItemGrid.
		WrapPacketGrid = OpenRedPacket.Find("GetReward/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
		WrapPacketGrid.onInitializeItem = InitializeItemGrid;
		base.transform.Find("AdvertiserBtn/Prompt").GetComponent<UILabel>().text = Config.instance.GetTextById(48828);
		UIEventListener.Get(base.transform.Find("AdvertiserBtn").gameObject).onClick = delegate
		{
			Main.instance.VelvaTorShowAdvertising();
		};
		UIEventListener.Get(m_RoleInfo.Find("Icon").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_PlayerInfo);
		};
		UIEventListener.Get(m_RoleInfo.Find("VIPLabel").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
		};
		// The gold and energy labels open the same shop window with the same argument 1 that the
		// top ShopBtn uses.
		UIEventListener.Get(m_Gold.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_Shop, null, 1);
		};
		UIEventListener.Get(m_Diamond.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
		};
		UIEventListener.Get(m_Energy.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_Shop, null, 1);
		};
		UIEventListener.Get(base.transform.Find("AnoceBtn").gameObject).onClick = delegate
		{
			// The notice window opens only when the server resource info carries a non-empty
			// notice address, which is then passed to the window. Otherwise the click does
			// nothing.
			if (MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddres != string.Empty)
			{
				UIManager.Instance().OpenWindow(WinID.NoticePanel, null, MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddres);
			}
		};
		UIEventListener.Get(m_EmailBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.Email_Button);
		};
		UIEventListener.Get(base.transform.Find("SettingBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_GameSetPanal);
		};
		UIEventListener.Get(m_ChatBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.Talk_Button, null, 4, 1);
		};
		UIEventListener.Get(m_WorldChatShow.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.Talk_Button, null, 4, 1);
		};
		// Only shows the panel. Its contents and its button handlers come from SetPacketPanel,
		// which OnOpen and the SetPacketPanel event run.
		UIEventListener.Get(RedPacket.gameObject).onClick = delegate
		{
			RedPacketPanel.gameObject.SetActive(value: true);
		};
		m_TopBtn = base.transform.Find("TopFunctionModel");
		ShrinkBtn = base.transform.Find("ShrinkBtn");
		ReleaseBtn = base.transform.Find("ReleaseBtn");
		// Shrink and Release toggle the top button bar so that exactly one of the two buttons is
		// visible at a time.
		UIEventListener.Get(ShrinkBtn.gameObject).onClick = delegate
		{
			m_TopBtn.gameObject.SetActive(value: false);
			ShrinkBtn.gameObject.SetActive(value: false);
			ReleaseBtn.gameObject.SetActive(value: true);
		};
		UIEventListener.Get(ReleaseBtn.gameObject).onClick = delegate
		{
			m_TopBtn.gameObject.SetActive(value: true);
			ShrinkBtn.gameObject.SetActive(value: true);
			ReleaseBtn.gameObject.SetActive(value: false);
		};
		UIEventListener.Get(m_TopBtn.Find("RewardQuestionBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.RewardQuestions);
		};
		UIEventListener.Get(m_TopBtn.Find("HolidayBtn").gameObject).onClick = delegate
		{
			// The festival info request goes out before the window opens, so the window may open
			// before the reply arrives.
			MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_FESTIVAL_INFO();
			UIManager.Instance().OpenWindow(WinID.HolidayPanel);
		};
		UIEventListener.Get(m_TopBtn.Find("ActiveBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.GiftPanel);
			MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_PREPARE_ENEMY_INFO();
			MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_DAYS_RECHARGE_INFO();
		};
		UIEventListener.Get(m_TopBtn.Find("SevenBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.SevenDaysPanel);
		};
		UIEventListener.Get(m_TopBtn.Find("ActivityHallBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.ActivityHallPanel);
		};
		UIEventListener.Get(m_TopBtn.Find("OperateActBtn").gameObject).onClick = delegate
		{
			// Refreshes the lucky info, then asks for the challenge count of the first open entry
			// in NewActBtnList only. The break stops after that entry, and the window opens
			// whether or not any entry was open.
			MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_LUCKYPA_INFO_GET();
			for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; i++)
			{
				if (MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].ActiveIsOpen())
				{
					MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT(MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].ID);
					break;
				}
			}
			UIManager.Instance().OpenWindow(WinID.OperateActPanel);
		};
		UIEventListener.Get(m_TopBtn.Find("RankBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.CommonRankPanel, null, UIRankType.AllRank);
		};
		UIEventListener.Get(m_TopBtn.Find("ShopBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_Shop, null, 1);
		};
		UIEventListener.Get(m_TopBtn.Find("SiginBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_UISignIn);
		};
		UIEventListener.Get(m_TopBtn.Find("ChargeBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.FirstChargePanel);
		};
		UIEventListener.Get(m_TopBtn.Find("VipBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
		};
		UIEventListener.Get(m_TopBtn.Find("GmBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.UIGM);
		};
		// Rows 1 and 2 of the HolidayTime table hold the two time ids that ModuleOpen checks
		// through C_GameTimer.TimeControl.
		Property row = Config.instance.GetRow(Config.Table.HolidayTime, 1);
		LoginTimes = row.GetProperty<int>(PID.Time);
		Property row2 = Config.instance.GetRow(Config.Table.HolidayTime, 2);
		ConvertTimes = row2.GetProperty<int>(PID.Time);
		m_BottomBtn = base.transform.Find("BottomFunctionModel");
		firstTp = m_BottomBtn.Find("FirstPage").GetComponent<TweenPosition>();
		secondTp = m_BottomBtn.Find("SecondPage").GetComponent<TweenPosition>();
		SecondPage = m_BottomBtn.Find("SecondPage").GetComponent<UIGrid>();
		FirstPage = m_BottomBtn.Find("FirstPage").GetComponent<UIGrid>();
		PagBtn = m_BottomBtn.Find("PagBtn");
		m_TaskBtn = m_BottomBtn.Find("FirstPage/QuestBtn");
		m_FriendBtn = m_BottomBtn.Find("SecondPage/FriendBtn");
		ArenaBtn = m_BottomBtn.Find("SecondPage/ArenaBtn");
		StairsBtn = m_BottomBtn.Find("SecondPage/StairsBtn");
		UnionBtn = m_BottomBtn.Find("SecondPage/UnionBtn");
		m_LevelBtn = m_BottomBtn.Find("FirstPage/LevelBtn");
		GeneralBtn = m_BottomBtn.Find("FirstPage/GeneralBtn");
		SoldierBtn = m_BottomBtn.Find("FirstPage/SoldierBtn");
		EquipBtn = m_BottomBtn.Find("FirstPage/EquipBtn");
		BagBtn = m_BottomBtn.Find("FirstPage/BagBtn");
		MainTask = base.transform.Find("MainTask");
		MainTask.Find("TitleBg/TitleTips").GetComponent<UILabel>().text = Config.instance.GetTextById(5068);
		// Each click flips page between 0 and 1, restarts both page tweens, recomputes the
		// page-button dot for the new page, then advances m_Index and lets BtnShow show the
		// matching page. From the start state (0, 0), one click gives page 1 and m_Index 1, so
		// SecondPage is shown, and a second click returns both to 0.
		UIEventListener.Get(PagBtn.gameObject).onClick = delegate
		{
			page++;
			if (page > 1)
			{
				page = 0;
			}
			firstTp.ResetToBeginning();
			firstTp.PlayForward();
			secondTp.ResetToBeginning();
			secondTp.PlayForward();
			CheckPagePrompt();
			m_Index++;
			BtnShow();
		};
		UIEventListener.Get(m_TaskBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.QuestPanel);
		};
		UIEventListener.Get(m_FriendBtn.gameObject).onClick = delegate
		{
			// While IsGVG is set, the friend, level, arena, stairs and union buttons show popup
			// 3101 instead of opening their window.
			if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
			{
				UITipManager.Instance().ShowPopupsById(3101);
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.LineFriendsPanel);
			}
		};
		UIEventListener.Get(m_LevelBtn.gameObject).onClick = delegate
		{
			if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
			{
				UITipManager.Instance().ShowPopupsById(3101);
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.JL_LevelChoose);
			}
		};
		UIEventListener.Get(GeneralBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_Formation);
		};
		UIEventListener.Get(SoldierBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.PatrolPanel);
		};
		UIEventListener.Get(EquipBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.EquipPanel);
		};
		UIEventListener.Get(BagBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.BeiBao_Button);
		};
		UIEventListener.Get(ArenaBtn.gameObject).onClick = delegate
		{
			if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
			{
				UITipManager.Instance().ShowPopupsById(3101);
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.ArenaPanel);
			}
		};
		UIEventListener.Get(StairsBtn.gameObject).onClick = delegate
		{
			if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
			{
				UITipManager.Instance().ShowPopupsById(3101);
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.JL_Stairs);
			}
		};
		UIEventListener.Get(UnionBtn.gameObject).onClick = delegate
		{
			if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
			{
				UITipManager.Instance().ShowPopupsById(3101);
			}
			else if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id == 0)
			{
				UIManager.Instance().OpenWindow(WinID.SearchUnionPanel);
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.UnionPanel);
				MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REQLIST();
			}
		};
		// Startup requests to the data managers. Their replies are handled elsewhere and reach
		// this panel only through the events subscribed in OnOpen.
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WISHPOOL_INFO();
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_PREPARE_ENEMY_INFO();
		MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REQLIST();
		MonoSingleton<JL_FriendDatamanage>.instance.AskFriendsApplyList();
		MonoSingleton<MoneyTreeDataManager>.instance.ROOTSYSTEM_CS_ONLINE_REWARD_INFO();
		MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_SHOPINFO_REQUEST();
		MonoSingleton<JL_SignInDataManage>.instance.ROOTSYSTEM_CS_FIRST_RECHARGE_INFO();
		MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_QEQ_FACIONT_SKILL();
		MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
		MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
		MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_FACTIONSHOP();
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO();
		MonoSingleton<JL_FriendDatamanage>.instance.AskBlackFriendsList();
		MonoSingleton<JL_SignInDataManage>.instance.AskAllSignDay();
		MonoSingleton<JL_VIPDataManage>.instance.AskBeginResearchInfo();
		MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_SC_QEQ_FACIONT_WINE(0);
		MonoSingleton<ActivityDataManage>.Instance().ROOTSYSTEM_CS_REQ_SHOOT_COUNT();
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WABAO_GETINFO();
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_GETNUM();
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WISHPOOL_INFO();
		MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_GET_EVERYCHANGEINFO();
		MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_LUCKYPA_INFO_GET();
		MonoSingleton<UserDataManager>.instance.ROOTFB_CS_MAIN_TALK_REQUEST();
		MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSINFO();
		// Requests the operation challenge count for ids 1 through 4, one call each.
		for (int i = 1; i < 5; i++)
		{
			MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT(i);
		}
		// Each shop list is requested only while its cached list is empty, so reopening the panel
		// after the data has loaded sends no repeat request.
		if (MonoSingleton<ShopDataManager>.instance.MaterialShopData.Count <= 0)
		{
			MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_MATERIALSHOP();
		}
		if (MonoSingleton<ShopDataManager>.instance.MysteryShopData.Count <= 0)
		{
			MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_MYSTERYSHOP();
		}
		if (MonoSingleton<ShopDataManager>.instance.StairsShopData.Count <= 0)
		{
			MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_PVPSHOPDATA();
		}
		if (MonoSingleton<ShopDataManager>.instance.ArenaShopData.Count <= 0)
		{
			MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_Arena_PVPSHOPDATA();
		}
		// The faction detail request here depends on a nonzero Faction_id.
		if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
		{
			MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
		}
		// Mail is fetched when either the list or the dictionary is empty, so a mismatch between
		// the two also triggers a reload.
		if (MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit.Count <= 0 || MonoSingleton<JL_EmailDataManage>.instance.MailDataDictionary.Count <= 0)
		{
			MonoSingleton<JL_EmailDataManage>.instance.TallServer_GetMailData(1);
		}
		if (MonoSingleton<MysteryTreeDataManage>.instance.IsShowOpanPanal)
		{
			MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_GET_MYSTREE();
		}
		// The two chat lists are requested separately, with argument 0 for AllCountryChatList and
		// argument 1 for MyCountryChatList, each only when empty.
		if (MonoSingleton<CountryBattleManage>.instance.AllCountryChatList.Count <= 0)
		{
			MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSCHATINFO(0);
		}
		if (MonoSingleton<CountryBattleManage>.instance.MyCountryChatList.Count <= 0)
		{
			MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSCHATINFO(1);
		}
		m_RoleInfo.Find("LevelLabel/LevelTag").GetComponent<UILabel>().text = Config.instance.GetTextById(5127);
	}

	/// <summary>
	/// Refreshes the visible state first, then subscribes to events, then asks ModuleManager and
	/// ChatDataManager to check modules and chat tips. Because the listeners are registered before
	/// those two calls, any ModuleOpen or chat-tip events they raise during this call reach the
	/// panel.
	/// </summary>
	protected override void OnOpen(params object[] args)
	{
		base.OnOpen(args);
		ShowAdvertising();
		MonoSingleton<JL_BuildDataManage>.instance.ReshBuildReward(reshAll: true);
		ActivityStartSpecial();
		CheckPromptUpdate();
		CheckLevelPrompt();
		UpdateRoleInfo();
		AddItemTips();
		MainTaskPanel();
		SetPacketPanel();
		SetOpenPacket();
		CheckActPrompt();
		// NowMap differs from MapId only after a map change since the last close, because OnClose
		// copies MapId into NowMap. In that case the wildmap row's StoryId1 story opens if it is
		// nonzero, and the sound plays either way.
		if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.NowMap != MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId)
		{
			Property row = Config.Instance.GetRow(Config.Table.wildmap, MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);
			int property = row.GetProperty<int>(PID.StoryId1);
			if (property != 0)
			{
				UIManager.Instance().OpenWindow(WinID.StoryPanel, null, property);
			}
			Main.instance.PlaySound(111);
		}
		// The 28 listeners registered here match the 28 removed in OnClose.
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Power, Player_Power);
		CSystemEventManager.AddEventListener(ESystemEventType.EN_LEAGUE_ATTRIBUTE_CHANGE, UpdateRoleInfo);
		CSystemEventManager.AddEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UpdateRoleInfo);
		CSystemEventManager.AddEventListener(ESystemEventType.JL_SevenDayMessage, UpdateSevenDayData);
		CSystemEventManager.AddEventListener<string>(ESystemEventType.JL_UpdateEventTips, UpdateEventTips);
		CSystemEventManager.AddEventListener<ModuleEntity>(ESystemEventType.ModuleOpen, ModuleOpen);
		CSystemEventManager.AddEventListener(ESystemEventType.GenneralShanZhen, CheckPromptBuZhen);
		CSystemEventManager.AddEventListener(ESystemEventType.ShiBingShangZhen, CheckPromptBuZhen);
		CSystemEventManager.AddEventListener(ESystemEventType.AddHero, PromptAddHero);
		CSystemEventManager.AddEventListener(ESystemEventType.RemoveHero, PromptRemoveHero);
		CSystemEventManager.AddEventListener(ESystemEventType.GetOneSolider, CheckPromptBuZhen);
		CSystemEventManager.AddEventListener(ESystemEventType.GetHeroData, PromptGetHeroData);
		CSystemEventManager.AddEventListener(ESystemEventType.WuJiangPatrol, CheckWuJiangPatrol);
		CSystemEventManager.AddEventListener(ESystemEventType.UpdateMainPlanePrompt, CheckPromptUpdate);
		CSystemEventManager.AddEventListener(ESystemEventType.AddNewMail, CheckMailPrompt);
		CSystemEventManager.AddEventListener<bool>(ESystemEventType.MainChatTips, CheckLeagueInfoPrompt);
		CSystemEventManager.AddEventListener<bool>(ESystemEventType.SetManPanalActive, SetModelActive);
		CSystemEventManager.AddEventListener<bool>(ESystemEventType.JL_FirstRecharge, UpdataChargeBtn);
		CSystemEventManager.AddEventListener<bool>(ESystemEventType.UpdataRewardQuestionBtn, UpdataRewardQuestionBtn);
		CSystemEventManager.AddEventListener(ESystemEventType.CheckPromptVIP, CheckPromptVIP);
		CSystemEventManager.AddEventListener(ESystemEventType.MainTask, MainTaskPanel);
		CSystemEventManager.AddEventListener(ESystemEventType.SetPacketPanel, SetPacketPanel);
		CSystemEventManager.AddEventListener(ESystemEventType.SetPlayerData, SetPlayerData);
		CSystemEventManager.AddEventListener(ESystemEventType.SetOpenPacket, SetOpenPacket);
		CSystemEventManager.AddEventListener(ESystemEventType.CheckBtnPrompt, CheckActPrompt);
		CSystemEventManager.AddEventListener(ESystemEventType.EN_POWER_ATTRIBUTE_CHANGE, ChangePower);
		CSystemEventManager.AddEventListener(ESystemEventType.ChargeNewActiveBtn, ChargeNewActiveBtn);
		CSystemEventManager.AddEventListener(ESystemEventType.StoryTalk, StoryTalk);
		MonoSingleton<ModuleManager>.instance.CheckAllModule();
		MonoSingleton<ChatDataManager>.instance.ShowChatTips();
		BtnShow();
		StoryTalk();
		// The world chat strip starts hidden and is shown only when there is at least one world
		// chat entry, whose text UpdateEventTips then fills.
		m_WorldChatShow.gameObject.SetActive(value: false);
		if (MonoSingleton<ChatDataManager>.instance.ChatDataList_World.Count > 0)
		{
			m_WorldChatShow.gameObject.SetActive(value: true);
			UpdateEventTips(MonoSingleton<ChatDataManager>.instance.GetWorldChatData());
		}
		// Sizes the red-packet result list to the current GetPacketList count, so stale rows from
		// an earlier open are not kept.
		WrapPacketGrid.Init(0, MonoSingleton<RedPacketDataManager>.instance.GetPacketList.Count);
		CSystemEventManager.Trigger(ESystemEventType.MainTaskLINE);
	}

	/// <summary>
	/// Copying MapId into NowMap here is what stops the map-change story in OnOpen from repeating
	/// on the next open without a map change.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		DelItemTips();
		MonoSingleton<CPlayerDataManger>.instance.AttributeData.NowMap = MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId;
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Power, Player_Power);
		CSystemEventManager.RemoveEventListener(ESystemEventType.EN_LEAGUE_ATTRIBUTE_CHANGE, UpdateRoleInfo);
		CSystemEventManager.RemoveEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UpdateRoleInfo);
		CSystemEventManager.RemoveEventListener(ESystemEventType.JL_SevenDayMessage, UpdateSevenDayData);
		CSystemEventManager.RemoveEventListener<string>(ESystemEventType.JL_UpdateEventTips, UpdateEventTips);
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.UpdataRewardQuestionBtn, UpdataRewardQuestionBtn);
		CSystemEventManager.RemoveEventListener<ModuleEntity>(ESystemEventType.ModuleOpen, ModuleOpen);
		CSystemEventManager.RemoveEventListener(ESystemEventType.GenneralShanZhen, CheckPromptBuZhen);
		CSystemEventManager.RemoveEventListener(ESystemEventType.ShiBingShangZhen, CheckPromptBuZhen);
		CSystemEventManager.RemoveEventListener(ESystemEventType.AddHero, PromptAddHero);
		CSystemEventManager.RemoveEventListener(ESystemEventType.RemoveHero, PromptRemoveHero);
		CSystemEventManager.RemoveEventListener(ESystemEventType.GetOneSolider, CheckPromptBuZhen);
		CSystemEventManager.RemoveEventListener(ESystemEventType.GetHeroData, PromptGetHeroData);
		CSystemEventManager.RemoveEventListener(ESystemEventType.WuJiangPatrol, CheckWuJiangPatrol);
		CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateMainPlanePrompt, CheckPromptUpdate);
		CSystemEventManager.RemoveEventListener(ESystemEventType.AddNewMail, CheckMailPrompt);
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.MainChatTips, CheckLeagueInfoPrompt);
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.SetManPanalActive, SetModelActive);
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.JL_FirstRecharge, UpdataChargeBtn);
		CSystemEventManager.RemoveEventListener(ESystemEventType.CheckPromptVIP, CheckPromptVIP);
		CSystemEventManager.RemoveEventListener(ESystemEventType.MainTask, MainTaskPanel);
		CSystemEventManager.RemoveEventListener(ESystemEventType.SetPacketPanel, SetPacketPanel);
		CSystemEventManager.RemoveEventListener(ESystemEventType.SetPlayerData, SetPlayerData);
		CSystemEventManager.RemoveEventListener(ESystemEventType.SetOpenPacket, SetOpenPacket);
		CSystemEventManager.RemoveEventListener(ESystemEventType.CheckBtnPrompt, CheckActPrompt);
		CSystemEventManager.RemoveEventListener(ESystemEventType.EN_POWER_ATTRIBUTE_CHANGE, ChangePower);
		CSystemEventManager.RemoveEventListener(ESystemEventType.ChargeNewActiveBtn, ChargeNewActiveBtn);
		CSystemEventManager.RemoveEventListener(ESystemEventType.StoryTalk, StoryTalk);
	}

	public void ShowAdvertising()
	{
		// The advertising button is visible only for the two listed SDK types and only while
		// Main.ShowAdvertising is true.
		base.transform.Find("AdvertiserBtn").gameObject.SetActive((Main.instance.SDK_Type == SDKType.SDK_Android_VelvaTor || Main.instance.SDK_Type == SDKType.SDK_YouKaHWSdk) && Main.ShowAdvertising);
	}

	/// <summary>
	/// With NowStoryId 0, or no MapStoryList row for it, nothing happens. If the row's first NextId
	/// is 0, the story id is cleared and no window opens. Otherwise the story panel opens with the
	/// current id, followed by the rewards panel with argument 1 when IsSiegeRewards is set. Both
	/// OnOpen and the StoryTalk event call this.
	/// </summary>
	private void StoryTalk()
	{
		if (MonoSingleton<UserDataManager>.instance.NowStoryId == 0)
		{
			return;
		}
		Property row = Config.Instance.GetRow(Config.Table.MapStoryList, MonoSingleton<UserDataManager>.instance.NowStoryId);
		if (row != null)
		{
			int[] property = row.GetProperty<int[]>(PID.NextId);
			if (property[0] == 0)
			{
				MonoSingleton<UserDataManager>.instance.NowStoryId = 0;
				return;
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.StoryPanel, null, MonoSingleton<UserDataManager>.instance.NowStoryId);
			}
			if (MonoSingleton<JL_MainSceneDataManage>.instance.IsSiegeRewards)
			{
				UIManager.Instance().OpenWindow(WinID.JL_GetRewardsPanel, null, 1);
			}
		}
	}

	/// <summary>
	/// Debounces power changes. Only the first change inside a cooldown schedules BBB 1.5 seconds
	/// later. Update re-arms IsNext after TimeIndex (3 seconds) runs out, so one popup covers a
	/// burst of changes.
	/// </summary>
	private void ChangePower()
	{
		if (IsNext)
		{
			IsNext = false;
			CancelInvoke("BBB");
			Invoke("BBB", 1.5f);
		}
	}

	/// <summary>
	/// PowerList must hold at least one entry because index 0 is read. The first entry is taken as
	/// the old power and the last as the new one. If they are equal, no popup is created and the
	/// fields stay equal, so Update does nothing.
	/// </summary>
	private void BBB()
	{
		UsePower = MonoSingleton<CPlayerDataManger>.instance.AttributeData.PowerList[0];
		NowPower = MonoSingleton<CPlayerDataManger>.instance.AttributeData.PowerList[MonoSingleton<CPlayerDataManger>.instance.AttributeData.PowerList.Count - 1];
		if (UsePower == NowPower)
		{
			return;
		}
		// The prefab is loaded from Resources on every change and parented under this panel so
		// that it draws with the HUD.
		PowerObj = (UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/Power_Change")) as GameObject);
		PowerObj.transform.parent = base.transform;
		PowerObj.transform.localPosition = Vector3.one;
		// Gains get an explicit plus sign and losses keep the minus from ToString. For example,
		// 5000 to 6234 shows "+1234", and 5000 to 4700 shows "-300".
		PowerObj.transform.Find("Power_Add").GetComponent<UILabel>().text = ((NowPower <= UsePower) ? (NowPower - UsePower).ToString() : ("+" + (NowPower - UsePower)));
	}

	/// <summary>
	/// The first block re-arms the power debounce. The rest counts the popup's Power label from
	/// UsePower toward NowPower, one step per frame.
	/// </summary>
	private void Update()
	{
		if (!IsNext)
		{
			TimeIndex -= Time.deltaTime;
			if (TimeIndex < 0f)
			{
				IsNext = true;
				TimeIndex = 3f;
			}
		}
		// The step size shrinks as the gap closes. Going from 5000 to 6234 takes +1000 to 6000,
		// +100 twice to 6200, +10 three times to 6230, then +1 four times to 6234: ten frames in
		// all. Losses step down the same way.
		if (NowPower != UsePower)
		{
			// If the label already shows the target while the two fields still differ, the popup
			// is hidden instead of being stepped further.
			if (ShowText == NowPower)
			{
				if (PowerObj != null)
				{
					PowerObj.gameObject.SetActive(value: false);
				}
			}
			else
			{
				int num = NowPower - UsePower;
				if (NowPower > UsePower)
				{
					if (num >= 1000)
					{
						UsePower += 1000;
					}
					else if (num < 1000 && num > 100)
					{
						UsePower += 100;
					}
					else if (num < 100 && num >= 10)
					{
						UsePower += 10;
					}
					else
					{
						UsePower++;
					}
				}
				else if (num <= -1000)
				{
					UsePower -= 1000;
				}
				else if (num > -1000 && num < -100)
				{
					UsePower -= 100;
				}
				else if (num > -100 && num <= -10)
				{
					UsePower -= 10;
				}
				else
				{
					UsePower--;
				}
				ShowText = UsePower;
				if (PowerObj != null)
				{
					Invoke("AAA", 3f);
					PowerObj.transform.Find("Power").GetComponent<UILabel>().text = ShowText.ToString();
				}
			}
		}
		else if (NowPower == UsePower && PowerObj != null)
		{
			PowerObj.transform.Find("Power").GetComponent<UILabel>().text = NowPower.ToString();
			Invoke("AAA", 1f);
		}
	}

	/// <summary>
	/// Collapses PowerList to just the final power, so the next BBB compares the next change
	/// against this value, then destroys the popup.
	/// </summary>
	private void AAA()
	{
		MonoSingleton<CPlayerDataManger>.instance.AttributeData.PowerList.Clear();
		MonoSingleton<CPlayerDataManger>.instance.AttributeData.PowerList.Add(NowPower);
		UnityEngine.Object.Destroy(PowerObj);
	}

	/// <summary>
	/// Checks ActType values 1 through 6 in order, and each must be a key of ActivityDataDic
	/// because the indexer is used. The first type with a pending prompt shows the dot and returns;
	/// if none has one, the last pass leaves the dot hidden.
	/// </summary>
	private void CheckActPrompt()
	{
		for (int i = 1; i < 7; i++)
		{
			List<NewActivity> list = MonoSingleton<OpearteActManager>.instance.ActivityDataDic[(ActType)i];
			if (MonoSingleton<PromptManager>.instance.CheckNewActPrompt(list, (ActType)i))
			{
				base.transform.Find("TopFunctionModel/OperateActBtn/Prompt").gameObject.SetActive(value: true);
				return;
			}
			else
			{
				base.transform.Find("TopFunctionModel/OperateActBtn/Prompt").gameObject.SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// When IsOpenPacket is set, this swaps the offer panel for the result panel and resizes the
	/// result list to the new GetPacketList count.
	/// </summary>
	private void SetPlayerData()
	{
		if (MonoSingleton<RedPacketDataManager>.instance.IsOpenPacket)
		{
			OpenRedPacket.gameObject.SetActive(value: true);
			RedPacketPanel.gameObject.SetActive(value: false);
			WrapPacketGrid.Init(0, MonoSingleton<RedPacketDataManager>.instance.GetPacketList.Count);
		}
	}

	/// <summary>
	/// The bounds check skips rows whose data index falls outside GetPacketList, such as negative
	/// indexes or indexes past the end after the list shrinks.
	/// </summary>
	private void InitializeItemGrid(GameObject Obj, int Index, int DataIndex)
	{
		if (DataIndex >= 0 && DataIndex < MonoSingleton<RedPacketDataManager>.instance.GetPacketList.Count)
		{
			SetDataValue_Grid(Obj.transform, MonoSingleton<RedPacketDataManager>.instance.GetPacketList[DataIndex]);
		}
	}

	private void SetDataValue_Grid(Transform T, GetPacketData data)
	{
		T.Find("Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(data.IconString);
		T.Find("Name").GetComponent<UILabel>().text = data.Name;
		T.Find("Reward").GetComponent<UILabel>().text = data.DiamondNum.ToString();
	}

	/// <summary>
	/// The button shows the number of waiting packets and hides itself at zero. The panel text is
	/// filled only when a packet exists, always from RedPacketList[0].
	/// </summary>
	private void SetPacketPanel()
	{
		RedPacket.gameObject.SetActive(MonoSingleton<RedPacketDataManager>.instance.RedPacketList.Count != 0);
		RedPacket.Find("Num").GetComponent<UILabel>().text = MonoSingleton<RedPacketDataManager>.instance.RedPacketList.Count.ToString();
		// UIEventListener.onClick is assigned, not added to, so running this on every
		// SetPacketPanel event replaces the handlers instead of stacking them.
		UIEventListener.Get(RedPacketPanel.Find("CloseBtn").gameObject).onClick = delegate
		{
			RedPacketPanel.gameObject.SetActive(value: false);
		};
		UIEventListener.Get(RedPacketPanel.Find("RechargeBtn").gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
			RedPacketPanel.gameObject.SetActive(value: false);
		};
		UIEventListener.Get(RedPacketPanel.Find("OpenBtn").gameObject).onClick = delegate
		{
			// The packet id is read from RedPacketList[0] when the button is clicked, not when the
			// handler was set.
			MonoSingleton<RedPacketDataManager>.instance.ROOTSYSTEM_CS_RED_PACKET_GET(MonoSingleton<RedPacketDataManager>.instance.RedPacketList[0].OnlyRedID);
		};
		if (MonoSingleton<RedPacketDataManager>.instance.RedPacketList.Count != 0)
		{
			RedPacketPanel.Find("Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(MonoSingleton<RedPacketDataManager>.instance.RedPacketList[0].IconId);
			RedPacketPanel.Find("Name").GetComponent<UILabel>().text = MonoSingleton<RedPacketDataManager>.instance.RedPacketList[0].Name;
			RedPacketPanel.Find("Name/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5206);
			RedPacketPanel.Find("Tips_0").GetComponent<UILabel>().text = Config.instance.GetTextById(5207);
			RedPacketPanel.Find("Tips_1").GetComponent<UILabel>().text = Config.instance.GetTextById(5204);
			RedPacketPanel.Find("Tips_2").GetComponent<UILabel>().text = Config.instance.GetTextById(5203);
			RedPacketPanel.Find("Tips_3").GetComponent<UILabel>().text = Config.instance.GetTextById(5202);
			RedPacketPanel.Find("RechargeBtn").GetComponent<UILabel>().text = Config.instance.GetTextById(5205);
		}
	}

	/// <summary>
	/// Fills the result panel from the player's own icon and name and the RedPacketDataManager
	/// counters. The close handler is reassigned on each call.
	/// </summary>
	private void SetOpenPacket()
	{
		UIEventListener.Get(OpenRedPacket.Find("CloseBtn").gameObject).onClick = delegate
		{
			OpenRedPacket.gameObject.SetActive(value: false);
		};
		OpenRedPacket.Find("Icon").GetComponent<UISprite>().spriteName = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.IconString;
		OpenRedPacket.Find("Name").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name;
		OpenRedPacket.Find("Reward").GetComponent<UILabel>().text = MonoSingleton<RedPacketDataManager>.instance.RewardNum.ToString();
		// Tips_0 receives OverPacketNum and PacketNum, and Tips_1 receives the remainder. With
		// PacketNum 10 and OverPacketNum 3, Tips_0 is formatted with (3, 10) and Tips_1 with (7,
		// 10).
		OpenRedPacket.Find("Tips_0").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5208), MonoSingleton<RedPacketDataManager>.instance.OverPacketNum, MonoSingleton<RedPacketDataManager>.instance.PacketNum);
		OpenRedPacket.Find("Tips_1").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5209), MonoSingleton<RedPacketDataManager>.instance.PacketNum - MonoSingleton<RedPacketDataManager>.instance.OverPacketNum, MonoSingleton<RedPacketDataManager>.instance.PacketNum);
		OpenRedPacket.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5201);
		OpenRedPacket.Find("Reward").gameObject.SetActive(value: true);
		// The label starts with text 5201 and the reward is visible. IsGetPacket switches to 5199,
		// and IsUpperLimit, checked last, switches to 5200; both hide the reward, and the later
		// check wins when both flags are set.
		if (MonoSingleton<RedPacketDataManager>.instance.IsGetPacket)
		{
			OpenRedPacket.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5199);
			OpenRedPacket.Find("Reward").gameObject.SetActive(value: false);
		}
		if (MonoSingleton<RedPacketDataManager>.instance.IsUpperLimit)
		{
			OpenRedPacket.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5200);
			OpenRedPacket.Find("Reward").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Exactly one page is active, matching m_Index after wrapping. Re-enabling the two UIGrids
	/// makes NGUI lay their children out again.
	/// </summary>
	private void BtnShow()
	{
		if (m_Index > 1)
		{
			m_Index = 0;
		}
		m_BottomBtn.Find("FirstPage").gameObject.SetActive(m_Index == 0);
		m_BottomBtn.Find("SecondPage").gameObject.SetActive(m_Index == 1);
		FirstPage.enabled = true;
		SecondPage.enabled = true;
	}

	/// <summary>
	/// Redraws the whole role header and the currency labels from AttributeData, then re-evaluates
	/// the VIP dot, since a change in diamonds or VIP level can change it.
	/// </summary>
	private void UpdateRoleInfo()
	{
		// The page-flip button appears only from level 5 up.
		PagBtn.gameObject.SetActive(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level > 4);
		m_RoleInfo.Find("NameLabel").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name;
		m_RoleInfo.Find("LevelLabel").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level.ToString();
		m_RoleInfo.Find("Power").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Power.ToString();
		m_RoleInfo.Find("Icon").GetComponent<UISprite>().spriteName = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.IconString;
		m_RoleInfo.Find("VIPLabel").GetComponent<UILabel>().text = "V" + MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipLevel;
		// The fill is current experience over the LevelUpPrestige of the current level in the
		// LeaguePrestige table. For example, 450 of 1000 gives 0.45.
		m_RoleInfo.Find("ExpSlider").GetComponent<UISlider>().value = (float)MonoSingleton<CPlayerDataManger>.Instance().AttributeData.PlayerExp / (float)Config.Instance.GetColumn<int>(Config.Table.LeaguePrestige, MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level, PID.LevelUpPrestige);
		m_Gold.text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Gold.ToString();
		m_Diamond.text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Diamond.ToString();
		// The NGUI colour tag is white while energy is below the VIP energy cap and red at or
		// above it. For example, 80/100 is white and 120/100 is red.
		m_Energy.text = ((MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Energy < MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy) ? "[FFFFFFFF]" : "[FF0000FF]") + $"{MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Energy}/{MonoSingleton<CPlayerDataManger>.Instance().AttributeData.VipPower.Energy}";
		CheckPromptVIP();
	}

	/// <summary>
	/// Only the first VIP_PanalData entry with Vip_IsBuy below 1 is considered, because the loop
	/// breaks there. The dot shows when the player's VIP level reaches that entry's VIP_LV and the
	/// player's diamonds cover the VIP_gifts price, which defaults to 99999. For example, an entry
	/// with VIP_LV 3 and price 500, with the player at VIP 4 holding 800 diamonds, shows the dot.
	/// If every entry is bought, the dot is hidden.
	/// </summary>
	private void CheckPromptVIP()
	{
		bool flag = false;
		for (int i = 0; i < MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count; i++)
		{
			VIPData vIPData = MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData[i];
			if (vIPData.Vip_IsBuy < 1)
			{
				if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel >= vIPData.VIP_LV)
				{
					Property row = Config.instance.GetTable(Config.Table.VIP_gifts)[MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData[i].VIP_LV];
					if (row != null && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond >= row.GetProperty<int>(PID.Price, 99999))
					{
						flag = true;
					}
				}
				break;
			}
		}
		base.transform.Find("RoleInfo/Prompt").gameObject.SetActive(flag);
	}

	/// <summary>
	/// Toggles the whole panel object, so Update and pending Invoke calls on it stop while it is
	/// inactive.
	/// </summary>
	private void SetModelActive(bool IsShow)
	{
		base.gameObject.SetActive(IsShow);
	}

	/// <summary>
	/// Re-enabling the top UIGrid and the page grids makes NGUI close or open the gap left by the
	/// toggled button.
	/// </summary>
	private void UpdataRewardQuestionBtn(bool IsShow)
	{
		m_TopBtn.Find("RewardQuestionBtn").gameObject.SetActive(IsShow);
		m_TopBtn.GetComponent<UIGrid>().enabled = true;
		FirstPage.enabled = true;
		SecondPage.enabled = true;
	}

	/// <summary>
	/// Maps the module type to its button and applies module.IsOpen to it. WorldBoss, GeneralGrow
	/// and Operate change no button. After the switch, a fixed set of rules is applied every time
	/// regardless of the module, so those buttons end in the same state whichever event arrived.
	/// </summary>
	private void ModuleOpen(ModuleEntity module)
	{
		GameObject gameObject = null;
		switch (module.Type)
		{
		case ModuleType.General:
			gameObject = m_BottomBtn.Find("FirstPage/GeneralBtn").gameObject;
			break;
		case ModuleType.Soldier:
			gameObject = m_BottomBtn.Find("FirstPage/SoldierBtn").gameObject;
			break;
		case ModuleType.Equip:
			gameObject = m_BottomBtn.Find("FirstPage/EquipBtn").gameObject;
			break;
		case ModuleType.Bag:
			gameObject = m_BottomBtn.Find("FirstPage/BagBtn").gameObject;
			break;
		case ModuleType.Arena:
			gameObject = m_BottomBtn.Find("SecondPage/ArenaBtn").gameObject;
			break;
		case ModuleType.Stairs:
			gameObject = m_BottomBtn.Find("SecondPage/StairsBtn").gameObject;
			break;
		case ModuleType.League:
			gameObject = m_BottomBtn.Find("SecondPage/UnionBtn").gameObject;
			break;
		case ModuleType.Vip:
			gameObject = m_TopBtn.Find("VipBtn").gameObject;
			break;
		case ModuleType.Sign:
			gameObject = m_TopBtn.Find("SiginBtn").gameObject;
			break;
		case ModuleType.Shop:
			gameObject = m_TopBtn.Find("ShopBtn").gameObject;
			break;
		case ModuleType.Rank:
			gameObject = m_TopBtn.Find("RankBtn").gameObject;
			break;
		case ModuleType.Active:
			gameObject = m_TopBtn.Find("ActivityHallBtn").gameObject;
			break;
		case ModuleType.Level:
			gameObject = m_LevelBtn.gameObject;
			break;
		case ModuleType.SevenDays:
			gameObject = m_TopBtn.Find("SevenBtn").gameObject;
			break;
		case ModuleType.WorldBoss:
			break;
		case ModuleType.Fuli:
			gameObject = m_TopBtn.Find("ActiveBtn").gameObject;
			break;
		case ModuleType.SEVEN:
			gameObject = m_TopBtn.Find("SevenBtn").gameObject;
			break;
		case ModuleType.Charge:
			gameObject = m_TopBtn.Find("ChargeBtn").gameObject;
			break;
		case ModuleType.Holiday:
			gameObject = m_TopBtn.Find("HolidayBtn").gameObject;
			break;
		case ModuleType.Friend:
			gameObject = m_FriendBtn.gameObject;
			break;
		case ModuleType.RoutineWork:
			gameObject = m_TaskBtn.gameObject;
			break;
		case ModuleType.GeneralGrow:
			break;
		case ModuleType.Operate:
			break;
		default:
			gameObject = null;
			break;
		}
		if (gameObject != null)
		{
			gameObject.SetActive(module.IsOpen);
		}
		// These rules override whatever the switch set. Charge hides once isGetAward is set, Seven
		// shows only while NowOpenServerDay is at most 7, and RewardQuestion follows m_IsShowBtn.
		m_TopBtn.Find("ChargeBtn").gameObject.SetActive(!MonoSingleton<JL_SignInDataManage>.instance.isGetAward);
		m_TopBtn.Find("SevenBtn").gameObject.SetActive(MonoSingleton<DayGuideDataManager>.instance.NowOpenServerDay <= 7);
		m_TopBtn.Find("RewardQuestionBtn").gameObject.SetActive(MonoSingleton<RewardQuestionManage>.instance.RewardPassData.m_IsShowBtn);
		m_TopBtn.Find("HolidayBtn").gameObject.SetActive(value: true);
		// Element 0 of TimeControl's result is read as a bool. The holiday button is hidden only
		// when neither HolidayTime window is open and stays visible if either one is.
		if (!(bool)MonoSingleton<C_GameTimer>.instance.TimeControl(LoginTimes, GameTimeType.GameTime_Normal, IsAddPeriod: false)[0] && !(bool)MonoSingleton<C_GameTimer>.instance.TimeControl(ConvertTimes, GameTimeType.GameTime_Normal, IsAddPeriod: false)[0])
		{
			m_TopBtn.Find("HolidayBtn").gameObject.SetActive(value: false);
		}
		m_TopBtn.GetComponent<UIGrid>().enabled = true;
		ChargeNewActiveBtn();
		// Runs last, so the equip button ends up hidden even when the Equip case above has just
		// shown it.
		m_BottomBtn.Find("FirstPage/EquipBtn").gameObject.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// The operate button shows when the player's level meets the LevelLimit of moduleList[30] and
	/// at least one NewActBtnList entry is open. The loop hides the button for each closed entry
	/// until an open one shows it and breaks, so the result is visible exactly when any entry is
	/// open.
	/// </summary>
	private void ChargeNewActiveBtn()
	{
		if (MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count > 0 && MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level >= MonoSingleton<ModuleManager>.Instance().moduleList[30].LevelLimit)
		{
			for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; i++)
			{
				if (MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].ActiveIsOpen())
				{
					m_TopBtn.Find("OperateActBtn").gameObject.SetActive(value: true);
					m_TopBtn.GetComponent<UIGrid>().enabled = true;
					break;
				}
				m_TopBtn.Find("OperateActBtn").gameObject.SetActive(value: false);
			}
		}
		else
		{
			m_TopBtn.Find("OperateActBtn").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Only ever hides the charge button once isGetAward is set; nothing here shows it again. The
	/// grid is relaid either way.
	/// </summary>
	private void UpdataChargeBtn(bool IsFrist)
	{
		if (MonoSingleton<JL_SignInDataManage>.instance.isGetAward)
		{
			m_TopBtn.Find("ChargeBtn").gameObject.SetActive(value: false);
		}
		m_TopBtn.GetComponent<UIGrid>().enabled = true;
	}

	/// <summary>
	/// After the text is set and the scroll view reset, text that prints 152 units tall or less
	/// keeps the slider at 0. Taller text moves the slider to 1.
	/// </summary>
	private void UpdateEventTips(string Str)
	{
		UILabel component = m_WorldChatShow.Find("ScrollView/Label").GetComponent<UILabel>();
		component.text = Str;
		m_WorldChatShow.Find("ScrollView").GetComponent<UIScrollView>().ResetPosition();
		m_WorldChatShow.gameObject.SetActive(value: true);
		UISlider component2 = m_WorldChatShow.Find("ScrollView").GetComponent<UISlider>();
		if (component.printedSize.y <= 152f)
		{
			component2.value = 0f;
		}
		else
		{
			component2.value = 1f;
		}
	}

	/// <summary>
	/// Passes a new ModuleEntity whose only set field is Type. The SevenBtn takes whatever IsOpen
	/// the new entity holds, but ModuleOpen's trailing rule then sets it by the open-server-day
	/// limit, so that rule decides the final state.
	/// </summary>
	private void UpdateSevenDayData()
	{
		ModuleEntity moduleEntity = new ModuleEntity();
		moduleEntity.Type = ModuleType.SevenDays;
		ModuleOpen(moduleEntity);
		m_TopBtn.GetComponent<UIGrid>().enabled = true;
	}

	/// <summary>
	/// Called from OnOpen and paired with DelItemTips in OnClose. Each handler takes two ints,
	/// which it treats as the old value and the new value.
	/// </summary>
	public void AddItemTips()
	{
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_CrossMoney, Player_CrossMoney);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_PlayerExp, Player_PlayerExp);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_GeneralExp, Player_GeneralExp);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_SoldierExp, Player_SoldierExp);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Energy, Player_Energy);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Gold, Player_Gold);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Diamond, Player_Diamond);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_ArenaPrestige, Player_ArenaPrestige);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_GeneralCurrency, Player_GeneralCurrency);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_StarCurrency, Player_StarCurrency);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_StairsCurrency, Player_StairsCurrency);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_FactionActive, Player_FactionActive);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_MineralCurrency, Player_MineralCurrency);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_FoodCurrency, Player_FoodCurrency);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_EquipCurrency, Player_EquipCurrency);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Level, Player_Level);
	}

	public void DelItemTips()
	{
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_CrossMoney, Player_CrossMoney);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_PlayerExp, Player_PlayerExp);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_GeneralExp, Player_GeneralExp);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_SoldierExp, Player_SoldierExp);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Energy, Player_Energy);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Gold, Player_Gold);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Diamond, Player_Diamond);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_ArenaPrestige, Player_ArenaPrestige);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_GeneralCurrency, Player_GeneralCurrency);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_StarCurrency, Player_StarCurrency);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_StairsCurrency, Player_StairsCurrency);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_MineralCurrency, Player_MineralCurrency);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_FactionActive, Player_FactionActive);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_FoodCurrency, Player_FoodCurrency);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_EquipCurrency, Player_EquipCurrency);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Level, Player_Level);
	}

	/// <summary>
	/// Shows an item tip only for a positive change, arg2 minus arg1. Going from 1000 to 1250 shows
	/// 250, and a loss or no change shows nothing. The currency handlers below follow the same
	/// pattern with their own item id.
	/// </summary>
	private void Player_CrossMoney(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700017);
		}
	}

	/// <summary>
	/// Writes the new power straight into the header; the animated popup is handled separately by
	/// ChangePower.
	/// </summary>
	private void Player_Power(int arg1, int arg2)
	{
		m_RoleInfo.Find("Power").GetComponent<UILabel>().text = arg2.ToString();
	}

	/// <summary>
	/// Opens the upgrade window with both level values, then reruns every prompt check, since
	/// several of them depend on the level.
	/// </summary>
	private void Player_Level(int arg1, int arg2)
	{
		UIManager.Instance().OpenWindow(WinID.RoleUpgrade, null, arg1, arg2);
		CheckPromptUpdate();
	}

	private void Player_PlayerExp(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700001);
		}
	}

	private void Player_GeneralExp(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700002);
		}
	}

	private void Player_SoldierExp(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700003);
		}
	}

	/// <summary>
	/// Also rechecks the level button's dot before the gain tip, whenever energy changes.
	/// </summary>
	private void Player_Energy(int arg1, int arg2)
	{
		m_Energy.text = arg2.ToString();
		CheckLevelPrompt();
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700004);
		}
	}

	/// <summary>
	/// Gold and diamond updates write the new value into the HUD label before any gain tip.
	/// </summary>
	private void Player_Gold(int arg1, int arg2)
	{
		m_Gold.text = arg2.ToString();
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700005);
		}
	}

	private void Player_Diamond(int arg1, int arg2)
	{
		m_Diamond.text = arg2.ToString();
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700006);
		}
	}

	private void Player_ArenaPrestige(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700007);
		}
	}

	private void Player_GeneralCurrency(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700008);
		}
	}

	private void Player_StarCurrency(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700009);
		}
	}

	private void Player_StairsCurrency(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700010);
		}
	}

	private void Player_FactionActive(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700014);
		}
	}

	private void Player_MineralCurrency(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700011);
		}
	}

	private void Player_FoodCurrency(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700012);
		}
	}

	private void Player_EquipCurrency(int arg1, int arg2)
	{
		int num = arg2 - arg1;
		if (num > 0)
		{
			UITipManager.Instance().ShowItemTips(num, 700013);
		}
	}

	/// <summary>
	/// Hero data arriving, a hero added and a hero removed all rerun the same two checks: the
	/// formation dot and the patrol dot.
	/// </summary>
	private void PromptGetHeroData()
	{
		CheckPromptBuZhen();
		CheckWuJiangPatrol();
	}

	private void PromptAddHero()
	{
		CheckPromptBuZhen();
		CheckWuJiangPatrol();
	}

	private void PromptRemoveHero()
	{
		CheckPromptBuZhen();
		CheckWuJiangPatrol();
	}

	/// <summary>
	/// Recomputes every function-button dot plus the page and release dots. It runs from OnOpen,
	/// from level-up and from the UpdateMainPlanePrompt event. CheckPagePrompt and
	/// CheckReleasePrompt repeat several PromptManager checks made earlier in this list.
	/// </summary>
	private void CheckPromptUpdate()
	{
		CheckPromptBuZhen();
		CheckWuJiangPatrol();
		CheckEquipPrompt();
		CheckArenaPrompt();
		CheckStairPrompt();
		CheckSiginPrompt();
		CheckMailPrompt();
		CheckFriendPrompt();
		CheckTaskPrompt();
		CheckUnionPrompt();
		CheckFuLiPrompt();
		CheckSevendayPrompt();
		CheckPagePrompt();
		CheckReleasePrompt();
	}

	/// <summary>
	/// The formation dot shows when either heroes or soldiers can be placed. The hero check runs
	/// first, and the soldier check runs only when it is false.
	/// </summary>
	private void CheckPromptBuZhen()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckHeroShangZhen())
		{
			m_BottomBtn.Find("FirstPage/GeneralBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckShiBingShangZhen())
		{
			m_BottomBtn.Find("FirstPage/GeneralBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_BottomBtn.Find("FirstPage/GeneralBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	private void CheckWuJiangPatrol()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckHeroPatrol())
		{
			m_BottomBtn.Find("FirstPage/SoldierBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_BottomBtn.Find("FirstPage/SoldierBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Twelve checks, a level-up check and a crack check for each of slots 0 to 5, are tried in
	/// order. The first true one shows the dot; if all are false, it is hidden.
	/// </summary>
	private void CheckEquipPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckEquipe0LevelUp())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe0Crack())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe1LevelUp())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe1Crack())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe2LevelUp())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe2Crack())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe3LevelUp())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe3Crack())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe4LevelUp())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe4Crack())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe5LevelUp())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckEquipe5Crack())
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_BottomBtn.Find("FirstPage/EquipBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// The arena dot shows when either PromptManager arena check is true.
	/// </summary>
	private void CheckArenaPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckArenaZhanJiShengWang())
		{
			m_BottomBtn.Find("SecondPage/ArenaBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckArenaReward())
		{
			m_BottomBtn.Find("SecondPage/ArenaBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_BottomBtn.Find("SecondPage/ArenaBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	private void CheckStairPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckStairBtnPrompt())
		{
			m_BottomBtn.Find("SecondPage/StairsBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_BottomBtn.Find("SecondPage/StairsBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Also called from Player_Energy, so the level dot tracks energy changes.
	/// </summary>
	private void CheckLevelPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckLevelPrompt())
		{
			m_LevelBtn.Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_LevelBtn.Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	private void CheckSiginPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckUISiginPrompt())
		{
			m_TopBtn.Find("SiginBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_TopBtn.Find("SiginBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Also bound directly to the AddNewMail event.
	/// </summary>
	private void CheckMailPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckEmailPrompt())
		{
			m_EmailBtn.Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_EmailBtn.Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// The chat dot takes its state straight from the MainChatTips event value.
	/// </summary>
	private void CheckLeagueInfoPrompt(bool IsShow)
	{
		m_ChatBtn.Find("Prompt").gameObject.SetActive(IsShow);
	}

	/// <summary>
	/// The friend dot shows for either a JunLing request or a friend request.
	/// </summary>
	public void CheckFriendPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckJunLingRequestPrompt())
		{
			m_FriendBtn.Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckFriendRequestPrompt())
		{
			m_FriendBtn.Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_FriendBtn.Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// The quest dot shows when either the achievement check or the daily-quest check is true.
	/// </summary>
	public void CheckTaskPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckAchivementPrompt())
		{
			m_TaskBtn.Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckDailyQuestPrompt())
		{
			m_TaskBtn.Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_TaskBtn.Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// The union dot shows when CheckDayContribute or CheckApplyUnionPrompt is true.
	/// </summary>
	public void CheckUnionPrompt()
	{
		if (MonoSingleton<PromptManager>.Instance().CheckDayContribute())
		{
			m_BottomBtn.Find("SecondPage/UnionBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckApplyUnionPrompt())
		{
			m_BottomBtn.Find("SecondPage/UnionBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_BottomBtn.Find("SecondPage/UnionBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Only activities whose ActiveIsOpen is true are checked, and the loop stops at the first one
	/// with a prompt. If no activity is open, flag stays false and the dot is hidden.
	/// </summary>
	public void CheckFuLiPrompt()
	{
		bool flag = false;
		for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
		{
			if (MonoSingleton<ActivityDataManage>.instance.ActivityList[i].ActiveIsOpen())
			{
				flag = MonoSingleton<PromptManager>.Instance().CheckFuLiPrompt(MonoSingleton<ActivityDataManage>.instance.ActivityList[i], MonoSingleton<ActivityDataManage>.instance.ActivityList[i].Type);
				if (flag)
				{
					break;
				}
			}
		}
		if (flag)
		{
			m_TopBtn.Find("ActiveBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_TopBtn.Find("ActiveBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// The seven-day dot follows CheckSevenDayPromPt alone.
	/// </summary>
	public void CheckSevendayPrompt()
	{
		bool flag = MonoSingleton<PromptManager>.Instance().CheckSevenDayPromPt();
		if (flag)
		{
			m_TopBtn.Find("SevenBtn").Find("Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			m_TopBtn.Find("SevenBtn").Find("Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Runs only from OnOpen, not from CheckPromptUpdate.
	/// </summary>
	private void ActivityStartSpecial()
	{
		m_TopBtn.Find("ActivityHallBtn/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.IsOpenActive());
	}

	/// <summary>
	/// Aggregates the top-bar prompts onto ReleaseBtn, the button shown while the bar is collapsed.
	/// The hall, sign, seven-day and welfare conditions are tried in order, each counting only
	/// while its module is open.
	/// </summary>
	private void CheckReleasePrompt()
	{
		if (MonoSingleton<PromptManager>.instance.IsOpenActive() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Active))
		{
			base.transform.Find("ReleaseBtn/Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckUISiginPrompt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Sign))
		{
			base.transform.Find("ReleaseBtn/Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckSevenDayPromPt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.SevenDays))
		{
			base.transform.Find("ReleaseBtn/Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			bool flag = false;
			for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
			{
				flag = MonoSingleton<PromptManager>.Instance().CheckFuLiPrompt(MonoSingleton<ActivityDataManage>.instance.ActivityList[i], MonoSingleton<ActivityDataManage>.instance.ActivityList[i].Type);
				if (flag)
				{
					break;
				}
			}
			if (flag && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Fuli))
			{
				base.transform.Find("ReleaseBtn/Prompt").gameObject.SetActive(value: true);
			}
			else
			{
				base.transform.Find("ReleaseBtn/Prompt").gameObject.SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// With page 0, the dot covers the quest, friend, arena, stairs and league conditions, each
	/// gated on its module being open. With page 1, it covers formation, patrol and level without
	/// module gating. Since page holds only 0 or 1, exactly one block runs.
	/// </summary>
	private void CheckPagePrompt()
	{
		if (page == 0)
		{
			if (MonoSingleton<PromptManager>.Instance().CheckAchivementPrompt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.RoutineWork) || MonoSingleton<PromptManager>.Instance().CheckDailyQuestPrompt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.RoutineWork))
			{
				base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
			}
			else if (MonoSingleton<PromptManager>.Instance().CheckJunLingRequestPrompt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Friend) || MonoSingleton<PromptManager>.Instance().CheckFriendRequestPrompt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Friend))
			{
				base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
			}
			else if (MonoSingleton<PromptManager>.Instance().CheckArenaZhanJiShengWang() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Arena) || MonoSingleton<PromptManager>.Instance().CheckArenaReward() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Arena))
			{
				base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
			}
			else if (MonoSingleton<PromptManager>.Instance().CheckStairBtnPrompt() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Stairs))
			{
				base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
			}
			else if (MonoSingleton<PromptManager>.Instance().CheckDayContribute() && MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.League))
			{
				base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
			}
			else
			{
				base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: false);
			}
		}
		if (page != 1)
		{
			return;
		}
		if (MonoSingleton<PromptManager>.Instance().CheckShiBingShangZhen() || MonoSingleton<PromptManager>.Instance().CheckHeroShangZhen())
		{
			base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckHeroPatrol())
		{
			base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
		}
		else if (MonoSingleton<PromptManager>.Instance().CheckLevelPrompt())
		{
			base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: true);
		}
		else
		{
			base.transform.Find("BottomFunctionModel/PagBtn/Prompt").gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// The strip hides itself when no task is marked for the main screen. The list is
	/// re-initialised on every MainTask event, so the rows redraw from the fresh sort.
	/// </summary>
	private void MainTaskPanel()
	{
		MainTaskList.Clear();
		for (int i = 0; i < MonoSingleton<DayGuideDataManager>.instance.AchievementTaskList.Count; i++)
		{
			if (MonoSingleton<DayGuideDataManager>.instance.AchievementTaskList[i].IsShowMain == 1)
			{
				MainTaskList.Add(MonoSingleton<DayGuideDataManager>.instance.AchievementTaskList[i]);
			}
		}
		// Tasks with TaskIsFinish 2 sort first, and ties sort by TaskID, highest first. For
		// example, id 5 not finished, id 9 not finished and id 3 finished end up ordered 3, 9, 5.
		MainTaskList.Sort((DayGuide data_a, DayGuide data_b) => (data_a.TaskIsFinish != 2 || data_b.TaskIsFinish == 2) ? ((data_a.TaskIsFinish == 2 || data_b.TaskIsFinish != 2) ? data_b.TaskID.CompareTo(data_a.TaskID) : 1) : (-1));
		base.transform.Find("MainTask").gameObject.SetActive(MainTaskList.Count > 0);
		TaskWrapContent = base.transform.Find("MainTask/ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
		TaskWrapContent.onInitializeItem = TaskOnInitializeItem;
		TaskWrapContent.Init(0, MainTaskList.Count);
	}

	/// <summary>
	/// Rows whose real index falls outside MainTaskList are left untouched.
	/// </summary>
	private void TaskOnInitializeItem(GameObject go, int wrapIndex, int realIndex)
	{
		if (realIndex >= 0 && realIndex < MainTaskList.Count)
		{
			SetGridValue(go.transform, MainTaskList[realIndex]);
		}
	}

	/// <summary>
	/// Shows description and progress, such as "3/5". For task types 8 and 12 the done sprite
	/// follows progress reaching Completion; for other types it follows TaskIsFinish being 2.
	/// </summary>
	private void SetGridValue(Transform T, DayGuide data)
	{
		T.Find("TaskDESC").GetComponent<UILabel>().text = data.TaskDescription;
		T.Find("Progress").GetComponent<UILabel>().text = data.TaskNowTimes + "/" + data.Completion;
		if (data.TaskType == 8 || data.TaskType == 12)
		{
			T.Find("Sprite").gameObject.SetActive(data.TaskNowTimes >= data.Completion);
		}
		else
		{
			T.Find("Sprite").gameObject.SetActive(data.TaskIsFinish == 2);
		}
		// The handler captures this row's DayGuide. Because UIEventListener.onClick is assigned,
		// reusing a row replaces the previous task's handler.
		UIEventListener.Get(T.gameObject).onClick = delegate
		{
			// A task with a nonzero TimeID whose time window is closed shows popup 3137 and does
			// nothing else.
			if (data.TimeID != 0)
			{
				object[] array = MonoSingleton<ShopUIManage>.instance.TimeControl(data.TimeID);
				if (!(bool)array[0])
				{
					UITipManager.Instance().ShowPopupsById(3137);
					return;
				}
			}
			// Only tasks with TaskIsOpenWind 1 and TaskIsFinish 1 jump to their target window. For
			// types 8 and 12, progress is recomputed first, and the quest panel opens when it
			// already meets Completion.
			if (data.TaskIsOpenWind == 1 && data.TaskIsFinish == 1)
			{
				if (data.TaskType == 8 || data.TaskType == 12)
				{
					// The last two digits of TaskTimes select the level passed to the count query.
					// A TaskTimes of 305 queries level 5.
					int taskTimes = data.TaskTimes % 100;
					if (data.TaskType == 8)
					{
						data.TaskNowTimes = MonoSingleton<EquipDataManager>.instance.GetEquipCrackLevelNum(taskTimes);
						if (data.TaskNowTimes >= data.Completion)
						{
							MonoSingleton<DayGuideDataManager>.instance.OpenView = true;
							UIManager.Instance().OpenWindow(WinID.QuestPanel);
						}
					}
					else
					{
						data.TaskNowTimes = MonoSingleton<HeroDataManager>.instance.GetHeroCrackLevelNum(taskTimes);
						if (data.TaskNowTimes >= data.Completion)
						{
							MonoSingleton<DayGuideDataManager>.instance.OpenView = true;
							UIManager.Instance().OpenWindow(WinID.QuestPanel);
						}
					}
				}
				Debug.LogError((int)data.JumpWindowType_Achievement);
				MonoSingleton<DayGuideDataManager>.instance.ByTaskIdOpenWind_Achievement(data.JumpWindowType_Achievement);
			}
			// A task with TaskIsFinish 2 opens the quest panel with OpenView set.
			if (data.TaskIsFinish == 2)
			{
				MonoSingleton<DayGuideDataManager>.instance.OpenView = true;
				UIManager.Instance().OpenWindow(WinID.QuestPanel);
			}
		};
	}
}
