/*
 * Drives a tabbed activity window. The left list holds the entries of
 * ActivityDataManage.ActivityList that still report open. The right side shows either a shared
 * reward grid (Active_1 to Active_5) or one dedicated subpanel for each later activity type.
 * OnOpen sends info requests and subscribes handlers, so server replies arrive later as events
 * that redraw the matching subpanel from singleton state; OnClose removes the same handlers. A tab
 * click or TabBtnJump sets NowSelectType, SetActiveData toggles the subpanels and calls the
 * matching setter, and ActiveChange refreshes the header image and buy button. IsLotteryDraw is
 * set before a turntable draw request and cleared when LuckyPanAnimation ends; until then it
 * blocks tab switching, closing and further draws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GiftPanel : UIWin
{
    /// <summary>
    /// Tab entry whose header was last applied through ActiveChange. UpdateActiveRewadData
    /// re-applies it after reward data changes. It stays null until UpdateData, a tab click or
    /// TabBtnJump assigns it.
    /// </summary>
    private ActivityTabBtn NowSelectTabBtn;
    /// <summary>
    /// Rows for the shared reward grid. SetActiveData takes this from ActivityDataDic for the
    /// selected Active_1..Active_5 type, and InitializeItemGrid bounds-checks each wrap index
    /// against its count.
    /// </summary>
    private List<Activity> TempDataList = new List<Activity>();
    /// <summary>
    /// Spare reward-slot objects parked outside an AwardList. SetShootValue_Grid and
    /// SetDataValue_Grid share this pool, so a slot parked by one grid can be pulled into the other
    /// before a new clone is made.
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();
    /// <summary>
    /// Spare slots for the recharge subpanel's RewardList, filled and drained only by SetReward.
    /// </summary>
    private List<GameObject> BoxGameObjectList = new List<GameObject>();
    /// <summary>
    /// Spare slots for the daily gifts RewardList, filled and drained only by SetDailyGiftsPanel.
    /// </summary>
    private List<GameObject> BoxDailyObjList = new List<GameObject>();
    private Transform ActiveData;
    /// <summary>
    /// Current activity type; it picks the visible subpanel, the help text, and the progress and
    /// claim logic of each shared grid row.
    /// </summary>
    private ActiveType NowSelectType = ActiveType.Active_1;
    private ValvaniaWrapContent WrapTabBtn;
    private ValvaniaWrapContent WrapActiveGrid;
    private Transform HeroIcon;
    private Transform HeroName;
    private Transform FreshenBtn;
    private UILabel FavorLabel;
    private Transform RecruitBtn;
    private Transform RecruitPrice;
    private Transform AddValue;
    private UILabel Title;
    private UILabel FavorTips;
    private ValvaniaWrapContent WrapContentLog;

    private Transform MyRewardBg;
    /// <summary>
    /// Local-time dates computed in ShowWishWill. The wish pool press, selection and confirm
    /// handlers read them when clicked, so they see the values from the most recent ShowWishWill
    /// call.
    /// </summary>
    private DateTime WishDay;
    private DateTime GetWishDay;
    private DateTime NowDay;

    /// <summary>
    /// Seconds a press on a wish pool item must last, measured against TimeIndex, before release
    /// opens the item detail instead of selecting the wish.
    /// </summary>
    private float onLongPress = 1.0f;
    /// <summary>
    /// Set only by SetPrepareEnemy when the current time falls inside a configured window that has
    /// not been claimed yet; the GetPower button reads it to decide between sending the request and
    /// showing a tip.
    /// </summary>
    private bool IsGetReward;
    /// <summary>
    /// Press start time for the wish pool long-press check, taken from Time.realtimeSinceStartup on
    /// press down; Update also lowers it each frame while it is positive.
    /// </summary>
    private float TimeIndex;

    /// <summary>
    /// One-based tier into RechargeList for the recharge subpanel. SetReward clamps it to the list
    /// size, and the recharge GetBtn sends it as the requested tier.
    /// </summary>
    private int NowType = 1;
    private Transform WishWillRoot;
    private Transform RechargePanel;
    private Transform TurntableLottery;
    private Transform BtnLucky, BtnGetReward, BtnMiddle;

    /// <summary>
    /// Diamond price of one turntable draw. SetTurntableButton and LuckyPanAnimation compute it;
    /// click handlers and the result popup read it.
    /// </summary>
    private int LuckyBuyCost;
    /// <summary>
    /// Diamond price of a five-draw, read from the Price table in SetTurntableButton.
    /// </summary>
    private int LuckyBuyManyCost;

    /// <summary>
    /// Top three rank rows of the WaBao board, found by name in OnInit.
    /// </summary>
    Transform[] WaBaoRank = new Transform[3];
    /// <summary>
    /// One turntable slot per LuckyPanList entry, in the same order, sized in OnInit.
    /// SetTurntablePanel indexes it by list position, so LuckyPanList must not have more entries
    /// than it had when OnInit ran.
    /// </summary>
    private Transform[] LuckyItemsArr;

    /// <summary>
    /// LuckyPanValue at the previous redraw, used to show the gain. Example: last 30 and now 45
    /// show "+15"; if the value fell, say from 95 to 5, the label shows the new value "+5".
    /// </summary>
    int lastLuckyValue = 0;

    private ValvaniaWrapContent LuckyPanWarp;
    /// <summary>
    /// One-shot flag set when the window opens straight onto the turntable; the next
    /// UpdateLuckyPanNum hides the gain label once and clears it.
    /// </summary>
    bool hideLuckyValue = false;

    /// <summary>
    /// Gate for the WaBao ConfirmBtn. It turns false when a use request is sent or an effect
    /// starts, and true again after WaBaoEffects waits or SetWaBaoPanel runs, so repeated taps send
    /// one request.
    /// </summary>
    bool isWa = true;

    private Transform WaBaoPanel;
    private JL_AutoWrap WaBaoGrid;

    /// <summary>
    /// Position in the shovel list from WaBaoShovelDataHandle; Left and Right change it freely and
    /// UpdateWaBaoData wraps it back into range.
    /// </summary>
    int selectShovelIndex = 0;
    /// <summary>
    /// uID of the shovel shown in the slot; 0 means no shovel is available, and ConfirmBtn then
    /// sends nothing.
    /// </summary>
    long selectShoveluID = 0;
    private Transform LevelResourcesPanel;
    private Transform DailyGiftsPanel;
    /// <summary>
    /// Daily gift entry matching today's weekday, found in SetDailyGiftsPanel. While it is null the
    /// GetBtn handler and UpdateDailyGiftsData do nothing.
    /// </summary>
    private DailyGiftsData nowDailyData;
    /// <summary>
    /// Caches subpanel transforms, fills fixed labels with configured text and binds every static
    /// button handler. Handlers read fields such as NowType, LuckyBuyCost or selectShoveluID when
    /// clicked, so they use values set later by the redraw methods.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("MainContainer/BoxRight/GetPower/Open/Take/tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48789);

        WishWillRoot = transform.Find("MainContainer/BoxRight/WishWill");
        WishWillRoot.Find("Tittle_0/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48561);
        RechargePanel = transform.Find("MainContainer/BoxRight/RechargePanel");

        RechargePanel.Find("Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48649);
        RechargePanel.Find("TimeLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(5111);

        MyRewardBg = WishWillRoot.Find("MyRewardBg");
        WishWillRoot.Find("Tittle_1/Tips_0").GetComponent<UILabel>().text = Config.instance.GetTextById(48562);
        WishWillRoot.Find("Tittle_1/Tips_1").GetComponent<UILabel>().text = Config.instance.GetTextById(48563);
        HeroIcon = transform.Find("MainContainer/BoxRight/RecruitPanel/HeroIcon");
        HeroName = transform.Find("MainContainer/BoxRight/RecruitPanel/HeroNameBg/HeroName");

        FreshenBtn = transform.Find("MainContainer/BoxRight/RecruitPanel/HeroNameBg/FreshenBtn");
        FreshenBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48568);

        FavorLabel = transform.Find("MainContainer/BoxRight/RecruitPanel/FavorLabel").GetComponent<UILabel>();
        FavorTips = transform.Find("MainContainer/BoxRight/RecruitPanel/FavorLabel/Tips").GetComponent<UILabel>();
        FavorTips.text = Config.instance.GetTextById(4025);
        AddValue = transform.Find("MainContainer/BoxRight/RecruitPanel/FavorValue");
        RecruitBtn = transform.Find("MainContainer/BoxRight/RecruitPanel/RecruitBtn");
        RecruitBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48566);
        Title = transform.Find("MainContainer/BoxRight/RecruitPanel/Title/Label").GetComponent<UILabel>();
        Title.text = Config.instance.GetTextById(4026);
        RecruitPrice = transform.Find("MainContainer/BoxRight/RecruitPanel/Price");

        transform.Find("MainContainer/BoxRight/GetPower/OpenTime").GetComponent<UILabel>().text = Config.instance.GetTextById(48564);
        transform.Find("MainContainer/BoxRight/GetPower/Description").GetComponent<UILabel>().text = Config.instance.GetTextById(5211);
        RechargePanel.Find("LeaveBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48567);
        transform.Find("MainContainer/BoxRight/GetPower/GetBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        transform.Find("MainContainer/BoxRight/FlashSale/Rule_1").GetComponent<UILabel>().text = Config.instance.GetTextById(5198);
        transform.Find("MainContainer/BoxRight/FlashSale/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5210);
        transform.Find("MainContainer/BoxRight/FlashSale/RecruitBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48566);

        TurntableLottery = transform.Find("MainContainer/BoxRight/TurntableLottery");
        TurntableLottery.Find("WinTips").GetComponent<UILabel>().text = Config.instance.GetTextById(48830);
        TurntableLottery.Find("LabelNum/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48859);
        TurntableLottery.Find("BuyNum/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48860);
        TurntableLottery.Find("LuckLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(48861);
        TurntableLottery.Find("LuckTips").GetComponent<UILabel>().text = Config.instance.GetTextById(48862);
        TurntableLottery.Find("LabelTime").GetComponent<UILabel>().text = Config.instance.GetTextById(48829);
        TurntableLottery.Find("BtnCountReward/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48863);

        LuckyPanWarp = TurntableLottery.Find("CountReward/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        LuckyPanWarp.onInitializeItem = onInitializeLucky;

        BtnLucky = TurntableLottery.Find("BtnLucky");
        BtnGetReward = TurntableLottery.Find("BtnGetReward");
        BtnMiddle = TurntableLottery.Find("BtnMiddle");

        // The slot array is sized from LuckyPanList as it is at init time; slots are looked up as
        // Warp/Item1, Warp/Item2 and so on, one-based, to match list order.
        LuckyItemsArr = new Transform[MonoSingleton<ActivityDataManage>.instance.LuckyPanList.Count];

        for (int i = 0; i < LuckyItemsArr.Length; i++)
        {
            LuckyItemsArr[i] = TurntableLottery.Find(string.Format("Warp/Item{0}", i + 1));
        }

        WaBaoPanel = transform.Find("MainContainer/BoxRight/WaBao");
        WaBaoGrid = WaBaoPanel.Find("main/WarpScrollView/Warp").GetComponent<JL_AutoWrap>();

        WaBaoPanel.Find("main/BoxRank/StaticObject/Title/TitleName1").GetComponent<UILabel>().text = Config.instance.GetTextById(4091);
        WaBaoPanel.Find("main/BoxRank/StaticObject/Title/TitleName2").GetComponent<UILabel>().text = Config.instance.GetTextById(48835);
        WaBaoPanel.Find("main/BoxRank/StaticObject/Title/TitleName3").GetComponent<UILabel>().text = Config.instance.GetTextById(4396);

        WaBaoPanel.Find("main/TimeLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(5111);

        DailyGiftsPanel = transform.Find("MainContainer/BoxRight/DailyGiftsPanel");
        DailyGiftsPanel.Find("GetBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        DailyGiftsPanel.Find("Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48649);
        // Claims the daily gift only when the recharged amount has reached the entry's threshold.
        // Below it, or before nowDailyData is set, the click does nothing and shows no message.
        UIEventListener.Get(DailyGiftsPanel.Find("GetBtn").gameObject).onClick = (delegate (GameObject obj)
        {
            if (nowDailyData != null)
            {
                if (MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.AlreadyRechargeNum >= nowDailyData.RechargeNum)
                {
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD();
                }
            }
        });
        UIEventListener.Get(DailyGiftsPanel.Find("HelpBtn").gameObject).onClick = (delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 48917);
            return;
        });
        // Rank rows are named Union1 to Union3, so index i maps to name i + 1.
        for (int i = 0; i < 3; i++)
        {
            WaBaoRank[i] = WaBaoPanel.Find("main/BoxRank/RankList/Union" + (i + 1));
        }

        LevelResourcesPanel = transform.Find("MainContainer/BoxRight/LevelResources");
        LevelResourcesPanel.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48846);

        // IsGetReward reflects the last SetPrepareEnemy run (on open, on the PrepareEnemy event or
        // on selecting Active10), not the time of the click.
        UIEventListener.Get(transform.Find("MainContainer/BoxRight/GetPower/GetBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           if (IsGetReward)
           {
               MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_PREPARE_ENEMY_GET();
           }
           else
           {
               UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40172));
           }
       });

        // Sets the HeroDataManager flag before opening the hotel window.
        UIEventListener.Get(RechargePanel.Find("LeaveBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           MonoSingleton<HeroDataManager>.instance.IsOpenHotel = true;
           UIManager.Instance().OpenWindow(WinID.HotelPanel);
       });

        // Closing is ignored while a turntable draw is in progress, so LuckyPanAnimation can
        // finish and clear IsLotteryDraw.
        UIEventListener.Get(transform.Find("MainContainer/BtnClose").gameObject).onClick = (delegate (GameObject obj)
     {
         if (!MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw)
         {
             UIManager.Instance().CloseWindow(WinID.GiftPanel);
         }
     });

        // In-window help overlay; the help button lambdas below capture this local, and tapping
        // its Mask hides it again.
        Transform Question = transform.Find("QuestionPanel");
        Question.gameObject.SetActive(false);
        UIEventListener.Get(Question.Find("Mask").gameObject).onClick = (delegate (GameObject obj)
           {
               Question.gameObject.SetActive(false);
           });

        UIEventListener.Get(WishWillRoot.Find("HelpBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 48369);
       });

        UIEventListener.Get(RechargePanel.Find("HelpBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 48370);
       });

        // Requests the recharge tier currently held in NowType, which SetReward or a box click
        // last set.
        UIEventListener.Get(RechargePanel.Find("GetBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           MonoSingleton<ActivityDataManage>.Instance().ROOTSYSTEM_CS_REQ_DAYS(NowType);
       });

        // Five-draw: it needs no draw in progress, at least five LuckyPanBuyNum and enough
        // diamonds for LuckyBuyManyCost. IsLotteryDraw is set before the request so further clicks
        // and tab changes are ignored, and item tips stay suppressed until LuckyPanAnimation
        // re-enables them.
        UIEventListener.Get(BtnGetReward.gameObject).onClick = (delegate (GameObject obj)
       {
           if (!MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw && MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum >= 5 && Utils.CheckCostCondition(CurrencyType.Diamond, LuckyBuyManyCost))
           {
               MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = true;
               UITipManager.Instance().IsStopShowItemTips(true);
               MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(5);
           }
       });

        // Single draw. If LuckyPanNum or LuckyPanScrollNum is positive the draw is sent without a
        // diamond check. Only when both are zero or less must diamonds cover LuckyBuyCost.
        // BtnMiddle below runs the same logic; SetTurntableButton shows only one of the two.
        UIEventListener.Get(BtnLucky.gameObject).onClick = (delegate (GameObject obj)
       {
           if (!MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw)
           {
               if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum <= 0 && MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum <= 0)
               {
                   if (Utils.CheckCostCondition(CurrencyType.Diamond, LuckyBuyCost))
                   {
                       MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = true;
                       UITipManager.Instance().IsStopShowItemTips(true);
                       MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
                   }
               }
               else
               {
                   MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = true;
                   UITipManager.Instance().IsStopShowItemTips(true);
                   MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
               }
           }
       });

        UIEventListener.Get(BtnMiddle.gameObject).onClick = (delegate (GameObject obj)
        {
            if (!MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw)
            {
                if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum <= 0 && MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum <= 0)
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, LuckyBuyCost))
                    {
                        MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = true;
                        UITipManager.Instance().IsStopShowItemTips(true);
                        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
                    }
                }
                else
                {
                    MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = true;
                    UITipManager.Instance().IsStopShowItemTips(true);
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
                }
            }
        });

        // Rebuilds the count-reward list from LuckyRewardList each time it is opened, so the row
        // count matches current data.
        UIEventListener.Get(TurntableLottery.Find("BtnCountReward").gameObject).onClick = (delegate (GameObject obj)
         {
             LuckyPanWarp.Init(0, MonoSingleton<ActivityDataManage>.instance.LuckyRewardList.Count);
             TurntableLottery.Find("CountReward").gameObject.SetActive(true);

         });

        UIEventListener.Get(TurntableLottery.Find("CountReward/BtnClose").gameObject).onClick = (delegate (GameObject obj)
          {
              TurntableLottery.Find("CountReward").gameObject.SetActive(false);
          });

        // Help text depends on the selected type. Any type other than Active_1 to Active_5 keeps
        // the default, which is the same text as Active_1.
        UIEventListener.Get(transform.Find("MainContainer/BtnHelp").gameObject).onClick = (delegate (GameObject obj)
        {
            int TipID = 39252;
            switch (NowSelectType)
            {
                case ActiveType.Active_1:
                    TipID = 39252;
                    break;
                case ActiveType.Active_2:
                    TipID = 39253;
                    break;
                case ActiveType.Active_3:
                    TipID = 39254;
                    break;
                case ActiveType.Active_4:
                    TipID = 39255;
                    break;
                case ActiveType.Active_5:
                    TipID = 39256;
                    break;
            }
            Question.Find("BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(TipID);
            Question.gameObject.SetActive(true);
        });

        WaBaoPanel.Find("main/ConfirmBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48511);
        // Sends a use request for one of the shown shovel only when one exists (uID not 0) and
        // isWa is true. Clearing isWa blocks further sends until WaBaoEffects or SetWaBaoPanel
        // restores it.
        UIEventListener.Get(WaBaoPanel.Find("main/ConfirmBtn").gameObject).onClick = (delegate (GameObject obj)
        {
            if (selectShoveluID != 0 && isWa)
            {
                isWa = false;
                MonoSingleton<BagDataManager>.instance.SendToServerUseGoods(selectShoveluID, 1);
            }
        });

        WaBaoPanel.Find("main/ShopBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(11068);
        UIEventListener.Get(WaBaoPanel.Find("main/ShopBtn").gameObject).onClick = (delegate (GameObject obj)
          {
              MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_8);
          });

        WaBaoPanel.Find("main/RankBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48836);
        UIEventListener.Get(WaBaoPanel.Find("main/RankBtn").gameObject).onClick = (delegate (GameObject obj)
          {
              UIManager.Instance().OpenWindow(WinID.RewardRankPanel, null, 0);
          });
        // Index changes are not range-checked here; SetWaBaoPanel runs UpdateWaBaoData, which
        // wraps them. Example with three shovels: Left from 0 gives -1, which becomes 2; Right
        // from 2 gives 3, which becomes 0.
        UIEventListener.Get(WaBaoPanel.Find("main/Left").gameObject).onClick = (delegate (GameObject obj)
       {
           selectShovelIndex--;
           SetWaBaoPanel();
       });
        UIEventListener.Get(WaBaoPanel.Find("main/Right").gameObject).onClick = (delegate (GameObject obj)
      {
          selectShovelIndex++;
          SetWaBaoPanel();
      });
        UIEventListener.Get(WaBaoPanel.Find("main/HelpBtn").gameObject).onClick = (delegate (GameObject obj)
      {
          Question.Find("BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(48847);
          Question.gameObject.SetActive(true);
      });

        // Both wrap contents call back with a data index; the callbacks bounds-check it against
        // ActivityList and TempDataList respectively.
        WrapTabBtn = transform.Find("MainContainer/BoxLeft/ScrollView/TabList").GetComponent<ValvaniaWrapContent>();
        WrapTabBtn.onInitializeItem = InitializeItemTabBtn;

        WrapActiveGrid = transform.Find("MainContainer/BoxRight/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapActiveGrid.onInitializeItem = InitializeItemGrid;

        ActiveData = transform.Find("MainContainer/BoxRight/Bg");

        transform.Find("MainContainer/BoxRight/VIPCardPanel/Description").GetComponent<UILabel>().text = Config.instance.GetTextById(48650);
    }

    /// <summary>
    /// Re-enables item tips, sends info requests, subscribes event handlers, then draws from cached
    /// singleton state. Replies arrive later through the subscribed events. UpdateData runs before
    /// the tab wrap is built so closed activities are already pruned and the first tab is selected.
    /// </summary>
    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        UITipManager.Instance().IsStopShowItemTips(false);
        // Seven-day info is requested only while the manager's IsAskSevenData flag is false.
        if (!MonoSingleton<ActivityDataManage>.instance.IsAskSevenData)
        {
            MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO();
        }

        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_CRERUIT_INFO();
        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WISHPOOL_INFO();

        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_GETNUM();

        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WABAO_GETINFO();

        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_SHOOT_COUNT();

        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_GET_EVERYCHANGEINFO();

        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateActiveRewadData, UpdateActiveRewadData);

        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateActiveIsOpen, UpdateActiveIsOpen);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_ActivityHero, SetRecruitData);
        CSystemEventManager.AddEventListener(ESystemEventType.BoxData, SetBoxData);
        CSystemEventManager.AddEventListener(ESystemEventType.SetWishWill, ShowWishWill);
        CSystemEventManager.AddEventListener(ESystemEventType.PrepareEnemy, SetPrepareEnemy);
        CSystemEventManager.AddEventListener(ESystemEventType.RefreshReward, SetReward);
        CSystemEventManager.AddEventListener(ESystemEventType.InitSelect, InitSelect);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateLuckyPanData, UpdateLuckyPanData);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateLuckyPanNum, UpdateLuckyPanNum);
        CSystemEventManager.AddEventListener<WaBaoItemData>(ESystemEventType.WaBaoPanelEffects, WaBaoPanelEffects);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateWaBaoData, UpdateWaBaoData);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateWaBaoRankData, UpdateWaBaoRankData);
        CSystemEventManager.AddEventListener(ESystemEventType.ShootRewardResh, ReshShootRewardShow);
        CSystemEventManager.AddEventListener(ESystemEventType.LuckyRewardDataRefresh, LuckyRewardDataRefresh);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateDailyGiftsData, UpdateDailyGiftsData);

        // Marks the current recharge tier as selected before SetBoxData draws the tier boxes.
        InitSelect();

        SetPrepareEnemy();
        UpdateData();
        // Built after UpdateData, so the row count reflects only activities still open.
        WrapTabBtn.Init(0, MonoSingleton<ActivityDataManage>.instance.ActivityList.Count);
        WrapActiveGrid.Init(0, TempDataList.Count);
        SetBoxData();
        SerFlashSales();
        VipCardPanel();

        // The item callback is assigned before Init so the first rows are filled through
        // InitializeWaBao.
        WaBaoGrid.onInitializeItem = InitializeWaBao;
        WaBaoGrid.Init(MonoSingleton<ActivityDataManage>.instance.WaBaoItemList.Count, ScrollType.OperateAct);

        // args[0] is unboxed to int, so it must be a boxed int. 1 opens Active14, 2 opens Active13
        // and hides the next luck-gain number, 3 opens Active7; any other value leaves the tab
        // chosen by UpdateData.
        if (args.Length > 0)
        {
            switch ((int)args[0])
            {
                case 1:
                    TabBtnJump(ActiveType.Active14);
                    break;

                case 2:
                    hideLuckyValue = true;
                    TabBtnJump(ActiveType.Active13);
                    break;

                case 3:
                    TabBtnJump(ActiveType.Active7);
                    break;
            }
        }
    }

    /// <summary>
    /// Unsubscribes each handler added in OnOpen, resets selection and TimeLabel on the shared
    /// ActivityList entries, and asks the main screen to recompute its prompt. IsLotteryDraw is
    /// cleared here so a draw cut short does not leave tabs and closing blocked the next time the
    /// window opens.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        UITipManager.Instance().IsStopShowItemTips(false);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateActiveRewadData, UpdateActiveRewadData);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateActiveIsOpen, UpdateActiveIsOpen);
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_ActivityHero, SetRecruitData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.BoxData, SetBoxData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.SetWishWill, ShowWishWill);
        CSystemEventManager.RemoveEventListener(ESystemEventType.PrepareEnemy, SetPrepareEnemy);
        CSystemEventManager.RemoveEventListener(ESystemEventType.RefreshReward, SetReward);
        CSystemEventManager.RemoveEventListener(ESystemEventType.InitSelect, InitSelect);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateLuckyPanData, UpdateLuckyPanData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateLuckyPanNum, UpdateLuckyPanNum);
        CSystemEventManager.RemoveEventListener<WaBaoItemData>(ESystemEventType.WaBaoPanelEffects, WaBaoPanelEffects);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateWaBaoData, UpdateWaBaoData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateWaBaoRankData, UpdateWaBaoRankData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.ShootRewardResh, ReshShootRewardShow);
        CSystemEventManager.RemoveEventListener(ESystemEventType.LuckyRewardDataRefresh, LuckyRewardDataRefresh);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateDailyGiftsData, UpdateDailyGiftsData);

        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
        {
            MonoSingleton<ActivityDataManage>.instance.ActivityList[i].IsSelect = false;
            // The entries outlive this window, so the label reference stored by ActiveChange is
            // dropped here.
            MonoSingleton<ActivityDataManage>.instance.ActivityList[i].TimeLabel = null;
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);

        MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = false;
    }

    /// <summary>
    /// Rebinds the flash sale button each call. A click opens the shop window and clears the shop's
    /// time-limited prompt flag.
    /// </summary>
    void SerFlashSales()
    {
        UIEventListener.Get(transform.Find("MainContainer/BoxRight/FlashSale/RecruitBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_6);
           MonoSingleton<ShopDataManager>.instance.IsTimeShopPrompt = false;
       });
    }

    /// <summary>
    /// Marks only the tier at position RechargeNum - 1. Example: RechargeNum 3 selects index 2;
    /// RechargeNum 0 selects none.
    /// </summary>
    void InitSelect()
    {
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.RechargeList.Count; i++)
        {
            MonoSingleton<ActivityDataManage>.instance.RechargeList[i].IsSelect = (i == MonoSingleton<ActivityDataManage>.instance.RechargeNum - 1);
        }
    }

    /// <summary>
    /// Looks up the tier wrap again, reinitialises it from RechargeList and redraws the hero favour
    /// block. Box clicks and the BoxData event both call this to redraw all tiers.
    /// </summary>
    void SetBoxData()
    {
        WrapContentLog = RechargePanel.Find("BoxTop/ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
        WrapContentLog.onInitializeItem = InitializeItemLog;
        WrapContentLog.Init(0, MonoSingleton<ActivityDataManage>.instance.RechargeList.Count);
        HeroValue();
    }
    private void InitializeItemLog(GameObject obj, int index, int DataIndex)
    {
        if (DataIndex >= 0 && DataIndex < MonoSingleton<ActivityDataManage>.instance.RechargeList.Count)
        {
            SetBox(obj.transform, MonoSingleton<ActivityDataManage>.instance.RechargeList[DataIndex]);
        }
    }

    /// <summary>
    /// Draws one recharge tier box. The Icon is shown when the reward state for this tier
    /// (IsGetReward at Id - 1) equals 2; the count check first keeps that index in range. Tiers
    /// above RechargeNum are greyed, and the selected tier is then un-greyed and gets the
    /// highlighted border.
    /// </summary>
    void SetBox(Transform T, RechargeData data)
    {
        if (data == null) return;
        T.Find("label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4024), data.Id); ;

        if (MonoSingleton<ActivityDataManage>.Instance().IsGetReward != null && MonoSingleton<ActivityDataManage>.Instance().IsGetReward.Count != 0 && MonoSingleton<ActivityDataManage>.Instance().IsGetReward.Count >= data.Id && MonoSingleton<ActivityDataManage>.Instance().IsGetReward[data.Id - 1] == 2)
        {
            T.Find("Icon").gameObject.SetActive(true);
        }
        T.GetComponent<UISprite>().spriteName = data.IsSelect ? "mainScene_BottomIcon_Border2" : "mainScene_BottomIcon_Border";
        Utils.GreyObject(T, (data.Id > MonoSingleton<ActivityDataManage>.instance.RechargeNum), true, true, false);

        if (data.IsSelect)
        {
            Utils.GreyObject(T, false, true, false, false);
        }

        // Selects this tier, clearing every other selection, then SetReward redraws its rewards
        // and SetBoxData redraws all boxes so the borders update.
        UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject obj)
        {
            for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.RechargeList.Count; i++)
            {
                MonoSingleton<ActivityDataManage>.instance.RechargeList[i].IsSelect = false;
            }
            data.IsSelect = true;
            NowType = data.Id;
            SetReward();
            SetBoxData();
        });
    }

    /// <summary>
    /// Redraws the selected recharge tier. NowType is clamped to the list size first. GetBtn
    /// appears once RechargeNum reaches the tier and is greyed unless the tier's reward state is 1.
    /// For the current tier the charged amount must also cover Charge. Example: NowType 2,
    /// RechargeNum 2, Charge 300, RechargeMoney 250 keeps the button grey even with state 1.
    /// </summary>
    void SetReward()
    {
        if (NowType - 1 >= MonoSingleton<ActivityDataManage>.instance.RechargeList.Count)
        {
            NowType = MonoSingleton<ActivityDataManage>.instance.RechargeList.Count;
        }

        var data = MonoSingleton<ActivityDataManage>.instance.RechargeList[NowType - 1];
        if (data == null) return;
        RechargePanel.Find("Label").gameObject.SetActive(false);
        RechargePanel.Find("GetBtn").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.RechargeNum >= NowType);

        // An empty reward-state list means no state is known yet, so the button stays grey.
        if (MonoSingleton<ActivityDataManage>.instance.IsGetReward.Count == 0)
        {
            Utils.GreyObject(RechargePanel.Find("GetBtn"), true, true, true, false);
        }
        else
        {
            for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.IsGetReward.Count; i++)
            {
                if (i == NowType - 1)
                {
                    Utils.GreyObject(RechargePanel.Find("GetBtn"), MonoSingleton<ActivityDataManage>.instance.IsGetReward[i] != 1, true, true, false);
                }
            }
            if (NowType == MonoSingleton<ActivityDataManage>.instance.RechargeNum)
            {
                if (MonoSingleton<ActivityDataManage>.instance.RechargeList[NowType - 1].Charge <= MonoSingleton<ActivityDataManage>.instance.RechargeMoney)
                {
                    Utils.GreyObject(RechargePanel.Find("GetBtn"), MonoSingleton<ActivityDataManage>.instance.IsGetReward[NowType - 1] != 1, true, true, false);
                }
                else
                {
                    Utils.GreyObject(RechargePanel.Find("GetBtn"), true, true, true, false);
                }
            }
        }

        // Reuses reward slots. If there are more rewards than children, slots are pulled from
        // BoxGameObjectList or cloned from child 0. That needs at least one child, so nothing is
        // added when the grid is empty.
        Transform RewardGridTsf = RechargePanel.Find("RewardList");
        int ChildCount = RewardGridTsf.childCount;

        if (ChildCount > 0)
        {
            if (data.Reward.Count > ChildCount)
            {
                for (int i = 0; i < data.Reward.Count - ChildCount; i++)
                {
                    GameObject tempObj = null;

                    for (int j = 0; j < BoxGameObjectList.Count; j++)
                    {
                        tempObj = BoxGameObjectList[j];
                        // Takes the first pooled object and stops; the inner loop runs at most
                        // once.
                        BoxGameObjectList.Remove(BoxGameObjectList[j]);
                        break;
                    }

                    tempObj = tempObj != null ? tempObj : GameObject.Instantiate(RewardGridTsf.GetChild(0).gameObject) as GameObject;
                    tempObj.gameObject.SetActive(false);
                    tempObj.transform.SetParent(RewardGridTsf, false);
                    tempObj.transform.localScale = Vector3.one;
                }
            }
        }

        // Hides every slot first so slots left over from a tier with more rewards never stay
        // visible.
        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            RewardGridTsf.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            Transform T = RewardGridTsf.GetChild(i);

            if (i < data.Reward.Count)
            {
                T.gameObject.SetActive(true);
                // Each reward row is an [itemID, count] pair.
                int ID = data.Reward[i][0];
                int Num = data.Reward[i][1];
                BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(ID);

                if (itemData != null)
                {
                    T.GetComponent<UISprite>().spriteName = itemData.ItemBottom + itemData.ItemQuality;
                    T.Find("Item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                    T.Find("Num").GetComponent<UILabel>().text = Num.ToString();

                    // Captures this row's ID and count so each slot opens its own item detail.
                    UIEventListener.Get(T.Find("Item").gameObject).onClick = (delegate (GameObject go)
                     {
                         UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                     });
                }
            }
            else
            {
                T.gameObject.SetActive(false);
                // Unused slots go to the pool.
                BoxGameObjectList.Add(T.gameObject);
            }
        }

        // Moves pooled slots out of the grid so Reposition lays out only the slots in use.
        for (int i = 0; i < BoxGameObjectList.Count; i++)
        {
            BoxGameObjectList[i].transform.SetParent(RewardGridTsf.parent, false);
        }

        RewardGridTsf.GetComponent<UIGrid>().Reposition();

        HeroValue();
    }

    /// <summary>
    /// Fills the recharge subpanel's text and the favour block for the hero in HeroFavor[0] of the
    /// selected tier. HeroFavor[1] is the favour shown next to it, and that block is hidden when it
    /// is 0. The slider is current favour over Favor_Max, which defaults to 100. Example: favour 40
    /// with max 100 gives 0.4 and "40/100".
    /// </summary>
    void HeroValue()
    {
        RechargePanel.Find("Tips").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48353), MonoSingleton<ActivityDataManage>.instance.RechargeMoney);
        RechargePanel.Find("Description").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48349), MonoSingleton<ActivityDataManage>.instance.RechargeList[NowType - 1].Charge);
        RechargePanel.Find("GetBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        if (NowType - 1 >= MonoSingleton<ActivityDataManage>.instance.RechargeList.Count)
        {
            NowType = MonoSingleton<ActivityDataManage>.instance.RechargeList.Count;
        }
        JL_Hero HeroData = MonoSingleton<HeroDataManager>.Instance().GetGeneralDataIn_ID(MonoSingleton<ActivityDataManage>.instance.RechargeList[NowType - 1].HeroFavor[0]);
        if (HeroData == null)
        {
            Debug.LogError("武将数据为空");
            return;
        }
        Property tempPro = HeroData.GetGeneralHotelData();
        if (tempPro == null)
        {
            Debug.LogError("驿站数据获取失败");
            return;
        }
        int MaxValue = tempPro.GetProperty<int>(PID.Favor_Max, _defaultValue: 100);

        RechargePanel.Find("Hp/Icon").GetComponent<UISprite>().spriteName = HeroData.Hero_Icon;
        RechargePanel.Find("Hp/Icon/Border").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + HeroData.Hero_Quality;

        RechargePanel.Find("HaoGan/Num").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.RechargeList[NowType - 1].HeroFavor[1].ToString();

        RechargePanel.Find("HaoGan").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.RechargeList[NowType - 1].HeroFavor[1] != 0);

        RechargePanel.Find("Hp").GetComponent<UISlider>().value = (float)HeroData.HeroHotelData_Favor / (float)MaxValue;
        RechargePanel.Find("Hp/EXP").GetComponent<UILabel>().text = (HeroData.HeroHotelData_Favor) + "/" + MaxValue;
        RechargePanel.Find("Hp/Name").GetComponent<UILabel>().text = HeroData.Hero_Name;
        UIEventListener.Get(RechargePanel.Find("Hp/Icon").gameObject).onClick = (delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, HeroData.ID);
        });
    }

    /// <summary>
    /// Redraws the visible rows of both wraps in place without rebuilding them, then re-applies the
    /// header of the current tab.
    /// </summary>
    void UpdateActiveRewadData(object arg1)
    {
        WrapActiveGrid.RefreshChildData();
        WrapTabBtn.RefreshChildData();
        if (NowSelectTabBtn != null)
        {
            ActiveChange(NowSelectTabBtn);
        }
    }

    /// <summary>
    /// An open state changed: prunes closed activities, reselects the first tab, and rebuilds the
    /// tab list at its new size.
    /// </summary>
    void UpdateActiveIsOpen(object arg1)
    {
        UpdateData();
        WrapTabBtn.Init(0, MonoSingleton<ActivityDataManage>.instance.ActivityList.Count);
    }

    /// <summary>
    /// Removes entries that no longer report open from the shared ActivityList, in place. The index
    /// advances only when an entry stays, so the entry that shifts into position i is also checked.
    /// Example: [open, closed, closed, open] becomes [open, open]. It then selects the first entry
    /// and redraws through SetActiveData. If the list ends empty, NowSelectType keeps its previous
    /// value.
    /// </summary>
    void UpdateData()
    {
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count;)
        {
            if (!(MonoSingleton<ActivityDataManage>.instance.ActivityList[i].ActiveIsOpen()))
            {
                MonoSingleton<ActivityDataManage>.instance.ActivityList.Remove(MonoSingleton<ActivityDataManage>.instance.ActivityList[i]);
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
        {
            if (i == 0)
            {
                MonoSingleton<ActivityDataManage>.instance.ActivityList[0].IsSelect = true;
                NowSelectType = MonoSingleton<ActivityDataManage>.instance.ActivityList[0].Type;
                NowSelectTabBtn = MonoSingleton<ActivityDataManage>.instance.ActivityList[0];
                ActiveChange(MonoSingleton<ActivityDataManage>.instance.ActivityList[0]);
            }
            else
            {
                MonoSingleton<ActivityDataManage>.instance.ActivityList[i].IsSelect = false;
            }
        }
        SetActiveData();
    }

    /// <summary>
    /// Wrap callback; indexes outside ActivityList are ignored.
    /// </summary>
    private void InitializeItemTabBtn(GameObject Obj, int Index, int DataIndex)
    {
        if (DataIndex >= 0 && DataIndex < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count)
        {
            SetDataValue_TabBtn(Obj.transform, MonoSingleton<ActivityDataManage>.instance.ActivityList[DataIndex]);
        }
    }

    /// <summary>
    /// Draws one tab. Its sprite shows selection and its prompt dot follows
    /// PromptManager.CheckFuLiPrompt. A click is ignored during a draw. Otherwise it clears
    /// selection and TimeLabel on every tab, selects this one and redraws the right side.
    /// RefreshChildData then redraws all visible tabs so their sprites update.
    /// </summary>
    private void SetDataValue_TabBtn(Transform T, ActivityTabBtn data)
    {
        const bool show = true;
        T.GetComponent<UISprite>().spriteName = data.IsSelect ? "BUT_01" : "BUT_02";
        T.Find("TabName").GetComponent<UILabel>().text = data.Name;

        var isShowPrompt = MonoSingleton<PromptManager>.Instance().CheckFuLiPrompt(data, data.Type);
        T.Find("Prompt").gameObject.SetActive(isShowPrompt == show);

        UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject obj)
        {
            if (!MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw)
            {
                for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
                {
                    MonoSingleton<ActivityDataManage>.instance.ActivityList[i].TimeLabel = null;
                    MonoSingleton<ActivityDataManage>.instance.ActivityList[i].IsSelect = false;
                }
                NowSelectType = data.Type;
                data.IsSelect = true;

                SetActiveData();
                NowSelectTabBtn = data;
                ActiveChange(data);
                WrapTabBtn.RefreshChildData();
            }
        });
    }

    /// <summary>
    /// Runs only when ActivityDataDic has an entry for the selected type. Otherwise the shared grid
    /// is emptied and an error is logged. It shows the subpanel for the selected type, hides the
    /// others, and calls that type's setter to fill it.
    /// </summary>
    void SetActiveData()
    {
        if (MonoSingleton<ActivityDataManage>.instance.ActivityDataDic.ContainsKey(NowSelectType))
        {
            // The shared scroll grid is visible only for types outside Active6 to Active16, that
            // is Active_1 to Active_5.
            transform.Find("MainContainer/BoxRight/ScrollView").gameObject.SetActive(!(NowSelectType == ActiveType.Active6 || NowSelectType == ActiveType.Active7 || NowSelectType == ActiveType.Active8 || NowSelectType == ActiveType.Active9 || NowSelectType == ActiveType.Active10 || NowSelectType == ActiveType.Active11 || NowSelectType == ActiveType.Active12 || NowSelectType == ActiveType.Active13 || NowSelectType == ActiveType.Active14
           || NowSelectType == ActiveType.Active15 || NowSelectType == ActiveType.Active16));
            transform.Find("MainContainer/BoxRight/RecruitPanel").gameObject.SetActive(NowSelectType == ActiveType.Active6);
            transform.Find("MainContainer/BoxRight/Shoot").gameObject.SetActive(NowSelectType == ActiveType.Active7);
            RechargePanel.gameObject.SetActive(NowSelectType == ActiveType.Active8);
            transform.Find("MainContainer/BoxRight/FlashSale").gameObject.SetActive(NowSelectType == ActiveType.Active9);
            transform.Find("MainContainer/BoxRight/GetPower").gameObject.SetActive(NowSelectType == ActiveType.Active10);
            WishWillRoot.gameObject.SetActive(NowSelectType == ActiveType.Active11);
            transform.Find("MainContainer/BoxRight/VIPCardPanel").gameObject.SetActive(NowSelectType == ActiveType.Active12);
            ActiveData.gameObject.SetActive(NowSelectType != ActiveType.Active10 || NowSelectType != ActiveType.Active11 || NowSelectType != ActiveType.Active14 || NowSelectType != ActiveType.Active15);
            TurntableLottery.gameObject.SetActive(NowSelectType == ActiveType.Active13);
            WaBaoPanel.gameObject.SetActive(NowSelectType == ActiveType.Active14);
            LevelResourcesPanel.gameObject.SetActive(NowSelectType == ActiveType.Active15);
            DailyGiftsPanel.gameObject.SetActive(NowSelectType == ActiveType.Active16);

            switch (NowSelectType)
            {
                case ActiveType.Active_1:
                case ActiveType.Active_2:
                case ActiveType.Active_3:
                case ActiveType.Active_4:
                case ActiveType.Active_5:
                    // These five types share one grid; the wrap is rebuilt to the size of the
                    // selected type's row list.
                    TempDataList = MonoSingleton<ActivityDataManage>.instance.ActivityDataDic[NowSelectType];
                    WrapActiveGrid.Init(0, TempDataList.Count);
                    break;
                case ActiveType.Active6:
                    SetRecruitData();
                    break;
                case ActiveType.Active7:
                    SetShootData();
                    break;
                case ActiveType.Active8:
                    // Starts the recharge subpanel on the player's current tier, at least 1, once
                    // reward states are known; otherwise the last NowType is kept.
                    if (MonoSingleton<ActivityDataManage>.instance.IsGetReward.Count != 0) NowType = Mathf.Max(1, MonoSingleton<ActivityDataManage>.instance.RechargeNum);
                    SetReward();
                    HeroValue();
                    break;
                case ActiveType.Active9:
                    SerFlashSales();
                    break;
                case ActiveType.Active10:
                    SetPrepareEnemy();
                    break;
                case ActiveType.Active11:
                    ShowWishWill();
                    break;
                case ActiveType.Active12:
                    VipCardPanel();
                    break;
                case ActiveType.Active13:
                    SetTurntablePanel();
                    break;
                case ActiveType.Active14:
                    SetWaBaoPanel();
                    break;
                case ActiveType.Active15:
                    SetLevelResourcesPanel();
                    break;
                case ActiveType.Active16:
                    SetDailyGiftsPanel();
                    break;
            }
        }
        else
        {
            WrapActiveGrid.Init(0, 0);
            Logger.LogError("活动数据不存在");
        }
    }

    /// <summary>
    /// Binds both VIP card buy buttons to the VIP window and fills the card descriptions. A nonzero
    /// MonthVipEnd is divided down by 60, 60 and 24 with integer division, giving whole days.
    /// Example: 200000 gives 2.
    /// </summary>
    void VipCardPanel()
    {
        transform.Find("MainContainer/BoxRight/VIPCardPanel/LifeCard/BuyBtn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48548);
        UIEventListener.Get(transform.Find("MainContainer/BoxRight/VIPCardPanel/LifeCard/BuyBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
       });
        transform.Find("MainContainer/BoxRight/VIPCardPanel/MonthCard/BuyBtn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48548);
        UIEventListener.Get(transform.Find("MainContainer/BoxRight/VIPCardPanel/MonthCard/BuyBtn").gameObject).onClick = (delegate (GameObject obj)
       {
           UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
       });
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MonthVipEnd != 0)
        {
            transform.Find("MainContainer/BoxRight/VIPCardPanel/MonthCard/Description").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48346), MonoSingleton<CPlayerDataManger>.instance.AttributeData.MonthVipEnd / 60 / 60 / 24);
        }
        else
        {
            transform.Find("MainContainer/BoxRight/VIPCardPanel/MonthCard/Description").GetComponent<UILabel>().text = Config.instance.GetTextById(48347);
        }
        transform.Find("MainContainer/BoxRight/VIPCardPanel/LifeCard/Description").GetComponent<UILabel>().text = Config.instance.GetTextById(48348);
    }

    /// <summary>
    /// Sets the turntable buttons and prices. The five-draw is greyed while drawing or with fewer
    /// than five LuckyPanBuyNum. IsLuckyCost compares the single-draw price with a configured
    /// value: when it is lower, BtnMiddle replaces BtnLucky and the five-draw button is hidden. Tip
    /// text uses the first positive counter in the order LuckyPanNum, LuckyPanScrollNum,
    /// LuckyPanBuyNum.
    /// </summary>
    void SetTurntableButton()
    {
        bool BtnIsGrey = MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw || (MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum < 5);
        Utils.GreyObject(BtnGetReward, BtnIsGrey, !BtnIsGrey, true, true);

        BtnIsGrey = MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw || ((MonoSingleton<ActivityDataManage>.instance.LuckyPanNum <= 0) && (MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum <= 0) && (MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum < 0));
        Utils.GreyObject(BtnLucky, BtnIsGrey, !BtnIsGrey, true, true);
        Utils.GreyObject(BtnMiddle, BtnIsGrey, !BtnIsGrey, true, true);

        // The single price depends on LuckyPanBuyNum: a configured amount minus LuckyPanBuyNum is
        // passed to ShopUIManage.GetBuyPrice.
        LuckyBuyCost = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(243, Config.instance.GetRow(Config.Table.Price, 244, 0).GetProperty<int>(PID.Price) - MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum);

        LuckyBuyManyCost = Config.instance.GetRow(Config.Table.Price, 243, 5).GetProperty<int>(PID.Price);

        bool IsLuckyCost = LuckyBuyCost < Config.instance.GetRow(Config.Table.Price, 243, 4).GetProperty<int>(PID.Price);
        BtnMiddle.gameObject.SetActive(IsLuckyCost);
        BtnLucky.gameObject.SetActive(!IsLuckyCost);

        BtnGetReward.gameObject.SetActive(!IsLuckyCost);
        // The diamond price tag for the five-draw appears only when five bought draws are
        // available and BtnGetReward is shown.
        TurntableLottery.Find("DiamondGetReward").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum >= 5 && !IsLuckyCost);

        // True when neither free count is left, so a single draw would cost diamonds; only then is
        // a diamond price tag shown beside the visible single button.
        bool IsBuyLuck = (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum <= 0 && MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum <= 0);
        TurntableLottery.Find("DiamondLucky").gameObject.SetActive(IsBuyLuck && !IsLuckyCost);
        TurntableLottery.Find("DiamondMiddle").gameObject.SetActive(IsBuyLuck && IsLuckyCost);

        // During a draw, BtnGetReward and BtnLucky are greyed again with the extra flags passed to
        // Utils.GreyObject.
        if (MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw)
        {
            Utils.GreyObject(BtnGetReward, true, false, true, true);
            Utils.GreyObject(BtnLucky, true, false, true, true);
        }

        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum > 0)
        {
            BtnLucky.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48404);
            BtnMiddle.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48404);
        }
        else if (MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum > 0)
        {
            BtnLucky.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48905);
            BtnMiddle.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48905);
        }
        else if (MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum > 0)
        {
            BtnLucky.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48906);
            BtnMiddle.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48906);
            TurntableLottery.Find("DiamondLucky/TabName").GetComponent<UILabel>().text = LuckyBuyCost.ToString();
            TurntableLottery.Find("DiamondMiddle/TabName").GetComponent<UILabel>().text = LuckyBuyCost.ToString();
        }
        else
        {
            BtnGetReward.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48865);
            BtnMiddle.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48865);
            BtnLucky.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48865);
        }

        // Runs last, so the five-draw tip always follows the five-count rule, whatever the chain
        // above set.
        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum < 5)
        {
            BtnGetReward.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48865);
        }
        else
        {
            BtnGetReward.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48907);
            TurntableLottery.Find("DiamondGetReward/TabName").GetComponent<UILabel>().text = LuckyBuyManyCost.ToString();
        }
    }

    /// <summary>
    /// Redraws the whole turntable. The scroll count is refreshed from the bag first, because the
    /// buttons and labels depend on it. The counter label shows free draws when any remain,
    /// otherwise scrolls. The luck gain is computed but left hidden; UpdateLuckyPanNum decides
    /// whether to show it. Every slot is then filled from LuckyPanList.
    /// </summary>
    void SetTurntablePanel()
    {
        MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum = MonoSingleton<BagDataManager>.instance.GetPropNum(518001);

        SetTurntableButton();

        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum > 0)
        {
            TurntableLottery.Find("LabelNum/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48859);
            TurntableLottery.Find("LabelNum").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanNum.ToString();
        }
        else
        {
            TurntableLottery.Find("LabelNum/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48904);
            TurntableLottery.Find("LabelNum").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum.ToString();
        }

        TurntableLottery.Find("BuyNum").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum.ToString();

        TurntableLottery.Find("Luck/Num").gameObject.SetActive(false);
        // Gain since the last redraw. A drop below lastLuckyValue is treated as a reset, so the
        // whole new value is shown.
        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanValue < lastLuckyValue)
        {
            TurntableLottery.Find("Luck/Num").GetComponent<UILabel>().text = "+" + MonoSingleton<ActivityDataManage>.instance.LuckyPanValue;
        }
        else
        {
            TurntableLottery.Find("Luck/Num").GetComponent<UILabel>().text = "+" + (MonoSingleton<ActivityDataManage>.instance.LuckyPanValue - lastLuckyValue);
        }

        lastLuckyValue = MonoSingleton<ActivityDataManage>.instance.LuckyPanValue;

        TurntableLottery.Find("Luck/EXP").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanValue + "/" + Config.instance.GetRow(Config.Table.Price, 247, 0).GetProperty<int>(PID.Price);
        // Slider fraction is LuckyPanValue over a configured maximum. Example: 60 of 200 gives
        // 0.3.
        TurntableLottery.Find("Luck").GetComponent<UISlider>().value = (float)MonoSingleton<ActivityDataManage>.instance.LuckyPanValue / (float)Config.instance.GetRow(Config.Table.Price, 247, 0).GetProperty<int>(PID.Price);

        TurntableLottery.Find("LabelNum").gameObject.SetActive(true);
        TurntableLottery.Find("BuyNum").gameObject.SetActive(true);

        // Slot i shows LuckyPanList[i]; itemsIDNum holds [itemID, count], and rare entries switch
        // to the second background and show the Icon.
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.LuckyPanList.Count; i++)
        {
            LuckyZhuanPanData data = MonoSingleton<ActivityDataManage>.instance.LuckyPanList[i];
            Transform T = LuckyItemsArr[i];
            BaseItem tempItemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.itemsIDNum[0]);
            T.Find("selectbg").gameObject.SetActive(false);
            T.Find("bg1").gameObject.SetActive(data.IsRare == 0);
            T.Find("bg2").gameObject.SetActive(data.IsRare == 1);
            T.Find("Icon").gameObject.SetActive(data.IsRare == 1);
            T.Find("itemicon").GetComponent<UISprite>().spriteName = tempItemData.ItemIcon;
            T.Find("itemicon").GetComponent<UISprite>().MakePixelPerfect();
            T.Find("Name").GetComponent<UILabel>().text = tempItemData.ItemName(false);
            T.Find("num").GetComponent<UILabel>().text = data.itemsIDNum[1].ToString();
            UIEventListener.Get(T.Find("itemicon").gameObject).onClick = (delegate (GameObject go)
                   {
                       UIManager.Instance().OpenWindow(WinID.Detail, null, data.itemsIDNum[0], data.itemsIDNum[1]);
                   });
        }
    }

    /// <summary>
    /// Wrap callback for the count-reward list; indexes outside LuckyRewardList are ignored.
    /// </summary>
    private void onInitializeLucky(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<ActivityDataManage>.instance.LuckyRewardList.Count)
        {
            SetGridValue(go.transform, MonoSingleton<ActivityDataManage>.instance.LuckyRewardList[realIndex]);
        }
    }

    /// <summary>
    /// Draws one count-reward row. RewardType 0 is claimable: the button is white and a click sends
    /// the claim. Type 1 tints the button black and makes clicks do nothing. Type 2 hides the
    /// button and shows Finish. Progress is the draw count LuckyPanTurnNum over the row's TurnNum.
    /// </summary>
    private void SetGridValue(Transform T, LuckyZhuanPanReward data)
    {
        Transform Btn = T.Find("Btn");
        Btn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        UIEventListener.Get(Btn.gameObject).onClick = (delegate (GameObject obj)
        {
            if (data.RewardType == 0)
            {
                MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_GETLUCKY_AWARD(data.RewardID);
            }
        });
        Btn.GetComponent<UISprite>().color = data.RewardType == 0 ? new Color(1, 1, 1, 1) : new Color(0, 0, 0, 1);
        Btn.Find("BtnName").GetComponent<UILabel>().color = data.RewardType == 0 ? new Color(1, 1, 1, 1) : new Color(0, 0, 0, 1);
        Btn.gameObject.SetActive(data.RewardType != 2);
        T.Find("Finish").gameObject.SetActive(data.RewardType == 2);

        T.Find("QuestName").GetComponent<UILabel>().text = data.Description;
        T.Find("Progress").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanTurnNum + "/" + data.TurnNum;

        // Hides every award slot, then enables one per reward. RewardArr must not have more
        // entries than AwardList has children, because GetChild is used by index.
        for (int i = 0; i < T.Find("AwardList").childCount; i++)
        {
            T.Find("AwardList").GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < data.RewardArr.Count; i++)
        {
            BaseItem tempdata = MonoSingleton<ShopDataManager>.instance.GetItemData(data.RewardArr[i][0]);
            tempdata.ItemNum = data.RewardArr[i][1];
            Transform T_Award = T.Find("AwardList").GetChild(i);
            T_Award.gameObject.SetActive(true);
            T_Award.GetComponent<UISprite>().spriteName = tempdata.ItemIcon;
            T_Award.Find("Border").GetComponent<UISprite>().spriteName = tempdata.ItemBottom + tempdata.ItemQuality;
            T_Award.Find("Num").GetComponent<UILabel>().text = tempdata.ItemNum.ToString();
            // Copies ID and count into locals so each slot's click opens its own reward.
            int itemID = tempdata.ItemID;
            int Num = tempdata.ItemNum;
            UIEventListener.Get(T_Award.gameObject).onClick = (delegate (GameObject go)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, itemID, Num);
                    });
        }
    }

    /// <summary>
    /// Builds the count-reward list on first use, otherwise redraws the visible rows in place.
    /// </summary>
    void LuckyRewardDataRefresh()
    {
        if (LuckyPanWarp == null)
        {
            Transform TurntableLottery = transform.Find("MainContainer/BoxRight/TurntableLottery");
            LuckyPanWarp = TurntableLottery.Find("CountReward/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
            LuckyPanWarp.onInitializeItem = onInitializeLucky;
            LuckyPanWarp.Init(0, MonoSingleton<ActivityDataManage>.instance.LuckyRewardList.Count);
        }
        else
        {
            LuckyPanWarp.RefreshChildData();
        }
    }

    /// <summary>
    /// Updates the buttons, then restarts the draw animation. It is stopped by name first so a
    /// second result never runs two animations over the same slots.
    /// </summary>
    void UpdateLuckyPanData()
    {
        SetTurntableButton();
        StopCoroutine("LuckyPanAnimation");
        StartCoroutine("LuckyPanAnimation");
    }

    /// <summary>
    /// Plays the draw for each result in LuckyPanRewardList, then re-enables tips, clears
    /// IsLotteryDraw, recomputes the single price, shows the result popup and redraws the panel.
    /// The highlight runs one full lap that speeds up, then a second run from slot 1 that slows
    /// down onto the slot holding the result, then the target blinks three times.
    /// </summary>
    private IEnumerator LuckyPanAnimation()
    {
        // Each result is found on the wheel by matching both item ID and count; positions are
        // stored one-based.
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count; i++)
        {
            LuckyPanRewardData ItemData = MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList[i];
            List<int> TargetCountList = new List<int>();
            TargetCountList.Clear();
            int TargetCount = 1;
            for (int j = 0; j < MonoSingleton<ActivityDataManage>.instance.LuckyPanList.Count; j++)
            {
                if ((MonoSingleton<ActivityDataManage>.instance.LuckyPanList[j].itemsIDNum[0] == ItemData.RewardID) && (MonoSingleton<ActivityDataManage>.instance.LuckyPanList[j].itemsIDNum[1] == ItemData.RewardNum))
                {
                    TargetCountList.Add(j + 1);
                }
            }
            // When several slots hold the same reward, one is picked at random. If none matches,
            // the target stays slot 1.
            if (TargetCountList.Count > 1)
            {
                TargetCount = TargetCountList[UnityEngine.Random.Range(0, TargetCountList.Count)];
            }
            else if (TargetCountList.Count > 0)
            {
                TargetCount = TargetCountList[0];
            }

            // A single draw steps at 0.08 s and speeds up by 0.008 per step. A five-draw starts at
            // 0.04 and speeds up by 0.012, so after four steps the delay is below zero and every
            // loop pass advances a slot.
            float delayNum = 0f;
            if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1)
            {
                delayNum = 0.08f;
            }
            else
            {
                delayNum = 0.04f;
            }
            float count = 0;
            int index = 0;
            // Pass 0 is the full lap and pass 1 runs to the target. When the target is slot 1,
            // pass 1 is skipped because the lap already ends there.
            for (int j = 0; j < 2; j++)
            {
                if (j == 1 && TargetCount == 1)
                {
                    break;
                }
                while (true)
                {
                    // count collects frame time; a slot advances only when it reaches delayNum.
                    yield return new WaitForEndOfFrame();
                    count += Time.deltaTime;
                    if (count >= delayNum)
                    {
                        count = 0;
                        if (j == 0)
                        {
                            delayNum -= (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1 ? 0.008f : 0.012f);
                        }
                        else
                        {
                            // Pass 1 slows by 0.08 / TargetCount per step, so any target takes
                            // about the same added time. Example: target 4 adds 0.02 s per step.
                            delayNum += 0.08f / TargetCount;
                        }
                        // The lap ends when index passes the last slot; that slot stays lit until
                        // it is switched off after the loop.
                        if (index >= MonoSingleton<ActivityDataManage>.instance.LuckyPanList.Count && j == 0)
                        {
                            delayNum = delayNum -= (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1 ? 0.008f : 0.012f);
                            index = 0;
                            break;
                        }
                        // Pass 1 lights slots 1 to TargetCount, then stops with the target lit.
                        if (index >= TargetCount && j == 1)
                        {
                            delayNum = delayNum -= (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1 ? 0.008f : 0.012f);
                            index = 0;
                            break;
                        }
                        // Lights only the slot at index and turns every other highlight off.
                        for (int m = 0; m < LuckyItemsArr.Length; m++)
                        {
                            LuckyItemsArr[m].Find("selectbg").gameObject.SetActive(m == index);
                        }
                        index++;
                    }
                    yield return new WaitForSeconds(MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count==1?0.02f:0.01f);
                }
                if (j == 0)
                {
                    LuckyItemsArr[LuckyItemsArr.Length - 1].Find("selectbg").gameObject.SetActive(false);
                }
            }

            // y = 0, 2 and 4 light the target and 1, 3 and 5 clear it: three blinks ending unlit,
            // over 1 s for a single draw or 0.5 s for a five-draw.
            for (int y = 0; y < 6; y++)
            {
                LuckyItemsArr[TargetCount - 1].Find("selectbg").gameObject.SetActive(y == 0 || y == 2 || y == 4);
                yield return new WaitForSeconds((MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1 ? 1 : 0.5f)/6);
            }

            BaseItem tempItemData = MonoSingleton<ShopDataManager>.instance.GetItemData(ItemData.RewardID);
            tempItemData.ItemNum = ItemData.RewardNum;
            // Passes each result's ID and count to UITipManager.DeleteShowItemTips once its slot
            // has blinked.
            UITipManager.Instance().DeleteShowItemTips(ItemData.RewardID, ItemData.RewardNum);
        }

        // Only after every result has played are tips re-enabled and draws unblocked.
        UITipManager.Instance().IsStopShowItemTips(false);
        MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw = false;

        LuckyBuyCost = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(243, Config.instance.GetRow(Config.Table.Price, 244, 0).GetProperty<int>(PID.Price) - MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum);


        // Repeat action for the popup. After a single draw it repeats a single draw, free when
        // either count is positive, otherwise after a diamond check. After a five-draw it needs
        // five bought draws and enough diamonds, otherwise it shows a popup.
        Action leftCallBack = delegate ()
        {
            if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1)
            {
                if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum <= 0 && MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum <= 0)
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, LuckyBuyCost))
                    {
                        UITipManager.Instance().IsStopShowItemTips(true);
                        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
                    }
                }
                else
                {
                    UITipManager.Instance().IsStopShowItemTips(true);
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
                }
            }
            else if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 5)
            {
                if (!MonoSingleton<ActivityDataManage>.instance.IsLotteryDraw && MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum >= 5)
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, LuckyBuyManyCost))
                    {
                        UITipManager.Instance().IsStopShowItemTips(true);
                        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(5);
                    }
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(40257);
                }
            }
        };


        // A diamond price goes to the popup only when the repeat would cost diamonds: a paid
        // single draw or any five-draw.
        string leftDiamondStr = null;
        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1)
        {
            if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum <= 0 && MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum <= 0)
            {
                leftDiamondStr = LuckyBuyCost.ToString();
            }
        }
        else if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 5)
        {
            leftDiamondStr = LuckyBuyManyCost.ToString();
        }

        string leftStr = null;
        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 1)
        {
            leftStr = Config.instance.GetTextById(48908);
        }
        else if (MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList.Count == 5)
        {
            leftStr = Config.instance.GetTextById(48909);
        }

        UITipManager.Instance().ShowItemPopupsPanel(MonoSingleton<ActivityDataManage>.instance.LuckyPanRewardList, leftCallBack, null, leftDiamondStr, true, null, null, leftStr);

        // Redraws counts, luck and slots after the popup is shown, which also clears every slot
        // highlight.
        SetTurntablePanel();
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Event handler after draw counts change. It shows the luck gain unless hideLuckyValue asks to
    /// skip it once, repeats the counter and luck logic of SetTurntablePanel without touching the
    /// slots, and refreshes the buttons.
    /// </summary>
    void UpdateLuckyPanNum()
    {
        TurntableLottery.Find("Luck/Num").gameObject.SetActive(!hideLuckyValue);
        hideLuckyValue = false;
        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanNum > 0)
        {
            TurntableLottery.Find("LabelNum/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48859);
            TurntableLottery.Find("LabelNum").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanNum.ToString();
        }
        else
        {
            TurntableLottery.Find("LabelNum/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48904);
            TurntableLottery.Find("LabelNum").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanScrollNum.ToString();
        }

        TurntableLottery.Find("BuyNum").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanBuyNum.ToString();
        if (MonoSingleton<ActivityDataManage>.instance.LuckyPanValue < lastLuckyValue)
        {
            TurntableLottery.Find("Luck/Num").GetComponent<UILabel>().text = "+" + MonoSingleton<ActivityDataManage>.instance.LuckyPanValue;
        }
        else
        {
            TurntableLottery.Find("Luck/Num").GetComponent<UILabel>().text = "+" + (MonoSingleton<ActivityDataManage>.instance.LuckyPanValue - lastLuckyValue);
        }
        lastLuckyValue = MonoSingleton<ActivityDataManage>.instance.LuckyPanValue;
        TurntableLottery.Find("Luck/EXP").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.LuckyPanValue + "/" + Config.instance.GetRow(Config.Table.Price, 247, 0).GetProperty<int>(PID.Price);
        TurntableLottery.Find("Luck").GetComponent<UISlider>().value = (float)MonoSingleton<ActivityDataManage>.instance.LuckyPanValue / (float)Config.instance.GetRow(Config.Table.Price, 247, 0).GetProperty<int>(PID.Price);
        SetTurntableButton();
    }

    /// <summary>
    /// Re-enables the ConfirmBtn gate and redraws the shovel slot and the rank board.
    /// </summary>
    void SetWaBaoPanel()
    {
        isWa = true;
        UpdateWaBaoData();
        UpdateWaBaoRankData();
    }

    /// <summary>
    /// Runs when a shovel use returns a result. It blocks the ConfirmBtn, shows the used item's
    /// icon tip moving between two fixed positions, and restarts WaBaoEffects by name with the
    /// result.
    /// </summary>
    void WaBaoPanelEffects(WaBaoItemData data = null)
    {
        isWa = false;
        UITipManager.Instance().ShowItemIconTips(data.ItemID, new Vector3(144, -284, 0), new Vector3(144, -30, 0));
        StopCoroutine("WaBaoEffects");
        StartCoroutine("WaBaoEffects", data);
    }

    /// <summary>
    /// After 0.7 s it reopens the ConfirmBtn gate, plays the effect, requests fresh WaBao info and
    /// shows a popup with the reward name and count.
    /// </summary>
    IEnumerator WaBaoEffects(WaBaoItemData data)
    {
        yield return new WaitForSeconds(0.7f);
        isWa = true;
        Magic.PlayMagic("ui_3078", "@", WaBaoPanel.Find("main/EffectsPos"), GamePoolType.Battle);
        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WABAO_GETINFO();
        BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.RewardItemID);
        UITipManager.Instance().ShowPopupsById(40246, itemData.ItemName(true), data.RewardItemNum);
    }

    /// <summary>
    /// Takes the current shovel list and wraps selectShovelIndex into range: past the end goes to
    /// 0, below 0 goes to the last entry or 0 when empty. With no shovel it shows an empty frame,
    /// clears selectShoveluID, tints the ConfirmBtn black and disables its collider so it cannot be
    /// tapped.
    /// </summary>
    void UpdateWaBaoData()
    {
        List<BagItem> shovelList = new List<BagItem>();
        shovelList = MonoSingleton<ActivityDataManage>.instance.WaBaoShovelDataHandle();

        if (selectShovelIndex >= shovelList.Count)
        {
            selectShovelIndex = 0;
        }
        if (selectShovelIndex < 0)
        {
            if (shovelList.Count > 0)
            {
                selectShovelIndex = shovelList.Count - 1;
            }
            else
            {
                selectShovelIndex = 0;
            }
        }

        selectShoveluID = 0;

        if (shovelList.Count > 0)
        {
            BagItem item = shovelList[selectShovelIndex];
            selectShoveluID = item.uID;
            WaBaoPanel.Find("main/Item").GetComponent<UISprite>().spriteName = "DK_WuPin_" + item.ItemQuality;
            WaBaoPanel.Find("main/Item/Item").GetComponent<UISprite>().spriteName = item.ItemIcon;
            WaBaoPanel.Find("main/Item/Num").GetComponent<UILabel>().text = item.ItemNowNum.ToString();
        }
        else
        {
            WaBaoPanel.Find("main/Item").GetComponent<UISprite>().spriteName = "IconBox_Kong";
        }

        WaBaoPanel.Find("main/Item/Item").gameObject.SetActive(shovelList.Count > 0);
        WaBaoPanel.Find("main/Item/Num").gameObject.SetActive(shovelList.Count > 0);

        WaBaoPanel.Find("main/ConfirmBtn").GetComponent<UISprite>().color = shovelList.Count <= 0 ? new Color(0, 0, 0, 1) : new Color(1, 1, 1, 1);
        WaBaoPanel.Find("main/ConfirmBtn").GetComponent<BoxCollider>().enabled = (shovelList.Count > 0);
        WaBaoPanel.Find("main/ConfirmBtn/label").GetComponent<UILabel>().color = shovelList.Count <= 0 ? new Color(0, 0, 0, 1) : new Color(1, 1, 1, 1);
    }

    /// <summary>
    /// Rebuilds the WaBao log grid and the top-three rows. The player's own row defaults to their
    /// name, "0" and "50+", and is replaced only if their ID appears in WaBaoRankList, using the
    /// list position plus one. Example: own entry at index 6 shows rank 7.
    /// </summary>
    void UpdateWaBaoRankData()
    {
        WaBaoGrid.Init(MonoSingleton<ActivityDataManage>.instance.WaBaoItemList.Count, ScrollType.OperateAct);

        for (int i = 0; i < WaBaoRank.Length; i++)
        {
            WaBaoRank[i].Find("Name").GetComponent<UILabel>().text = string.Empty;
            WaBaoRank[i].Find("Point").GetComponent<UILabel>().text = string.Empty;
        }

        WaBaoPanel.Find("main/BoxRank/RankList/me/Name").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
        WaBaoPanel.Find("main/BoxRank/RankList/me/Point").GetComponent<UILabel>().text = "0";
        WaBaoPanel.Find("main/BoxRank/RankList/me/num").GetComponent<UILabel>().text = "50+";

        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.WaBaoRankList.Count; i++)
        {
            WaBaoRankData data = MonoSingleton<ActivityDataManage>.instance.WaBaoRankList[i];
            if (i < 3)
            {
                WaBaoRank[i].Find("Name").GetComponent<UILabel>().text = data.ActorName;
                WaBaoRank[i].Find("Point").GetComponent<UILabel>().text = data.ActorScore.ToString();
            }
            if (data.ActorID == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
            {
                WaBaoPanel.Find("main/BoxRank/RankList/me/Name").GetComponent<UILabel>().text = data.ActorName;
                WaBaoPanel.Find("main/BoxRank/RankList/me/Point").GetComponent<UILabel>().text = data.ActorScore.ToString();
                WaBaoPanel.Find("main/BoxRank/RankList/me/num").GetComponent<UILabel>().text = (i + 1).ToString();
            }
        }
    }

    /// <summary>
    /// Grid callback. Indexes outside WaBaoItemList hide the row. Otherwise it shows the actor
    /// name, the used item's name and the reward as name*count, and stores the reward item ID on
    /// the row's IDKey when there is one.
    /// </summary>
    void InitializeWaBao(GameObject go, UISprite bottom, UILabel label, UISprite Image, JL_IDKey IDKey, int iIndex)
    {
        if (iIndex < 0 || iIndex >= MonoSingleton<ActivityDataManage>.instance.WaBaoItemList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            go.SetActive(true);

            WaBaoItemData data = MonoSingleton<ActivityDataManage>.instance.WaBaoItemList[iIndex];
            BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.ItemID);
            BaseItem rewardItemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.RewardItemID);

            if (IDKey != null)
            {
                IDKey.IDKey = data.RewardItemID;
            }

            go.transform.Find("label2").GetComponent<UILabel>().text = Config.instance.GetTextById(48511);

            go.transform.Find("Name").GetComponent<UILabel>().text = data.ActorName;
            go.transform.Find("Name2").GetComponent<UILabel>().text = itemData.ItemName(true);
            go.transform.Find("label").GetComponent<UILabel>().text = rewardItemData.ItemName(true) + "*" + data.RewardItemNum;

            go.transform.GetComponent<UILabel>().text = Config.instance.GetTextById(48833);
        }
    }

    /// <summary>
    /// Fills one slot per Warp child with id = index + 1. The day text comes from a switch over 1
    /// to 7, and the slot whose id equals GetTimeWeek is highlighted. LevelResourcesDic must hold a
    /// key for every child's id. Example: the fourth child uses key 4. The bonus shows as "+N%".
    /// </summary>
    void SetLevelResourcesPanel()
    {
        int weekDay = MonoSingleton<C_GameTimer>.instance.GetTimeWeek();

        for (int i = 0; i < LevelResourcesPanel.Find("Warp").childCount; i++)
        {
            int id = i + 1;
            string dayStr = string.Empty;
            switch (id)
            {
                case 1:
                    dayStr = Config.instance.GetTextById(48839);
                    break;
                case 2:
                    dayStr = Config.instance.GetTextById(48840);
                    break;
                case 3:
                    dayStr = Config.instance.GetTextById(48841);
                    break;
                case 4:
                    dayStr = Config.instance.GetTextById(48842);
                    break;
                case 5:
                    dayStr = Config.instance.GetTextById(48843);
                    break;
                case 6:
                    dayStr = Config.instance.GetTextById(48844);
                    break;
                case 7:
                    dayStr = Config.instance.GetTextById(48845);
                    break;
            }

            Transform Warp = LevelResourcesPanel.Find("Warp").GetChild(i);

            Property itemPro = MonoSingleton<ActivityDataManage>.instance.LevelResourcesDic[id];
            BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(itemPro.GetProperty<int>(PID.Goods));

            Warp.Find("selectbg").gameObject.SetActive(weekDay == id);

            // A space separates day text and item name only for the English language type.
            Warp.Find("Name").GetComponent<UILabel>().text = dayStr + (Main.instance.Language_Type != LanguageType.英文 ? string.Empty : " ") + itemData.ItemName(true);
            Warp.Find("itemicon").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
            Warp.Find("num").GetComponent<UILabel>().text = "+" + itemPro.GetProperty<int>(PID.Number) + "%";
        }
    }

    /// <summary>
    /// Redraws the pool and selection grids, then converts the wish, claim and current times to
    /// local dates that the click handlers reuse. A wish counts as pending when WishTime is
    /// positive and later than WishGetTime. It can be claimed when made on an earlier day and
    /// nothing was claimed today. Otherwise the button submits the selection. The button is greyed
    /// when a wish was made today.
    /// </summary>
    void ShowWishWill()
    {
        ShowPoolGrid();
        ShowSeleceGrid();

        WishDay = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<ActivityDataManage>.instance.WishTime);
        GetWishDay = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<ActivityDataManage>.instance.WishGetTime);
        NowDay = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<C_GameTimer>.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_Normal));

        // With IsRefreshWish set and the last wish not made today, the local selection is cleared
        // once, so a new day starts empty.
        if (MonoSingleton<ActivityDataManage>.instance.IsRefreshWish)
        {
            if (WishDay.Day != NowDay.Day)
            {
                MonoSingleton<ActivityDataManage>.instance.IsRefreshWish = false;
                MonoSingleton<ActivityDataManage>.instance.SelectWishList.Clear();
                ShowSeleceGrid();
            }
        }

        MyRewardBg.Find("RechargeIcon").gameObject.SetActive(false);
        MyRewardBg.Find("DoubleIcon").gameObject.SetActive(false);

        // Both icons show only when IsDouble is 1: DoubleIcon when a wish from an earlier day has
        // not been claimed today, otherwise RechargeIcon.
        if (WishDay.Day != NowDay.Day && MonoSingleton<ActivityDataManage>.instance.WishTime > 0 && NowDay.Day != GetWishDay.Day)
        {
            MyRewardBg.Find("DoubleIcon").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.IsDouble == 1);
        }
        else
        {
            MyRewardBg.Find("RechargeIcon").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.IsDouble == 1);
        }

        if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0 && MonoSingleton<ActivityDataManage>.instance.WishTime > MonoSingleton<ActivityDataManage>.instance.WishGetTime)
        {
            if (WishDay.Day != NowDay.Day || NowDay.Year != WishDay.Year)
            {
                if (NowDay.Day != GetWishDay.Day || NowDay.Year != GetWishDay.Year)
                {
                    WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48597);
                }
                else
                {
                    if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0)
                    {
                        WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = WishDay.Day == NowDay.Day ? Config.instance.GetTextById(48598) : Config.instance.GetTextById(48560);
                    }
                    else
                    {
                        WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48560);
                    }

                }
            }
            else
            {
                if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0)
                {
                    WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = WishDay.Day == NowDay.Day ? Config.instance.GetTextById(48598) : Config.instance.GetTextById(48560);
                }
                else
                {
                    WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48560);
                }
            }
        }
        else
        {
            if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0)
            {
                WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = WishDay.Day == NowDay.Day ? Config.instance.GetTextById(48598) : Config.instance.GetTextById(48560);
            }
            else
            {
                WishWillRoot.Find("ConfirmBtn/label").GetComponent<UILabel>().text = Config.instance.GetTextById(48560);
            }
        }

        bool IsGrey = WishDay.Day == NowDay.Day && NowDay.Year == WishDay.Year;
        Utils.GreyObject(WishWillRoot.Find("ConfirmBtn"), IsGrey, true, true, false);

        // Same decision as the label. A pending wish from an earlier day, not claimed today, is
        // claimed. In every other case the selection is submitted, but only once it fills all
        // MyReward slots; otherwise a popup is shown.
        UIEventListener.Get(WishWillRoot.Find("ConfirmBtn").gameObject).onClick = (delegate (GameObject obj)
        {
            if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0 && MonoSingleton<ActivityDataManage>.instance.WishTime > MonoSingleton<ActivityDataManage>.instance.WishGetTime)
            {
                if (WishDay.Day != NowDay.Day || NowDay.Year != WishDay.Year)
                {
                    if (NowDay.Day != GetWishDay.Day || NowDay.Year != GetWishDay.Year)
                    {
                        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WISHPOOL_GET();
                    }
                    else
                    {
                        if (MonoSingleton<ActivityDataManage>.instance.SelectWishList.Count < WishWillRoot.Find("MyReward").childCount)
                        {
                            UITipManager.Instance().ShowPopupsById(40083);
                        }
                        else
                        {
                            MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SURE_WISHPOOL(MonoSingleton<ActivityDataManage>.instance.SelectWishList);
                        }
                    }
                }
                else
                {
                    if (MonoSingleton<ActivityDataManage>.instance.SelectWishList.Count < WishWillRoot.Find("MyReward").childCount)
                    {
                        UITipManager.Instance().ShowPopupsById(40083);
                    }
                    else
                    {
                        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SURE_WISHPOOL(MonoSingleton<ActivityDataManage>.instance.SelectWishList);
                    }
                }
            }
            else
            {
                if (MonoSingleton<ActivityDataManage>.instance.SelectWishList.Count < WishWillRoot.Find("MyReward").childCount)
                {
                    UITipManager.Instance().ShowPopupsById(40083);
                }
                else
                {
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SURE_WISHPOOL(MonoSingleton<ActivityDataManage>.instance.SelectWishList);
                }
            }
        });
    }

    /// <summary>
    /// Asks again for pool info and redraws. ShowPoolGrid schedules this one second later whenever
    /// the pool list is empty, so it repeats each second until the list arrives.
    /// </summary>
    private void BBB()
    {
        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_WISHPOOL_INFO();
        ShowWishWill();
    }

    /// <summary>
    /// Shows one pool slot per wish ID and hides the rest. On press the start time is stored.
    /// Releasing after more than onLongPress seconds opens the item detail. A shorter release adds
    /// the wish to the selection, unless a wish from an earlier day is still unclaimed today or the
    /// MyReward slots are full.
    /// </summary>
    void ShowPoolGrid()
    {
        Transform RewardGridTsf = WishWillRoot.Find("RewardList");
        Transform T = null;
        if (MonoSingleton<ActivityDataManage>.instance.AskServerWishList.Count == 0)
        {
            Invoke("BBB", 1.0f);
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            T = RewardGridTsf.GetChild(i);
            T.gameObject.SetActive(i < MonoSingleton<ActivityDataManage>.instance.AskServerWishList.Count);
            if (i < MonoSingleton<ActivityDataManage>.instance.AskServerWishList.Count)
            {
                SetWishGridData(T, MonoSingleton<ActivityDataManage>.instance.AskServerWishList[i]);
                int wishID = MonoSingleton<ActivityDataManage>.instance.AskServerWishList[i];
                UIEventListener.Get(T.Find("Item").gameObject).onPress = (delegate (GameObject obj, bool IsPress)
                 {
                     WillWishData WishData = MonoSingleton<ActivityDataManage>.instance.GetWishByID(wishID);
                     if (IsPress)
                     {
                         TimeIndex = Time.realtimeSinceStartup;
                     }
                     else if (Time.realtimeSinceStartup - TimeIndex > onLongPress)
                     {
                         UIManager.Instance().OpenWindow(WinID.Detail, null, MonoSingleton<ShopDataManager>.instance.GetItemData(WishData.Limit).ItemID, 1);
                     }
                     else
                     {
                         if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0 && MonoSingleton<ActivityDataManage>.instance.WishTime > MonoSingleton<ActivityDataManage>.instance.WishGetTime)
                         {
                             if (WishDay.Day != NowDay.Day || NowDay.Year != WishDay.Year)
                             {
                                 if (NowDay.Day != GetWishDay.Day || NowDay.Year != GetWishDay.Year)
                                 {
                                     UITipManager.Instance().ShowPopupsById(40085);
                                     return;
                                 }
                             }
                         }
                         if (MonoSingleton<ActivityDataManage>.instance.SelectWishList.Count < WishWillRoot.Find("MyReward").childCount)
                         {
                             // After adding, the selection grid is redrawn and the pool slot
                             // greyed; SetGrey finds it by the name SetWishGridData gave it.
                             MonoSingleton<ActivityDataManage>.instance.SelectWishList.Add(wishID);
                             ShowSeleceGrid();
                             SetGrey(wishID, true);
                         }
                         else
                         {
                             UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40173));
                         }
                     }
                 });
            }
        }
    }

    /// <summary>
    /// Finds today's entry by matching DayID with GetTimeWeek. nowDailyData is not cleared first,
    /// so if no entry matches, an entry found earlier stays in use. It then fills the reward slots
    /// with the same pooling as SetReward, using BoxDailyObjList, and finishes with the button
    /// state.
    /// </summary>
    void SetDailyGiftsPanel()
    {
        int weekDay = MonoSingleton<C_GameTimer>.instance.GetTimeWeek();

        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.DailyGiftsList.Count; i++)
        {
            if (MonoSingleton<ActivityDataManage>.instance.DailyGiftsList[i].DayID == weekDay)
            {
                nowDailyData = MonoSingleton<ActivityDataManage>.instance.DailyGiftsList[i];
                break;
            }
        }

        if (nowDailyData == null) return;

        DailyGiftsPanel.Find("Description").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48914), nowDailyData.RechargeNum);

        // Each [itemID, count] pair becomes a BaseItem from GetItemData with ItemNum set to the
        // count.
        List<BaseItem> itemsList = new List<BaseItem>();
        for (int i = 0; i < nowDailyData.RewardListArr.Count; i++)
        {
            int[] temp = nowDailyData.RewardListArr[i];
            BaseItem tempData = MonoSingleton<ShopDataManager>.instance.GetItemData(temp[0]);
            tempData.ItemNum = temp[1];
            itemsList.Add(tempData);
        }

        Transform RewardGridTsf = DailyGiftsPanel.Find("RewardList");
        int ChildCount = RewardGridTsf.childCount;

        if (ChildCount > 0)
        {
            if (itemsList.Count > ChildCount)
            {
                for (int i = 0; i < itemsList.Count - ChildCount; i++)
                {
                    GameObject tempObj = null;

                    for (int j = 0; j < BoxDailyObjList.Count; j++)
                    {
                        tempObj = BoxDailyObjList[j];
                        BoxDailyObjList.Remove(BoxDailyObjList[j]);
                        break;
                    }

                    // Takes a pooled slot first and clones child 0 only when the pool is empty;
                    // this needs the grid to have at least one child.
                    tempObj = tempObj != null ? tempObj : GameObject.Instantiate(RewardGridTsf.GetChild(0).gameObject) as GameObject;
                    tempObj.gameObject.SetActive(false);
                    tempObj.transform.SetParent(RewardGridTsf, false);
                    tempObj.transform.localScale = Vector3.one;
                }
            }
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            RewardGridTsf.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            Transform T = RewardGridTsf.GetChild(i);

            if (i < itemsList.Count)
            {
                T.gameObject.SetActive(true);
                int ID = itemsList[i].ItemID;
                int Num = itemsList[i].ItemNum;
                BaseItem itemData = itemsList[i];

                if (itemData != null)
                {
                    T.GetComponent<UISprite>().spriteName = itemData.ItemBottom + itemData.ItemQuality;
                    T.Find("Item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                    T.Find("Num").GetComponent<UILabel>().text = Num.ToString();

                    UIEventListener.Get(T.Find("Item").gameObject).onClick = (delegate (GameObject go)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                    });
                }
            }
            else
            {
                T.gameObject.SetActive(false);
                BoxDailyObjList.Add(T.gameObject);
            }
        }

        // Moves pooled slots out of the grid so Reposition lays out only the slots in use.
        for (int i = 0; i < BoxDailyObjList.Count; i++)
        {
            BoxDailyObjList[i].transform.SetParent(RewardGridTsf.parent, false);
        }

        RewardGridTsf.GetComponent<UIGrid>().Reposition();

        UpdateDailyGiftsData();
    }

    /// <summary>
    /// The button sprite marks whether the recharge threshold is met. The button shows only while
    /// ReceiveType is 0, Finish only while it is 1, and the tip shows the amount recharged so far.
    /// </summary>
    void UpdateDailyGiftsData()
    {
        if (nowDailyData == null) return;

        DailyGiftsPanel.Find("GetBtn").GetComponent<UISprite>().spriteName = MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.AlreadyRechargeNum < nowDailyData.RechargeNum ? "BUT_02" : "BUT_08";
        DailyGiftsPanel.Find("GetBtn").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.ReceiveType == 0);
        DailyGiftsPanel.Find("Finish").gameObject.SetActive(MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.ReceiveType == 1);
        DailyGiftsPanel.Find("Tips").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48353), MonoSingleton<ActivityDataManage>.instance.DailyPlayerData.AlreadyRechargeNum);
    }

    /// <summary>
    /// Finds the pool slot by a child name equal to the wish ID, which SetWishGridData assigns.
    /// </summary>
    void SetGrey(int id, bool IsGrey)
    {
        Utils.GreyObject(WishWillRoot.Find("RewardList/" + id), IsGrey, !IsGrey, true, true);
    }

    /// <summary>
    /// Resets every MyReward slot to an empty frame, then fills the first SelectWishList.Count
    /// slots; an entry of 0 stays blank. Tapping a filled slot removes the first matching ID and
    /// un-greys it in the pool, unless a wish was made today or a wish from an earlier day is still
    /// unclaimed today.
    /// </summary>
    void ShowSeleceGrid()
    {
        Transform MyRewardGridTsf = WishWillRoot.Find("MyReward");
        Transform T = null;
        for (int i = 0; i < MyRewardGridTsf.childCount; i++)
        {
            T = MyRewardGridTsf.GetChild(i);

            T.Find("Item").GetComponent<UISprite>().spriteName = string.Empty;
            T.GetComponent<UISprite>().spriteName = "DK_WuPin_5";
            T.Find("Num").GetComponent<UILabel>().text = string.Empty;

            if (i < MonoSingleton<ActivityDataManage>.instance.SelectWishList.Count)
            {
                if (MonoSingleton<ActivityDataManage>.instance.SelectWishList[i] == 0)
                {
                    continue;
                }
                SetWishGridData(T, MonoSingleton<ActivityDataManage>.instance.SelectWishList[i]);
                int wishID = MonoSingleton<ActivityDataManage>.instance.SelectWishList[i];

                UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject btn)
                    {
                        if (WishDay.Day == NowDay.Day)
                        {
                            if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0)
                            {
                                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40174));
                                return;
                            }
                        }
                        if (MonoSingleton<ActivityDataManage>.instance.WishTime > 0 && MonoSingleton<ActivityDataManage>.instance.WishTime > MonoSingleton<ActivityDataManage>.instance.WishGetTime)
                        {
                            if (WishDay.Day != NowDay.Day || NowDay.Year != WishDay.Year)
                            {
                                if (NowDay.Day != GetWishDay.Day || NowDay.Year != GetWishDay.Year)
                                {
                                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40175));
                                    return;
                                }
                            }
                        }
                        for (int j = 0; j < MonoSingleton<ActivityDataManage>.instance.SelectWishList.Count; j++)
                        {
                            if (wishID == MonoSingleton<ActivityDataManage>.instance.SelectWishList[j])
                            {
                                MonoSingleton<ActivityDataManage>.instance.SelectWishList.RemoveAt(j);
                                ShowSeleceGrid();
                                SetGrey(wishID, false);
                                break;
                            }
                        }
                    });
            }
        }
    }

    /// <summary>
    /// Draws one wish and renames the slot to the wish ID so SetGrey can find it. The count doubles
    /// when IsDouble is 1. Example: Num 50 shows 100.
    /// </summary>
    void SetWishGridData(Transform Tsf, int ID)
    {
        WillWishData WishData = MonoSingleton<ActivityDataManage>.instance.GetWishByID(ID);
        BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(WishData.Limit);
        if (itemData != null)
        {
            Tsf.name = ID.ToString();
            Tsf.Find("Item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
            Tsf.GetComponent<UISprite>().spriteName = itemData.ItemBottom + itemData.ItemQuality;
            Tsf.Find("Num").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.IsDouble != 1 ? WishData.Num.ToString() : (WishData.Num * 2).ToString();
        }
    }

    /// <summary>
    /// Decides whether the Active10 reward can be claimed now. Times are compared as minutes since
    /// midnight against each TimeID row's BeginTime and EndTime, with strict bounds. If the last
    /// claim (PrepraTime) was today, the claim is allowed only when now is inside a window and the
    /// last claim is outside it. Otherwise being inside a window is enough. The first matching
    /// window returns at once; if none matches, the last row checked leaves it off.
    /// </summary>
    void SetPrepareEnemy()
    {
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
        {
            if (MonoSingleton<ActivityDataManage>.instance.ActivityList[i].Type == ActiveType.Active10)
            {
                for (int j = 0; j < MonoSingleton<ActivityDataManage>.instance.ActivityList[i].TimeID.Length; j++)
                {
                    Property pro = Config.instance.GetRow(Config.Table.Time, MonoSingleton<ActivityDataManage>.instance.ActivityList[i].TimeID[j]);
                    if (pro != null)
                    {
                        double currTime = MonoSingleton<C_GameTimer>.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_Normal);
                        DateTime convertTime /*转换时间*/ = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(currTime);
                        DateTime weekOpeTime = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(MonoSingleton<ActivityDataManage>.instance.PrepraTime);
                        int iBeginTime = pro.GetProperty<int>(PID.BeginTime);
                        int iEndTime = pro.GetProperty<int>(PID.EndTime);
                        int beginT = convertTime.Hour * 60 + convertTime.Minute;
                        int endT = weekOpeTime.Hour * 60 + weekOpeTime.Minute;
                        // Example: window 720 to 840 and now 12:30 (750). A claim today at 12:10
                        // (730) is inside the window, so the reward is blocked; a claim at 08:00
                        // (480) is outside, so it is allowed.
                        if (weekOpeTime.Year == convertTime.Year && weekOpeTime.Month == convertTime.Month && weekOpeTime.Day == convertTime.Day)
                        {
                            if (beginT > iBeginTime && beginT < iEndTime)
                            {
                                if (endT < iBeginTime || endT > iEndTime)
                                {
                                    IsGetReward = true;
                                    Utils.GreyObject(transform.Find("MainContainer/BoxRight/GetPower/GetBtn"), false, true, false, false);
                                    transform.Find("MainContainer/BoxRight/GetPower/Open").gameObject.SetActive(true);
                                    return;
                                }
                            }
                            IsGetReward = false;
                            Utils.GreyObject(transform.Find("MainContainer/BoxRight/GetPower/GetBtn"), true, false, true, true);
                            transform.Find("MainContainer/BoxRight/GetPower/Open").gameObject.SetActive(false);
                        }
                        else
                        {
                            if (beginT > iBeginTime && beginT < iEndTime)
                            {
                                IsGetReward = true;
                                Utils.GreyObject(transform.Find("MainContainer/BoxRight/GetPower/GetBtn"), false, true, false, false);
                                transform.Find("MainContainer/BoxRight/GetPower/Open").gameObject.SetActive(true);
                                return;
                            }
                            IsGetReward = false;
                            Utils.GreyObject(transform.Find("MainContainer/BoxRight/GetPower/GetBtn"), true, false, true, true);
                            transform.Find("MainContainer/BoxRight/GetPower/Open").gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Fills the shooting subpanel's counts and buttons and rebuilds its task list. RecruitBtn
    /// requests the shot count, opens the shooting window and closes this one.
    /// </summary>
    void SetShootData()
    {
        Transform Shoot = transform.Find("MainContainer/BoxRight/Shoot");
        Shoot.Find("FreeNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48858), MonoSingleton<ActivityDataManage>.instance.FreeArrowNum);
        Shoot.Find("Num").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5195), MonoSingleton<ActivityDataManage>.instance.ArrowNum);

        UIEventListener.Get(Shoot.Find("RecruitBtn").gameObject).onClick = (delegate (GameObject obj)
           {
               MonoSingleton<ActivityDataManage>.Instance().ROOTSYSTEM_CS_REQ_SHOOT_COUNT();
               UIManager.Instance().OpenWindow(WinID.ActivityShoot);
               UIManager.Instance().CloseWindow(ID);
           });

        UIEventListener.Get(Shoot.Find("HelpBtn").gameObject).onClick = (delegate (GameObject obj)
           {
               UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 5192);
           });

        UIEventListener.Get(Shoot.Find("RankBtn").gameObject).onClick = (delegate (GameObject obj)
        {
            MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SHOOT_GETINFO();
            UIManager.Instance().OpenWindow(WinID.RewardRankPanel, null, 1);
        });

        Shoot.Find("RecruitBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48566);
        Shoot.Find("RankBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48836);

        WrapShoot = Shoot.Find("Task/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapShoot.onInitializeItem = InitializeShootReward;
        WrapShoot.Init(0, MonoSingleton<ActivityDataManage>.instance.ShootRewardList.Count);
    }

    /// <summary>
    /// Task wrap of the shooting subpanel, assigned by SetShootData. ReshShootRewardShow builds it
    /// when it is still null and otherwise redraws the visible rows.
    /// </summary>
    ValvaniaWrapContent WrapShoot;
    void ReshShootRewardShow()
    {
        if (WrapShoot == null)
        {
            Transform Shoot = transform.Find("MainContainer/BoxRight/Shoot");
            WrapShoot = Shoot.Find("Task/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
            WrapShoot.onInitializeItem = InitializeShootReward;
            WrapShoot.Init(0, MonoSingleton<ActivityDataManage>.instance.ShootRewardList.Count);
        }
        else
        {
            WrapShoot.RefreshChildData();
        }
    }

    /// <summary>
    /// Wrap callback; indexes outside ShootRewardList are ignored.
    /// </summary>
    private void InitializeShootReward(GameObject Obj, int Index, int DataIndex)
    {
        if (DataIndex >= 0 && DataIndex < MonoSingleton<ActivityDataManage>.instance.ShootRewardList.Count)
        {
            SetShootValue_Grid(Obj.transform, MonoSingleton<ActivityDataManage>.instance.ShootRewardList[DataIndex]);
        }
    }

    /// <summary>
    /// Draws one shooting task. RewardType 0 is claimable and a click sends the claim. Type 1 shows
    /// the other sprite and ignores clicks. Type 2 hides the button for Finish. Reward slots are
    /// pooled through TempGameObjectList like the other grids. RewardData rows are [itemID, count]
    /// pairs.
    /// </summary>
    private void SetShootValue_Grid(Transform T, ShootReward data)
    {
        if (data.RewardType != 2)
        {
            T.Find("Btn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
            T.Find("Finish").gameObject.SetActive(false);
            T.Find("Btn").gameObject.SetActive(true);
            T.Find("Btn").GetComponent<UISprite>().spriteName = data.RewardType == 0 ? "BUT_01" : "BUT_02";
        }
        else
        {
            T.Find("Btn").gameObject.SetActive(false);
            T.Find("Finish").gameObject.SetActive(true);
        }

        UIEventListener.Get(T.Find("Btn").gameObject).onClick = (delegate (GameObject go)
         {
             if (data.RewardType == 0)
             {
                 MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_GETSHOOT_AWARD(data.RewardID);
             }
         });

        T.Find("Progress").GetComponent<UILabel>().text = string.Format("{0}/{1}", MonoSingleton<ActivityDataManage>.instance.ShootNum, data.ShootNum);
        T.Find("QuestName").GetComponent<UILabel>().text = data.Description;

        Transform RewardGridTsf = T.Find("AwardList");
        int ChildCount = RewardGridTsf.childCount;

        if (RewardGridTsf.childCount > 0)
        {
            if (data.RewardData.Count > ChildCount)
            {
                for (int i = 0; i < data.RewardData.Count - ChildCount; i++)
                {
                    GameObject tempObj = null;

                    for (int j = 0; j < TempGameObjectList.Count; j++)
                    {
                        tempObj = TempGameObjectList[j];
                        TempGameObjectList.Remove(TempGameObjectList[j]);
                        break;
                    }

                    // Clones child 0 only when the shared pool is empty; this needs the grid to
                    // have at least one child.
                    tempObj = tempObj != null ? tempObj : GameObject.Instantiate(RewardGridTsf.GetChild(0).gameObject) as GameObject;
                    tempObj.gameObject.SetActive(false);
                    tempObj.transform.SetParent(RewardGridTsf, false);
                    tempObj.transform.localScale = Vector3.one;
                }
            }
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            RewardGridTsf.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            Transform Tsf = RewardGridTsf.GetChild(i);

            if (i < data.RewardData.Count)
            {
                Tsf.gameObject.SetActive(true);

                BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.RewardData[i][0]);
                if (itemData != null)
                {
                    Tsf.GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                    Tsf.Find("Border").GetComponent<UISprite>().spriteName = itemData.ItemBottom + itemData.ItemQuality;
                    Tsf.Find("Num").GetComponent<UILabel>().text = data.RewardData[i][1].ToString();

                    int ID = data.RewardData[i][0];
                    int Num = data.RewardData[i][1];

                    UIEventListener.Get(Tsf.gameObject).onClick = (delegate (GameObject go)
                     {
                         UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                     });
                }
            }
            else
            {
                Tsf.gameObject.SetActive(false);
                TempGameObjectList.Add(Tsf.gameObject);
            }
        }

        // Moves every pooled slot out of this grid before Reposition, including slots parked
        // earlier by SetDataValue_Grid.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(RewardGridTsf.parent, false);
        }

        RewardGridTsf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Draws the recruitment subpanel for ActivityDataManage.HeroId and rebinds its buttons. The
    /// slider and percent are LoveValue over the matching entry's Top. Example: 45 of 60 gives 0.75
    /// and "75%". The button text follows the range: up to Bottom, above Bottom up to Top, or above
    /// Top. An owned hero gets a greyed button and its own text.
    /// </summary>
    void SetRecruitData()
    {
        JL_Hero HeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(MonoSingleton<ActivityDataManage>.instance.HeroId);

        if (HeroData == null)
        {
            Debug.LogError("获取招募英雄失败!");
            return;
        }

        UIEventListener.Get(transform.Find("MainContainer/BoxRight/RecruitPanel/Title/BtnBuy").gameObject).onClick = (delegate (GameObject obj)
            {
                UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 5191);
            });
        UIEventListener.Get(transform.Find("MainContainer/BoxRight/RecruitPanel/Hp/BtnBuy").gameObject).onClick = (delegate (GameObject obj)
           {
               UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 5190);
           });
        transform.Find("MainContainer/BoxRight/RecruitPanel/Hp/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5189);
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.HeroRecruitList.Count; i++)
        {
            if (MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].HeroId == HeroData.ID)
            {

                transform.Find("MainContainer/BoxRight/RecruitPanel/Hp").GetComponent<UISlider>().value = (float)MonoSingleton<ActivityDataManage>.instance.LoveValue / (float)MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].Top;
                transform.Find("MainContainer/BoxRight/RecruitPanel/Hp/EXP").GetComponent<UILabel>().text = ((int)((float)MonoSingleton<ActivityDataManage>.instance.LoveValue / (float)MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].Top * 100)) + "%";

                if (MonoSingleton<ActivityDataManage>.instance.LoveValue <= MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].Bottom)
                {
                    RecruitBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5185);
                }
                if (MonoSingleton<ActivityDataManage>.instance.LoveValue > MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].Bottom && MonoSingleton<ActivityDataManage>.instance.LoveValue <= MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].Top)
                {
                    RecruitBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5186);
                }
                if (MonoSingleton<ActivityDataManage>.instance.LoveValue > MonoSingleton<ActivityDataManage>.instance.HeroRecruitList[i].Top)
                {
                    RecruitBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5187);
                }
            }
        }
        Utils.GreyObject(RecruitBtn, (HeroData.Hero_IsGet == 1), true, true, false);
        if (HeroData.Hero_IsGet == 1)
        {
            RecruitBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5188);
        }
        HeroIcon.GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + HeroData.Hero_Icon) as Texture;
        HeroName.GetComponent<UILabel>().text = Utils.ChangeColorByQuality(HeroData.Hero_Quality, HeroData.Hero_Name);
        FavorLabel.text = MonoSingleton<ActivityDataManage>.instance.LoveValue.ToString();

        GameObject T = AddValue.gameObject;
        // IsExtract is a one-shot flag: the gain text shows once, fading out over 1.5 s, and the
        // flag is cleared so later redraws hide it.
        if (MonoSingleton<ActivityDataManage>.instance.IsExtract)
        {
            MonoSingleton<ActivityDataManage>.instance.IsExtract = false;
            T.SetActive(true);
            T.GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.AddValue;
            T.GetComponent<UILabel>().alpha = 1;
            TweenAlpha.Begin(T, (0.75f * 2), 0).method = UITweener.Method.EaseIn;
        }
        else
        {
            T.SetActive(false);
        }

        RecruitPrice.GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(240).ToString();
        UIEventListener.Get(HeroIcon.gameObject).onClick = (delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, HeroData.ID);
        });
        // Refresh asks for confirmation with the price first; the request is sent only if diamonds
        // cover it at confirm time.
        UIEventListener.Get(FreshenBtn.gameObject).onClick = (delegate (GameObject obj)
        {
            int Price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(239);

            Action okCallBack = delegate ()
            {
                if (Utils.CheckCostCondition(CurrencyType.Diamond, Price))
                {
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO();
                }
            };

            UITipManager.Instance().ShowTipByID(40066, null, okCallBack, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), Price);
        });
        // Recruiting compares diamonds with the recruit price when clicked; an owned hero makes
        // the click do nothing.
        UIEventListener.Get(RecruitBtn.gameObject).onClick = (delegate (GameObject obj)
        {
            if (HeroData.Hero_IsGet == 1)
            {
                return;
            }
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < MonoSingleton<ShopUIManage>.instance.GetBuyPrice(240))
            {
                UITipManager.Instance().ShowPopupsById(1003);
            }
            else
            {
                MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_CRERUIT_HERO();
            }
        });
    }

    /// <summary>
    /// Applies a tab's header. The image comes from data.Icon, and the time label shows when
    /// TimeID[0] is nonzero; TimeID must have at least one entry. The label is moved to TextPos
    /// when three values exist and stored on the tab as TimeLabel. The fund buy button and price
    /// show only for Active_5.
    /// </summary>
    void ActiveChange(ActivityTabBtn data)
    {
        ActiveData.GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + data.Icon) as Texture;
        UILabel tempLabel = ActiveData.Find("Tips").GetComponent<UILabel>();

        if (data.TimeID.Length > 0)
        {
            ActiveData.Find("Tips").gameObject.SetActive(data.TimeID[0] != 0);
        }

        if (data.TimeID[0] > 0 && tempLabel != null)
        {
            if (data.TextPos.Length >= 3)
            {
                tempLabel.transform.localPosition = new Vector3(data.TextPos[0], data.TextPos[1], data.TextPos[2]);
            }

            data.TimeLabel = tempLabel;
        }

        int BuyPrice = Config.instance.GetRow(Config.Table.Price, 225, 0).GetProperty<int>(PID.Price);

        Transform T = ActiveData.Find("BtnBuy");
        Transform Tips1 = ActiveData.Find("Tips1");
        Utils.GreyObject(T, MonoSingleton<ActivityDataManage>.instance.IsBuy, !MonoSingleton<ActivityDataManage>.instance.IsBuy, false, false);
        T.Find("BtnName").GetComponent<UILabel>().text = MonoSingleton<ActivityDataManage>.instance.IsBuy ? Config.instance.GetTextById(48549) : Config.instance.GetTextById(48548);
        Tips1.Find("Cost").GetComponent<UILabel>().text = BuyPrice.ToString();

        // Required VIP level, read from the Union table's GrowthFund and 3 when the row or value
        // is missing.
        int Lv = 3;
        Property UnionPro = Config.instance.GetRow(Config.Table.Union, 1);

        if (UnionPro != null)
        {
            Lv = UnionPro.GetProperty<int>(PID.GrowthFund, _defaultValue: 3);
        }

        Tips1.Find("Cost/VipTips").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48777), Lv);

        T.gameObject.SetActive(data.Type == ActiveType.Active_5);
        Tips1.gameObject.SetActive(data.Type == ActiveType.Active_5);
        if (data.Type == ActiveType.Active_5)
        {
            // The VIP check comes first, then a confirm dialog with the price; the diamond check
            // and buy request run only after confirming.
            UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject obj)
            {
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel < Lv)
                {
                    UITipManager.Instance().ShowPopupsById(3148);
                    return;
                }

                Action okCallBack = delegate ()
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, BuyPrice))
                    {
                        MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_BUY_DIAMONDAWARD();
                    }
                };

                UITipManager.Instance().ShowTipByID(3149, null, okCallBack, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), BuyPrice);
            });
        }
    }

    /// <summary>
    /// Wrap callback; indexes outside TempDataList are ignored.
    /// </summary>
    private void InitializeItemGrid(GameObject Obj, int Index, int DataIndex)
    {
        if (DataIndex >= 0 && DataIndex < TempDataList.Count)
        {
            SetDataValue_Grid(Obj.transform, TempDataList[DataIndex]);
        }
    }

    /// <summary>
    /// Draws one shared grid row. IsGet swaps the button for Finish. IsMeet and the progress text
    /// come from the selected type: recharge, gem use, seven-day flag, level, or fund purchase plus
    /// level. Active_3 shows no progress text, and drawing an Active_5 row also clears
    /// IsAccessFund.
    /// </summary>
    private void SetDataValue_Grid(Transform T, Activity data)
    {
        T.Find("QuestName").GetComponent<UILabel>().text = NowSelectType == ActiveType.Active_3 ? string.Format(Config.instance.GetTextById(4024), data.ID) : data.Description;
        Transform Btn = T.Find("Btn");
        Btn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);

        Btn.gameObject.SetActive(!data.IsGet);
        T.Find("Finish").gameObject.SetActive(!Btn.gameObject.activeSelf);

        bool IsMeet = false;
        string Tips = string.Empty;
        switch (NowSelectType)
        {
            case ActiveType.Active_1:
                IsMeet = MonoSingleton<ActivityDataManage>.instance.BuyMoenyNum >= data.JudgeValue;
                Tips = MonoSingleton<ActivityDataManage>.instance.BuyMoenyNum + "/" + data.JudgeValue;
                break;
            case ActiveType.Active_2:
                IsMeet = MonoSingleton<ActivityDataManage>.instance.GemUseNum >= data.JudgeValue;
                Tips = MonoSingleton<ActivityDataManage>.instance.GemUseNum + "/" + data.JudgeValue;
                break;
            case ActiveType.Active_3:
                IsMeet = data.SevenActive == 1;
                break;
            case ActiveType.Active_4:
                IsMeet = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= data.JudgeValue;
                Tips = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level + "/" + data.JudgeValue;
                break;
            case ActiveType.Active_5:
                MonoSingleton<ActivityDataManage>.instance.IsAccessFund = false;
                IsMeet = MonoSingleton<ActivityDataManage>.instance.IsBuy && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= data.JudgeValue;
                Tips = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level + "/" + data.JudgeValue;
                break;
            case ActiveType.Active6:
                IsMeet = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= data.JudgeValue;
                Tips = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level + "/" + data.JudgeValue;
                break;
        }
        T.Find("Progress").GetComponent<UILabel>().text = Tips;

        Btn.GetComponent<UISprite>().spriteName = IsMeet ? "BUT_01" : "BUT_02";
        // Claim requests for Active_1, Active_2 and Active_4 are sent without a local check.
        // Active_3 requires IsMeet and Active_5 requires the level. Types from Active6 on send
        // nothing.
        UIEventListener.Get(Btn.gameObject).onClick = (delegate (GameObject obj)
        {
            switch (NowSelectType)
            {
                case ActiveType.Active_1:
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_FETCH_TOTAL_RECHARGE(data.JudgeValue);
                    break;
                case ActiveType.Active_2:
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME(data.JudgeValue);
                    break;
                case ActiveType.Active_3:
                    if (!IsMeet) return;
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_SEVENDAY_PRESNT_FETCH();
                    break;
                case ActiveType.Active_4:
                    MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_FECTH_LEVAWARD(data.JudgeValue);
                    break;
                case ActiveType.Active_5:
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= data.JudgeValue) MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_FECTH_DIAMONDAWARD(data.JudgeValue);
                    break;
                case ActiveType.Active6:
                    break;
                case ActiveType.Active7:
                    break;
                case ActiveType.Active8:
                    break;
                case ActiveType.Active9:
                    break;
            }
        });

        // Slot pooling as in SetShootValue_Grid, sharing TempGameObjectList. RewardNum must be at
        // least as long as RewardID, because it is read at the same index.
        Transform RewardGridTsf = T.Find("AwardList");
        int ChildCount = RewardGridTsf.childCount;

        if (RewardGridTsf.childCount > 0)
        {
            if (data.RewardID.Length > ChildCount)
            {
                for (int i = 0; i < data.RewardID.Length - ChildCount; i++)
                {
                    GameObject tempObj = null;

                    for (int j = 0; j < TempGameObjectList.Count; j++)
                    {
                        tempObj = TempGameObjectList[j];
                        TempGameObjectList.Remove(TempGameObjectList[j]);
                        break;
                    }

                    tempObj = tempObj != null ? tempObj : GameObject.Instantiate(RewardGridTsf.GetChild(0).gameObject) as GameObject;
                    tempObj.gameObject.SetActive(false);
                    tempObj.transform.SetParent(RewardGridTsf, false);
                    tempObj.transform.localScale = Vector3.one;
                }
            }
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            RewardGridTsf.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < RewardGridTsf.childCount; i++)
        {
            Transform Tsf = RewardGridTsf.GetChild(i);

            if (i < data.RewardID.Length)
            {
                Tsf.gameObject.SetActive(true);

                BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(data.RewardID[i]);
                if (itemData != null)
                {
                    Tsf.GetComponent<UISprite>().spriteName = itemData.ItemIcon;
                    Tsf.Find("Border").GetComponent<UISprite>().spriteName = itemData.ItemBottom + itemData.ItemQuality;
                    Tsf.Find("Num").GetComponent<UILabel>().text = data.RewardNum[i].ToString();

                    int ID = data.RewardID[i];
                    int Num = data.RewardNum[i];

                    UIEventListener.Get(Tsf.gameObject).onClick = (delegate (GameObject go)
                     {
                         UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                     });
                }
            }
            else
            {
                Tsf.gameObject.SetActive(false);
                TempGameObjectList.Add(Tsf.gameObject);
            }
        }

        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(RewardGridTsf.parent, false);
        }

        RewardGridTsf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Selects the tab whose type matches, clearing selection and TimeLabel on all others. If none
    /// matches, NowSelectType and NowSelectTabBtn keep their previous values, and ActiveChange
    /// needs NowSelectTabBtn to be set. SetActiveData runs before ActiveChange, in the same order
    /// as a tab click.
    /// </summary>
    void TabBtnJump(ActiveType activeType)
    {
        for (int i = 0; i < MonoSingleton<ActivityDataManage>.instance.ActivityList.Count; i++)
        {
            MonoSingleton<ActivityDataManage>.instance.ActivityList[i].TimeLabel = null;
            MonoSingleton<ActivityDataManage>.instance.ActivityList[i].IsSelect = false;
            if (MonoSingleton<ActivityDataManage>.instance.ActivityList[i].Type == activeType)
            {
                NowSelectType = activeType;
                MonoSingleton<ActivityDataManage>.instance.ActivityList[i].IsSelect = true;
                NowSelectTabBtn = MonoSingleton<ActivityDataManage>.instance.ActivityList[i];
            }
        }

        SetActiveData();
        ActiveChange(NowSelectTabBtn);
        WrapTabBtn.RefreshChildData();
    }

    /// <summary>
    /// Lowers TimeIndex by frame time while it is positive. The long-press check in ShowPoolGrid
    /// reads the same field, so this decrement adds to the measured press length.
    /// </summary>
    void Update()
    {
        if (TimeIndex > 0)
        {
            TimeIndex -= Time.deltaTime;
        }
    }
}
