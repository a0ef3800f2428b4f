/*
 * Drives a hero management window: a left list of owned heroes filtered by troop tab, and a right
 * panel whose Control children switch between level-up, strengthening, feeding and relation views
 * for the selected hero. OnInit binds static labels and click handlers. OnOpen reads the starting
 * tabs from args, subscribes to data events and loads the hero list, food list and views; OnClose
 * unsubscribes. The selection lives in NowSelectGeneraluID and NowSelectFooduID, and many views
 * re-fetch the hero or bag item by these ids rather than keep it. Requests go to HeroDataManager,
 * update events come back through UpdatePanal, RefreshPanal and UpdateResetFood to redraw, and
 * holding a selected food runs a timed eating loop in FixedUpdate that batches eat requests.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class JL_HeroControl : UIWin
{
    /// <summary>
    /// Field initializer, so it runs when the window object is constructed and Config.instance must
    /// already be usable at that point; used as the prefix before level numbers in list cells and
    /// in the name label.
    /// </summary>
    private string LEVE_MARK = Config.instance.GetTextById(4048);
    /// <summary>
    /// Troop filter tabs: index 0 is all heroes and 1 to 3 the filtered lists. OnOpen indexes this
    /// array with args[0] and casts the same number to ArmsType, so the enum values must follow
    /// this order.
    /// </summary>
    Transform[] ArmsBtn = new Transform[4];
    /// <summary>
    /// Function tabs in the order level-up, strengthen, feed, relation, matching the FunctionType
    /// checks in FunctionChange.
    /// </summary>
    Transform[] FunctionBtn = new Transform[4];

    Transform LvUpBtn_One;
    Transform LvUpBtn_Five;
    Transform EvoluationBtn;
    Transform FreeBtn;

    /// <summary>
    /// One button whose action depends on the tab: it opens the recycle window on the level,
    /// strengthen and relation tabs and asks to reset eaten food on the feed tab.
    /// </summary>
    Transform ResetButton;

    /// <summary>
    /// Current troop filter; SetDefault writes it into UIWinArgs[0].
    /// </summary>
    ArmsType NowArmsType;
    /// <summary>
    /// Current function tab; ShowGeneralInfo writes it into UIWinArgs[1], and several views and the
    /// reset button branch on it.
    /// </summary>
    FunctionType NowButtonType;

    /// <summary>
    /// Parent of the per-tab views. Child i is shown when (int)NowButtonType equals i, so the child
    /// order must follow the FunctionType values.
    /// </summary>
    Transform FunctionModelChange;

    Transform GeneralInfo;
    Transform GeneralInfo_Food;

    ValvaniaWrapContent WrapContent_General;
    ValvaniaWrapContent WrapContent_Food;

    /// <summary>
    /// Food items per row of the food grid; SetFoodData divides the item count by it to get the row
    /// count, and SetFoodGridData uses it to find each row's items.
    /// </summary>
    int FoodShowRowNum = 2;

    /// <summary>
    /// Heroes for the current troop filter, sorted in SetDefault; the hero grid's realIndex indexes
    /// this list directly.
    /// </summary>
    List<JL_Hero> ShowGeneralDataList = new List<JL_Hero>();
    /// <summary>
    /// Bag items of the food type; each grid row shows FoodShowRowNum consecutive entries.
    /// </summary>
    List<BagItem> ShowFoodDataList = new List<BagItem>();

    /// <summary>
    /// uID of the selected food item; 0 before any load and -1 when the bag holds no food.
    /// </summary>
    long NowSelectFooduID = 0;
    /// <summary>
    /// uID of the selected hero; 0 when the filtered list is empty. Most methods look the hero up
    /// again through this id instead of keeping a reference.
    /// </summary>
    long NowSelectGeneraluID = 0;

    public Transform SkillTips;

    /// <summary>
    /// Relation ids of the selected hero, set in SetRelationData and read by SetIconPos for the
    /// number of relation panels.
    /// </summary>
    int[] RelationNum;

    /// <summary>
    /// True once the player's MapId reaches the level in a system_open config row; the feed tab
    /// refuses to open while false.
    /// </summary>
    bool IsOpenFeed = false;

    public JL_HeroControl()
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("MainContainer/BtnClose").gameObject).onClick = (delegate (GameObject obj) { UIManager.Instance().CloseWindow(this.ID); });

        UIEventListener.Get(transform.Find("MainContainer/BtnHelp").gameObject).onClick = (delegate (GameObject obj) { UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 38416); });


        #region 武将界面
        // Tran_General is the Control node; its children are the per-tab views that FunctionChange
        // and SetActive toggle.
        Transform Tran_General = transform.Find("MainContainer/BoxRight/RolePanel/Control");
        FunctionModelChange = Tran_General;
        GeneralInfo = transform.Find("MainContainer/BoxRight/RolePanel/RoleInfo");
        GeneralInfo_Food = transform.Find("MainContainer/BoxRight/RolePanel/Control/Feed");

        #region 消耗界面
        Tran_General.Find("LeveUp/SkillPanel/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48499);
        // The food grid is a wrapping list: it reuses a few row objects and calls
        // OnInitializeItem_Food with the real row index to fill them.
        WrapContent_Food = Tran_General.Find("Feed/FoodList/Scroll View/FoodGrid").GetComponent<ValvaniaWrapContent>();
        WrapContent_Food.onInitializeItem = OnInitializeItem_Food;
        #endregion

        Tran_General.Find("LeveUp/LeveUpPanel/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48422);

        LvUpBtn_One = Tran_General.Find("LeveUp/LeveUpPanel/Btn1");
        LvUpBtn_One.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48419);
        LvUpBtn_Five = Tran_General.Find("LeveUp/LeveUpPanel/Btn2");
        LvUpBtn_Five.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48421);
        EvoluationBtn = Tran_General.Find("Evoluation/Btn");
        Tran_General.Find("Evoluation/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48431);
        EvoluationBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48430);
        FreeBtn = Tran_General.Find("Feed/Btn");
        FreeBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48425);
        ResetButton = transform.Find("MainContainer/BoxRight/RolePanel/ResetButton");
        ResetButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48426);

        // Feeds as many of the selected food as still fit: the remaining room for that food type,
        // capped by the owned count. Example: limit 20, eaten 15 and 3 owned gives 3; with 10
        // owned it gives 5.
        UIEventListener.Get(FreeBtn.gameObject).onClick = (delegate (GameObject obj)
        {
            // Both records are fetched by id at click time, so the button acts on whatever hero
            // and food are selected then.
            BagItem TempData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectFooduID);
            JL_Hero TempGeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);

            if (TempData != null)
            {
                int AddFoodNum = 0;
                if (TempGeneralData != null)
                {
                    // ItemType 1 to 3 picks which of the three eaten counters and limits applies;
                    // any other type leaves AddFoodNum at 0.
                    switch (TempData.ItemType)
                    {
                        case 1:
                            AddFoodNum = TempGeneralData.Hero_Food_Limit[0] - TempGeneralData.Hero_FoodLimitOne;
                            break;
                        case 2:
                            AddFoodNum = TempGeneralData.Hero_Food_Limit[1] - TempGeneralData.Hero_FoodLimitTwo;
                            break;
                        case 3:
                            AddFoodNum = TempGeneralData.Hero_Food_Limit[2] - TempGeneralData.Hero_FoodLimitThree;
                            break;
                    }

                    AddFoodNum = AddFoodNum < TempData.ItemNowNum ? AddFoodNum : TempData.ItemNowNum;
                    // OnClick_EatFood checks the limit again and shows a tip when that food type
                    // is already full.
                    OnClick_EatFood(AddFoodNum);

                    // The flying-food effect with an xN count plays only for a positive amount.
                    if (AddFoodNum > 0)
                    {
                        PlayEffict(AddFoodNum);
                    }
                }
            }
        });

        // The action depends on the tab that is current when clicked; the tab handlers set only
        // the button's label.
        UIEventListener.Get(ResetButton.gameObject).onClick = (delegate (GameObject obj)
        {
            switch (NowButtonType)
            {
                case FunctionType.ShengJi:
                case FunctionType.QiangHua:
                case FunctionType.JiBan:
                    // The recycle window receives the selected hero's uID.
                    UIManager.Instance().OpenWindow(WinID.GeneralRecycle, null, NowSelectGeneraluID);
                    break;
                case FunctionType.WeiShi:
                    // The reset price comes from the Price config table and is passed into the
                    // confirm tip for display.
                    int price = Config.instance.GetColumn<int>(Config.Table.Price, 169, 0, PID.Price, 999);
                    // The first callback is empty and the second holds the reset action. The hero
                    // is looked up again when that action runs, so it uses the selection at that
                    // moment.
                    UITipManager.Instance().ShowTipByID(37165,
                        () => { },
                        ()=> {
                            JL_Hero TempGeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);
                            if (TempGeneralData != null)
                            {
                                // Reset is requested only when at least one of the three eaten
                                // counters is positive and the player's Diamond count covers the
                                // price; otherwise a popup is shown instead.
                                if (TempGeneralData.Hero_FoodLimitOne > 0 || TempGeneralData.Hero_FoodLimitTwo > 0 || TempGeneralData.Hero_FoodLimitThree > 0)
                                {
                                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond >= price)
                                    {
                                        MonoSingleton<HeroDataManager>.Instance().SendToServerRefreshFood(NowSelectGeneraluID);
                                    }
                                    else
                                    {
                                        UITipManager.Instance().ShowPopupsById(9);
                                    }
                                }
                                else
                                {
                                    UITipManager.Instance().ShowPopupsById(37167);
                                }
                            }
                        },
                        Config.instance.GetTextById(48771), Config.instance.GetTextById(48770), price);
                    break;
            }
        });
        #endregion

        #region 武将展示界面
        // Left side: hero list, empty-list tips and a shortcut to the formation window.
        Transform Tran_GeneralShow = transform.Find("MainContainer/BoxLeft");

        Tran_GeneralShow.Find("NoDataTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        Tran_GeneralShow.Find("NoDataTips/NoDataTips_2").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        Tran_GeneralShow.Find("BtnGoToFormation/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4128);

        UIEventListener.Get(Tran_GeneralShow.Find("BtnGoToFormation").gameObject).onClick = (delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.JL_Formation);
        });

        // The hero grid is also a wrapping list; OnInitializeItem_General fills a reused cell for
        // each realIndex.
        WrapContent_General = Tran_GeneralShow.Find("RolesScrollView/HeroList").GetComponent<ValvaniaWrapContent>();
        WrapContent_General.onInitializeItem = OnInitializeItem_General;
        #endregion

        #region 类型标签切换按钮
        ArmsBtn[0] = Tran_GeneralShow.Find("TabLeft/TabAll");
        ArmsBtn[0].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48513);
        ArmsBtn[1] = Tran_GeneralShow.Find("TabLeft/TabInfantry");
        ArmsBtn[1].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48416);
        ArmsBtn[2] = Tran_GeneralShow.Find("TabLeft/TabShooter");
        ArmsBtn[2].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48417);
        ArmsBtn[3] = Tran_GeneralShow.Find("TabLeft/TabRider");
        ArmsBtn[3].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48418);

        // Each troop tab sets the filter and rebuilds the list with SetDefault(), which selects
        // the first hero of the new list.
        UIEventListener.Get(ArmsBtn[0].gameObject).onClick = (delegate (GameObject obj) { NowArmsType = ArmsType.ALL; SetDefault(); });
        UIEventListener.Get(ArmsBtn[1].gameObject).onClick = (delegate (GameObject obj) { NowArmsType = ArmsType.Arms_B; SetDefault(); });
        UIEventListener.Get(ArmsBtn[2].gameObject).onClick = (delegate (GameObject obj) { NowArmsType = ArmsType.Arms_G; SetDefault(); });
        UIEventListener.Get(ArmsBtn[3].gameObject).onClick = (delegate (GameObject obj) { NowArmsType = ArmsType.Arms_Q; SetDefault(); });
        #endregion

        #region 功能标签切换按钮
        Transform Tran_Function = transform.Find("MainContainer/BoxRight/TabTop");
        FunctionBtn[0] = Tran_Function.Find("TabLevelUp");
        FunctionBtn[0].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48419);
        FunctionBtn[1] = Tran_Function.Find("TabEvo");
        FunctionBtn[1].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48430);
        FunctionBtn[2] = Tran_Function.Find("TabFeed");
        FunctionBtn[2].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48423);
        FunctionBtn[3] = Tran_Function.Find("TabRelation");
        FunctionBtn[3].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48496);

        // Every tab handler sets NowButtonType before FunctionChange because FunctionChange,
        // ShowGeneralInfo and SetName read it. The final RefreshChildData redraws the hero cells
        // so their per-hero prompt dots follow CheckHeroPrompt for the new tab.
        UIEventListener.Get(FunctionBtn[0].gameObject).onClick = (delegate (GameObject obj)
        {
            NowButtonType = FunctionType.ShengJi;
            // The reset button label is set per tab; only the feed tab uses a different text.
            ResetButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48426);
            FunctionChange(NowButtonType);

            EatFoodPrompt();
            StrengthPrompt();
            LevelUpPrompt();
            WrapContent_General.RefreshChildData();
        });

        UIEventListener.Get(FunctionBtn[1].gameObject).onClick = (delegate (GameObject obj)
        {
            NowButtonType = FunctionType.QiangHua;
            ResetButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48426);
            FunctionChange(NowButtonType);
            EatFoodPrompt();
            StrengthPrompt();
            LevelUpPrompt();
            WrapContent_General.RefreshChildData();
        });

        UIEventListener.Get(FunctionBtn[2].gameObject).onClick = (delegate (GameObject obj)
        {
            // The feed tab switches only when IsOpenFeed is set, which OnOpen computes from MapId;
            // otherwise a tip is shown and the current tab stays.
            if (IsOpenFeed)
            {
                NowButtonType = FunctionType.WeiShi;
                ResetButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48424);
                // SetFoodData runs before FunctionChange so the attribute preview in
                // ShowGeneralInfo already uses the newly selected first food.
                SetFoodData();
                FunctionChange(NowButtonType);
                EatFoodPrompt();
                StrengthPrompt();
                LevelUpPrompt();
                WrapContent_General.RefreshChildData();
            }
            else
            {
                UITipManager.Instance().ShowTipByID(40254, (System.Action)null, string.Empty, string.Empty);
            }
        });

        UIEventListener.Get(FunctionBtn[3].gameObject).onClick = (delegate (GameObject obj)
        {
            NowButtonType = FunctionType.JiBan;
            ResetButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48426);
            FunctionChange(NowButtonType);
            // Relation data is rebuilt after the tab switch because it depends only on the
            // selected hero.
            SetRelationData();
            EatFoodPrompt();
            StrengthPrompt();
            LevelUpPrompt();
            WrapContent_General.RefreshChildData();
        });
        #endregion

        // Binds press tips to the attribute icons; see ShowAttributeTips.
        ShowAttributeTips();

        // A currency bar prefab is instantiated and parented with worldPositionStays false, so it
        // keeps its prefab layout relative to this window. It lists gold, diamond, hero experience
        // and food currency.
        GameObject currencyLayer = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> currencyDataList = new List<CurrencyData>();
        currencyDataList.Add(new CurrencyData(CurrencyType.Gold));
        currencyDataList.Add(new CurrencyData(CurrencyType.Diamond));
        currencyDataList.Add(new CurrencyData(CurrencyType.GeneralExp));
		currencyDataList.Add(new CurrencyData(CurrencyType.FoodCurrency));
        currencyLayer = GameObject.Instantiate(currencyLayer);
        currencyLayer.transform.SetParent(this.transform, false);
        currencyLayer.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48415), currencyDataList);
    }


    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);

        // args[0] and args[1] must be boxed ints: the troop tab index (0 to 3) and the
        // FunctionType value. These are the same positions that SetDefault and ShowGeneralInfo
        // write into UIWinArgs.
        int Temp_Arms = (int)args[0];
        // Listeners are added on every open and removed in OnClose, which keeps each open and
        // close pair balanced.
        AddEvent();

        // The toggle marks the tab visually; the filter itself is set on the next line rather than
        // through the tab's click handler.
        ArmsBtn[Temp_Arms].GetComponent<UIToggle>().value = true;
        NowArmsType = (ArmsType)Temp_Arms;

        int Temp_Function = (int)args[1];
        NowButtonType = (FunctionType)Temp_Function;

        // SetDefault(true) keeps the previously selected hero if that hero is still in the list,
        // so reopening restores the selection.
        SetDefault(true);

        FunctionChange(NowButtonType);
        SetFoodData();

        EatFoodPrompt();
        StrengthPrompt();
        LevelUpPrompt();

        // Called with NowSelectGeneraluID after SetDefault has settled it.
        SetEvoluationData(NowSelectGeneraluID);
        SetRelationData();

        // These calls use the same GreyObject arguments as the one-second coroutines that run
        // after each click.
        Utils.GreyObject(EvoluationBtn, false, true, true, true);
        Utils.GreyObject(LvUpBtn_One, false, true, true, true);
        Utils.GreyObject(LvUpBtn_Five, false, true, true, true);

        // Feed unlock compares the player's MapId with the Level property of a system_open config
        // row.
        Property SoldierCommandID21Config = Config.instance.GetRow(Config.Table.system_open, 15);
        int LimitLV = SoldierCommandID21Config.GetProperty<int>(PID.Level);
        IsOpenFeed = MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId >= LimitLV;

        // The feed tab is greyed while feeding is locked, and its click handler checks IsOpenFeed
        // as well.
        Utils.GreyObject(FunctionBtn[2], !IsOpenFeed, true, true, true);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the four listeners that AddEvent added, using the same delegates.
        RemoveEvent();

        // IsGeneralSelect is stored on the bag item, which outlives this window, so the selection
        // mark is cleared on close.
        BagItem OldTempData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectFooduID);
        if (OldTempData != null)
        {
            OldTempData.IsGeneralSelect = false;
        }

        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    void AddEvent()
    {
        MonoSingleton<ModuleManager>.instance.CheckModule(ModuleType.GeneralGrow);
        // Both the panel-data and the patrol-data events carry a hero uID and share UpdatePanal.
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateWuJiangPanalData, this.UpdatePanal);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateWuJiangPatrolData, this.UpdatePanal);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateResetFoodData, this.UpdateResetFood);
        CSystemEventManager.AddEventListener(ESystemEventType.JL_RefreshPanal, this.RefreshPanal);
    }

    void RemoveEvent()
    {
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateWuJiangPanalData, this.UpdatePanal);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateWuJiangPatrolData, this.UpdatePanal);
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateResetFoodData, this.UpdateResetFood);
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_RefreshPanal, this.RefreshPanal);
    }

    /// <summary>
    /// Refreshes both grids, then redraws the strengthen, info and level-up views for the hero
    /// named by the event, which may differ from the selected one; the prompt dots are updated
    /// last.
    /// </summary>
    void UpdatePanal(object obj)
    {
        // The uid comes boxed as an int or a long (the recycle reply's hero_id).
        int UpdateGeneralUID = Convert.ToInt32(obj);

        //刷新头像列表
        WrapContent_General.RefreshChildData();
        WrapContent_Food.RefreshChildData();

        // If no owned hero has this uID, a tip with the uID is shown instead of a redraw.
        JL_Hero TempGeneralData1 = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(UpdateGeneralUID);
        if (TempGeneralData1 != null)
        {
            SetEvoluationData(TempGeneralData1.uID);
            ShowGeneralInfo(TempGeneralData1);
            SetLvUpData(TempGeneralData1.uID);
        }
        else
        {
            UITipManager.Instance().ShowTip("没有找到uID为：" + UpdateGeneralUID + "的武将");
        }

        EatFoodPrompt();
        StrengthPrompt();
        LevelUpPrompt();

    }

    /// <summary>
    /// Handler for JL_RefreshPanal. SetFoodData reloads the bag's food, selects its first item and
    /// rebuilds the food grid.
    /// </summary>
    void RefreshPanal()
    {
        //刷新头像列表
        WrapContent_General.RefreshChildData();
        WrapContent_Food.RefreshChildData();

        SetFoodData();
    }

    /// <summary>
    /// Same refresh as RefreshPanal, for the reset-food event.
    /// </summary>
    void UpdateResetFood()
    {
        //刷新头像列表
        WrapContent_General.RefreshChildData();
        WrapContent_Food.RefreshChildData();

        SetFoodData();
    }

    #region 界面展示数据装载

    /// <summary>
    /// 功能切换
    /// </summary>
    /// <param name="ButtonType"></param>
    void FunctionChange(FunctionType ButtonType)
    {
        // Exactly one tab marker is active for the four known values; any other FunctionType
        // leaves all four off.
        FunctionBtn[0].Find("selected").gameObject.SetActive(ButtonType == FunctionType.ShengJi);
        FunctionBtn[1].Find("selected").gameObject.SetActive(ButtonType == FunctionType.QiangHua);
        FunctionBtn[2].Find("selected").gameObject.SetActive(ButtonType == FunctionType.WeiShi);
        FunctionBtn[3].Find("selected").gameObject.SetActive(ButtonType == FunctionType.JiBan);

        // With no heroes, the per-tab views stay as SetActive(false) left them, so an empty filter
        // shows no tab content.
        if (ShowGeneralDataList.Count > 0)
        {
            for (int i = 0; i < FunctionModelChange.childCount; i++)
            {
                // Shows only the child whose index equals the enum value; for example, a
                // FunctionType with value 2 shows the third child of Control.
                FunctionModelChange.GetChild(i).gameObject.SetActive((int)ButtonType == i);
            }

            SetName();

            JL_Hero TempData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);
            if (TempData != null)
            {
                ShowGeneralInfo(TempData);
            }
        }
    }

    /// <summary>
    /// 设置武将分类展示
    /// </summary>
    /// <param name="IsLastUID"></param>
    void SetDefault(bool IsLastUID = false)
    {
        // Records the troop filter in UIWinArgs[0], the slot that OnOpen reads as args[0].
        UIWinArgs[0] = (int)NowArmsType;

        // Each ArmsType maps to a list held by HeroDataManager; a value not listed keeps the
        // previous list.
        switch (NowArmsType)
        {
            case ArmsType.ALL:
                ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
                break;
            case ArmsType.Arms_B:
                ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_B;
                break;
            case ArmsType.Arms_G:
                ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_G;
                break;
            case ArmsType.Arms_Q:
                ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_Q;
                break;
        }

        // Sorts descending by Hero_ShangZheng, then Hero_FightATT, then Hero_Quality. Example: of
        // two heroes with ShangZheng 1 and fight 500, the one with quality 4 comes before the one
        // with quality 2, and a ShangZheng 1 hero always precedes a ShangZheng 0 hero.
        ShowGeneralDataList.Sort(delegate(JL_Hero data_A, JL_Hero data_B) {
            if (data_A.Hero_ShangZheng == data_B.Hero_ShangZheng)
            {
                if (data_A.Hero_FightATT == data_B.Hero_FightATT)
                {
                    return data_B.Hero_Quality.CompareTo(data_A.Hero_Quality);
                }
                else
                {
                    return data_B.Hero_FightATT.CompareTo(data_A.Hero_FightATT);
                }
            }
            else
            {
                return data_B.Hero_ShangZheng.CompareTo(data_A.Hero_ShangZheng);
            }
        });

        // The empty-list tip is shown only when the filtered list has no heroes.
        transform.Find("MainContainer/BoxLeft/NoDataTips").gameObject.SetActive(ShowGeneralDataList.Count == 0);

        if (ShowGeneralDataList.Count > 0)
        {
            JL_Hero TempData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);
            // The previous hero's mark is kept when restoring it and cleared otherwise, before a
            // first hero is marked below.
            if (NowSelectGeneraluID > 0 && TempData != null) { TempData.IsSelect = IsLastUID; }

            // Falls back to the first hero when not restoring the previous one, when nothing was
            // selected yet or when the selected hero is no longer owned.
            if (!IsLastUID || NowSelectGeneraluID <= 0 || TempData == null)
            {
                ShowGeneralDataList[0].IsSelect = true;
                NowSelectGeneraluID = ShowGeneralDataList[0].uID;
                TempData = ShowGeneralDataList[0];
            }

            // The info, strengthen and level-up views all redraw for the chosen hero, and
            // SetActive(true) then shows the panel for the current tab.
            ShowGeneralInfo(TempData);
            SetEvoluationData(NowSelectGeneraluID);
            SetLvUpData(NowSelectGeneraluID);
            SetActive(true);
        }
        else
        {
            // With no heroes, the selection is reset to 0 and the info rows and tab views are
            // hidden.
            NowSelectGeneraluID = 0;
            SetActive(false);
        }

        // Restarts the hero grid with the new count; SetRelationData then shows the relations, or
        // the no-relation text, for the current selection.
        WrapContent_General.Init(0, ShowGeneralDataList.Count);
        SetRelationData();
    }

    /// <summary>
    /// 武将界面展示开关
    /// </summary>
    /// <param name="IsShow"></param>
    void SetActive(bool IsShow)
    {
        // Hides or shows every child of the base info and the property grid, so an empty list
        // leaves the info area blank.
        Transform BaseInfo = GeneralInfo.Find("BaseInfo");

        for (int i = 0; i < BaseInfo.childCount; i++)
        {
            BaseInfo.GetChild(i).gameObject.SetActive(IsShow);
        }

        Transform Property = GeneralInfo.Find("Property/Grid");

        for (int i = 0; i < Property.childCount; i++)
        {
            Property.GetChild(i).gameObject.SetActive(IsShow);
        }

        // When hiding, every Control child is turned off. When showing, only the child matching
        // NowButtonType is turned on and the loop stops, so the other children keep whatever state
        // they had.
        for (int i = 0; i < FunctionModelChange.childCount; i++)
        {
            if (!IsShow)
            {
                FunctionModelChange.GetChild(i).gameObject.SetActive(IsShow);
            }
            else if ((int)NowButtonType == i)
            {
                FunctionModelChange.GetChild(i).gameObject.SetActive(IsShow);
                break;
            }
        }
    }

    /// <summary>
    /// 初始化武将属性
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    void OnInitializeItem_General(GameObject go, int wrapIndex, int realIndex)
    {
        // Indices outside the data leave the cell as it was.
        if (realIndex >= 0 && realIndex < ShowGeneralDataList.Count)
        {
            Transform ItemTran = go.transform;

            SetGeneralGridData(ItemTran, ShowGeneralDataList[realIndex]);
        }
    }

    /// <summary>
    /// 展示选择武将数据
    /// </summary>
    /// <param name="T"></param>
    /// <param name="TempData"></param>
    void SetGeneralGridData(Transform T,JL_Hero TempData)
    {
        // The cell's prompt dot follows CheckHeroPrompt, which depends on the current tab.
        bool IsCanOperation = CheckHeroPrompt(TempData);
        if (IsCanOperation)
        {
            T.Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            T.Find("Prompt").gameObject.SetActive(false);
        }
        T.Find("Icon").GetComponent<UISprite>().spriteName = TempData.Hero_Icon;
        // The border sprite name is built from the quality; quality 3 gives the name ending in _3.
        T.Find("Icon/Border").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + TempData.Hero_Quality;
        // GetOn shows for heroes with a positive Hero_ShangZheng, and PatrolOn likewise for a
        // positive Hero_IsPatrol.
        T.Find("Icon/GetOn").gameObject.SetActive(TempData.Hero_ShangZheng > 0);
        T.Find("selected").gameObject.SetActive(TempData.IsSelect);

        T.Find("PatrolOn").gameObject.SetActive(TempData.Hero_IsPatrol > 0);


        T.Find("Info/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(TempData.Hero_Quality,LEVE_MARK + TempData.Hreo_LV);
        T.Find("Info/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(TempData.Hero_Quality, TempData.Hero_Name + " +" + TempData.Hreo_StrengLV) + "[/b]";
        T.Find("Info/FigATT").GetComponent<UILabel>().text = TempData.Hero_FightATT.ToString();

        // Each Last field holds the value seen when a cell last drew this hero. A change plays the
        // upgrade effect over the role picture once and then syncs the Last field, so a redraw
        // without change plays nothing. Five fields are checked in turn, so several changes at
        // once play several effects.
        if (TempData.Hreo_LV != TempData.Hreo_LastLV)
        {
            Magic.PlayMagic("ui_3046", "@", GeneralInfo.Find("BaseInfo/RolePic"), new Vector3(0, -198, 0), GamePoolType.UIMagic, 0, null, null,null);
            TempData.Hreo_LastLV = TempData.Hreo_LV;
        }

        if(TempData.Hreo_StrengLV !=TempData.Hreo_LastStrengLV)
        {
            Magic.PlayMagic("ui_3046", "@", GeneralInfo.Find("BaseInfo/RolePic"), new Vector3(0, -198, 0), GamePoolType.UIMagic, 0, null, null, null);
            TempData.Hreo_LastStrengLV = TempData.Hreo_StrengLV;
        }

        if(TempData.Hero_FoodLimitOne != TempData.Hero_LastFoodLimitOne)
        {
            Magic.PlayMagic("ui_3046", "@", GeneralInfo.Find("BaseInfo/RolePic"), new Vector3(0, -198, 0), GamePoolType.UIMagic, 0, null, null, null);
            TempData.Hero_LastFoodLimitOne = TempData.Hero_FoodLimitOne;
        }

        if (TempData.Hero_FoodLimitTwo != TempData.Hero_LastFoodLimitTwo)
        {
            Magic.PlayMagic("ui_3046", "@", GeneralInfo.Find("BaseInfo/RolePic"), new Vector3(0, -198, 0), GamePoolType.UIMagic, 0, null, null, null);
            TempData.Hero_LastFoodLimitTwo = TempData.Hero_FoodLimitTwo;
        }

        if (TempData.Hero_FoodLimitThree != TempData.Hero_LastFoodLimitThree)
        {
            Magic.PlayMagic("ui_3046", "@", GeneralInfo.Find("BaseInfo/RolePic"), new Vector3(0, -198, 0), GamePoolType.UIMagic, 0, null, null, null);
            TempData.Hero_LastFoodLimitThree = TempData.Hero_FoodLimitThree;
        }

        // Assigning onClick replaces the handler from the cell's previous use, so a reused cell
        // always selects the hero it now shows.
        UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject obj)
        {
            // Puts the four relation panels back at y 200, -300, -800 and -1300 and each Attr at y
            // -250, undoing any shifts SetIconPos made for the previous hero.
            for (int i = 0; i < 4; i++)
            {
                Transform Temp_Tran1 = this.transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Scroll View/Panel/Type" + i);
                Temp_Tran1.localPosition = new Vector3(0, 200 - i * 500, 0);
                Temp_Tran1.Find("Attr").localPosition = new Vector3(0, -250, 0);
            }

            // The old hero's flag is cleared before the new one is set; RefreshChildData at the
            // end redraws the selected markers.
            JL_Hero OldTempData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);
            if (OldTempData != null)
            {
                OldTempData.IsSelect = false;
            }

            NowSelectGeneraluID = TempData.uID;
            TempData.IsSelect = true;

            ShowGeneralInfo(TempData);
            SetEvoluationData(TempData.uID);
            SetLvUpData(TempData.uID);
            SetRelationData();
            WrapContent_General.RefreshChildData();
        });
    }

    /// <summary>
    /// 显示武将信息
    /// </summary>
    /// <param name="data"></param>
    void ShowGeneralInfo(JL_Hero data)
    {
        // Painting backgrounds are loaded from Resources by quality; quality 2 loads
        // BG_RolePainting_2 and BG_RolePaintingL_2.
        GeneralInfo.Find("Static/PaintingBG1").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePainting_" + data.Hero_Quality) as Texture;
        GeneralInfo.Find("Static/PaintingBG3").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePaintingL_" + data.Hero_Quality) as Texture;

        // On the relation tab, the reset button appears only for heroes past level 1 or strength
        // 1; on the other tabs it is always shown.
        ResetButton.gameObject.SetActive(data.Hreo_LV > 1 || data.Hreo_StrengLV > 1 || NowButtonType != FunctionType.JiBan);

        float GeneralAtt = 0, GeneralDef = 0, GeneralHP = 0, GeneralStr = 0, GeneralSta = 0;
        float GeneralHPGrowth = 0, GeneralStrGrowth = 0, GeneralStaGrowth = 0;
        float DamageAmplification = 0;
        float DamageReduction = 0;

        // Records the tab in UIWinArgs[1], the slot that OnOpen reads as args[1].
        UIWinArgs[1] = (int)NowButtonType;

        //显示武将属性
        switch (NowButtonType)
        {
            // Fills the preview values: the next level for ShengJi, the next strength for
            // QiangHua, and the stats with the selected food for WeiShi. JiBan leaves every
            // preview at 0.
            case FunctionType.ShengJi:
                AttributeCompute.ComputeGeneralAttribute(data.ID, null, data.Hreo_LV + 1, data.Hreo_StrengLV, false,
                    ref GeneralStr, ref GeneralSta, ref GeneralAtt, ref GeneralDef, ref GeneralHP,
                    ref GeneralHPGrowth, ref GeneralStrGrowth, ref GeneralStaGrowth, ref DamageReduction, ref DamageAmplification);
                break;
            case FunctionType.QiangHua:
                AttributeCompute.ComputeGeneralAttribute(data.ID, null, data.Hreo_LV, data.Hreo_StrengLV + 1, false,
                    ref GeneralStr, ref GeneralSta, ref GeneralAtt, ref GeneralDef, ref GeneralHP,
                    ref GeneralHPGrowth, ref GeneralStrGrowth, ref GeneralStaGrowth, ref DamageReduction, ref DamageAmplification);
                break;
            case FunctionType.WeiShi:
                AttributeCompute.ComputeFoodGeneralAttribute(data.ID, NowSelectFooduID,
                    ref GeneralStr, ref GeneralSta, ref GeneralAtt, ref GeneralDef, ref GeneralHP,
                    ref GeneralHPGrowth, ref GeneralStrGrowth, ref GeneralStaGrowth, ref DamageReduction, ref DamageAmplification,
                    data.Hreo_LV, data.Hreo_StrengLV);
                break;
            case FunctionType.JiBan:
                break;
        }

        // Each plus label shows the preview minus the current value when it is positive and stays
        // empty otherwise. Example: current ATT 120 with preview 135 shows +15; on JiBan the
        // preview is 0, so with non-negative stats every plus label stays empty.
        int TempAttributeValue = 0;

        SetName();
        GeneralInfo.Find("BaseInfo/Series").GetComponent<UISprite>().spriteName = "IconBingXi_" + data.Hero_Series;
        // The role picture is loaded from Resources under UIIcon by the hero's icon name.
        GeneralInfo.Find("BaseInfo/RolePic").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + data.Hero_Icon) as Texture;

        GeneralInfo.Find("Property/Grid/ATT/num").GetComponent<UILabel>().text = data.Hero_ATT.ToString();
        TempAttributeValue = (int)GeneralAtt - data.Hero_ATT;
        GeneralInfo.Find("Property/Grid/ATT/numplus").GetComponent<UILabel>().text = TempAttributeValue <= 0 ? string.Empty : "+" + TempAttributeValue;

        GeneralInfo.Find("Property/Grid/DEF/num").GetComponent<UILabel>().text = data.Hero_DEF.ToString();
        TempAttributeValue = (int)GeneralDef - data.Hero_DEF;
        GeneralInfo.Find("Property/Grid/DEF/numplus").GetComponent<UILabel>().text = TempAttributeValue <= 0 ? string.Empty : "+" + TempAttributeValue;

        GeneralInfo.Find("Property/Grid/HP/num").GetComponent<UILabel>().text = data.Hero_HP.ToString();
        TempAttributeValue = (int)GeneralHP - data.Hero_HP;
        GeneralInfo.Find("Property/Grid/HP/numplus").GetComponent<UILabel>().text = TempAttributeValue <= 0 ? string.Empty : "+" + TempAttributeValue;

        GeneralInfo.Find("Property/Grid/STR/num").GetComponent<UILabel>().text = data.Hero_Str.ToString();
        TempAttributeValue = (int)GeneralStr - data.Hero_Str;
        GeneralInfo.Find("Property/Grid/STR/numplus").GetComponent<UILabel>().text = TempAttributeValue <= 0 ? string.Empty : "+" + TempAttributeValue;

        GeneralInfo.Find("Property/Grid/STA/num").GetComponent<UILabel>().text = data.Hero_Sta.ToString();
        TempAttributeValue = (int)GeneralSta - data.Hero_Sta;
        GeneralInfo.Find("Property/Grid/STA/numplus").GetComponent<UILabel>().text = TempAttributeValue <= 0 ? string.Empty : "+" + TempAttributeValue;

        // Damage values are fractions shown as percentages. Example: a current value of 0.15 and a
        // preview of 0.18 show 15% and +3%, because (0.18 - 0.15) * 100 rounds to 3. Gains of 0.01
        // or less stay hidden.
        GeneralInfo.Find("Property/Grid/DMG/num").GetComponent<UILabel>().text = (data.Hero_AmplifyDamage * 100) + "%";
        float Temp_Float = (float)System.Math.Round((DamageAmplification - data.Hero_AmplifyDamage) * 100, 2);
        GeneralInfo.Find("Property/Grid/DMG/numplus").GetComponent<UILabel>().text = Temp_Float > 0.01f ? "+" + Temp_Float + "%" : string.Empty;

        GeneralInfo.Find("Property/Grid/DMGRE/num").GetComponent<UILabel>().text = (data.Hero_DamageReduction * 100) + "%";
        Temp_Float = (float)System.Math.Round((DamageReduction - data.Hero_DamageReduction) * 100, 2);
        GeneralInfo.Find("Property/Grid/DMGRE/numplus").GetComponent<UILabel>().text = Temp_Float > 0.01f ? "+" + Temp_Float + "%" : string.Empty;

        // Growth values are rounded to two decimals, and their gains are shown only above 0.01.
        GeneralInfo.Find("Property/Grid/HPplus/num").GetComponent<UILabel>().text = System.Math.Round(data.Hero_HpGrowth, 2).ToString();
        Temp_Float = (float)System.Math.Round((GeneralHPGrowth - data.Hero_HpGrowth), 2);
        GeneralInfo.Find("Property/Grid/HPplus/numplus").GetComponent<UILabel>().text = Temp_Float > 0.01f ? "+" + Temp_Float : string.Empty;

        GeneralInfo.Find("Property/Grid/STRplus/num").GetComponent<UILabel>().text = System.Math.Round(data.Hero_StrGrowth, 2).ToString(); ;
        Temp_Float = (float)System.Math.Round((GeneralStrGrowth - data.Hero_StrGrowth), 2);
        GeneralInfo.Find("Property/Grid/STRplus/numplus").GetComponent<UILabel>().text = Temp_Float > 0.01f ? "+" + Temp_Float : string.Empty;

        GeneralInfo.Find("Property/Grid/STAplus/num").GetComponent<UILabel>().text = System.Math.Round(data.Hero_StaGrowth, 2).ToString();
        Temp_Float = (float)System.Math.Round((GeneralStaGrowth - data.Hero_StaGrowth), 2);
        GeneralInfo.Find("Property/Grid/STAplus/numplus").GetComponent<UILabel>().text = Temp_Float > 0.01f ? "+" + Temp_Float : string.Empty;

        // Feed limits are shown as eaten/limit per food type, such as 15/20; Hero_Food_Limit needs
        // at least three entries.
        GeneralInfo_Food.Find("Limit/Limit1").GetComponent<UILabel>().text = data.Hero_FoodLimitOne + "/" + data.Hero_Food_Limit[0];
        GeneralInfo_Food.Find("Limit/Limit2").GetComponent<UILabel>().text = data.Hero_FoodLimitTwo + "/" + data.Hero_Food_Limit[1];
        GeneralInfo_Food.Find("Limit/Limit3").GetComponent<UILabel>().text = data.Hero_FoodLimitThree + "/" + data.Hero_Food_Limit[2];
    }

    /// <summary>
    /// 初始化武将属性
    /// </summary>
    void ShowAttributeTips()
    {
        // Tip texts are listed in the order of the IconManage children; icons beyond the tenth get
        // no tip.
        string[] Str = new string[] {
            Config.instance.GetTextById(5047),
            Config.instance.GetTextById(5049),
            Config.instance.GetTextById(5051),
            Config.instance.GetTextById(5053),
            Config.instance.GetTextById(5054),
            Config.instance.GetTextById(5055),
            Config.instance.GetTextById(5056),
            Config.instance.GetTextById(5052),
            Config.instance.GetTextById(5048),
            Config.instance.GetTextById(5050)
        };

        Transform IconManage = GeneralInfo.Find("Property/IconManage");
        Transform Tips = GeneralInfo.Find("Property/Tips");
        // A single Tips object serves all icons and starts hidden.
        Tips.gameObject.SetActive(false);

        for (int i = 0; i < IconManage.childCount; i++)
        {
            if (i >= Str.Length)
                break;

            // _Name and T_Icon are declared inside the loop body, so each press handler captures
            // its own icon and text.
            string _Name = Str[i];
            Transform T_Icon = IconManage.GetChild(i);

            UIEventListener.Get(T_Icon.gameObject).onPress = (delegate (GameObject obj, bool IsPress)
            {
                // On press, the tip moves under the pressed icon, 42 units up, and shows; on
                // release it hides.
                Tips.parent = T_Icon;
                Tips.localPosition = new Vector3(0, 42, 0);

                Tips.gameObject.SetActive(IsPress);
                Tips.Find("Label").GetComponent<UILabel>().text = _Name;
            });
        }
    }

    /// <summary>
    /// Rebuilds the name label for the selected hero with a suffix chosen by tab: the level on
    /// ShengJi, +strength on QiangHua and JiBan, and none on WeiShi. Example: a strength-3 hero on
    /// the strengthen tab reads the name followed by "  +3".
    /// </summary>
    void SetName()
    {
        JL_Hero TempGeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);
        if (TempGeneralData != null)
        {
            string StrengthOrLevel = string.Empty;
            if (NowButtonType != FunctionType.WeiShi)
            {
                StrengthOrLevel = NowButtonType == FunctionType.ShengJi ? "  " + LEVE_MARK + TempGeneralData.Hreo_LV : "  +" + TempGeneralData.Hreo_StrengLV;
            }
            GeneralInfo.Find("BaseInfo/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(TempGeneralData.Hero_Quality, TempGeneralData.Hero_Name + StrengthOrLevel) + "[/b]";
        }
    }

    #region 武将升级界面展示
    /// <summary>
    /// Fills the level-up view for one hero: the skill slots and the one-level price. It also
    /// rebinds both level-up buttons to this hero's data.
    /// </summary>
    void SetLvUpData(long GeneralID)
    {
        JL_Hero GeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(GeneralID);

        if (GeneralData != null)
        {
            #region 武将技能展示
            Transform SkillList = FunctionModelChange.Find("LeveUp/SkillPanel/SkillList");
            // TempSpriteName[i] is read for every child of SkillList, so the array needs a name
            // for each child.
            string[] TempSpriteName = new string[] { "JiangJunYing_XinXi_TongShuai", "JiangJunYing_XinXi_CeLue", "JiangJunYing_XinXi_WuJi", "JiangJunYing_XinXi_JiBan" };
            for (int i = 0; i < SkillList.childCount; i++)
            {
                Transform T = SkillList.GetChild(i);
                T.GetComponent<UISprite>().spriteName = TempSpriteName[i];
                // Colliders start off and are enabled only for slots with a found skill row, so
                // empty slots ignore clicks.
                T.GetComponent<BoxCollider>().enabled = false;
                // Slots past the hero's skill list and skill id 0 both show the empty-slot text.
                if (i < GeneralData.HeroOwnSkilllList.Length)
                {
                    int SkillID = GeneralData.HeroOwnSkilllList[i];

                    if (SkillID == 0)
                    {
                        T.Find("SkillIcon").gameObject.SetActive(false);
                        T.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    }
                    else
                    {
                        // Finds the skill row for the highest level not above the strength level.
                        // Example: strength 5, with rows only at levels 1 and 3, tries 5, 4 and
                        // then 3, and uses 3; strength 0 tries nothing and leaves the slot empty.
                        int TempIndex = GeneralData.Hreo_StrengLV;
                        Property TempConfig = null;

                        while (TempConfig == null && TempIndex >= 1)
                        {
                            TempConfig = Config.Instance.GetRow(Config.Table.skill, SkillID, TempIndex);
                            TempIndex--;
                        }

                        if (TempConfig == null)
                        {
                            T.Find("SkillIcon").gameObject.SetActive(false);
                            T.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                        }
                        else
                        {
                            T.GetComponent<BoxCollider>().enabled = true;

                            T.Find("SkillIcon").gameObject.SetActive(true);
                            T.Find("SkillIcon").GetComponent<UISprite>().spriteName = TempConfig.GetProperty<string>(PID.Icon, "Null");
                            T.Find("SkillName").GetComponent<UILabel>().text = TempConfig.GetProperty<string>(PID.Name, "Null");

                            // TempConfig is declared inside this iteration, so the click opens the
                            // tip window with this slot's icon, name and description.
                            UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject obj)
                            {
                                UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null,
                                    TempConfig.GetProperty<string>(PID.Icon, "Null"),
                                    TempConfig.GetProperty<string>(PID.Name, "Null"),
                                    TempConfig.GetProperty<string>(PID.Descriptor, "Null"));
                            });
                        }
                    }
                }
                else
                {
                    T.Find("SkillIcon").gameObject.SetActive(false);
                    T.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                }
            }
            #endregion

            #region 武将升级

            Transform LvUpPrice = FunctionModelChange.Find("LeveUp/LeveUpPanel/Price");

            // The level-up table is read at the current level, except that level 100 or more reads
            // one row lower. Example: level 37 reads row 37, and level 100 reads row 99.
            int TempLV = GeneralData.Hreo_LV;
            if (TempLV >= 100)
            {
                TempLV -= 1;
            }

            Property LvUpConfig = null;

            // Quality 1 to 4 selects one of four upgrade tables; other qualities leave LvUpConfig
            // null and show the tip below.
            switch (GeneralData.Hero_Quality)
            {
                case 1:
                    LvUpConfig = Config.instance.GetRow(Config.Table.general_upgrade_green, TempLV);
                    break;
                case 2:
                    LvUpConfig = Config.instance.GetRow(Config.Table.general_upgrade_blue, TempLV);
                    break;
                case 3:
                    LvUpConfig = Config.instance.GetRow(Config.Table.general_upgrade_purple, TempLV);
                    break;
                case 4:
                    LvUpConfig = Config.instance.GetRow(Config.Table.general_upgrade_orange, TempLV);
                    break;
            }

            if (LvUpConfig != null)
            {
                LvUpPrice.Find("Gold").GetComponent<UILabel>().text = LvUpConfig.GetProperty<int>(PID.Gold, 0).ToString();
                LvUpPrice.Find("EXP").GetComponent<UILabel>().text = LvUpConfig.GetProperty<int>(PID.Exp, 0).ToString();

                // Each click greys the button, and a coroutine restores it after one second. The
                // checks run in order: the level 100 cap, the hero level against the player's
                // Level, then gold and general experience against this row's cost. The request is
                // sent only when all of them pass.
                UIEventListener.Get(LvUpBtn_One.gameObject).onClick = (delegate (GameObject obj)
                {
                    Utils.GreyObject(LvUpBtn_One.transform, true, false, true, true);
                    StartCoroutine(SetLvUpBtn_OneGary(LvUpBtn_One.gameObject));

                    if (GeneralData.Hreo_LV == 100)
                    {
                        //武将等级到达上限
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3074));
                    }
                    else if (GeneralData.Hreo_LV >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3093));
                    }
                    else if (LvUpConfig.GetProperty<int>(PID.Gold, 0) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(1002));
                    }
                    else if (LvUpConfig.GetProperty<int>(PID.Exp, 0) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralExp)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3085));
                    }
                    else
                    {
                        MonoSingleton<HeroDataManager>.Instance().SendToServerHeroLvUp(GeneralData.uID, 1);
                    }
                });

                // Same checks and the same one-row cost as the single level-up; the request passes
                // 5 as the level count.
                UIEventListener.Get(LvUpBtn_Five.gameObject).onClick = (delegate (GameObject obj)
                {
                    Utils.GreyObject(LvUpBtn_Five.transform, true, false, true, true);
                    StartCoroutine(SetLvFiveUpBtn_OneGary(LvUpBtn_Five.gameObject));

                    if (GeneralData.Hreo_LV == 100)
                    {
                        //武将等级到达上限
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3074));
                    }
                    else if (GeneralData.Hreo_LV >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3093));
                    }
                    else if (LvUpConfig.GetProperty<int>(PID.Gold, 0) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(1002));
                    }
                    else if (LvUpConfig.GetProperty<int>(PID.Exp, 0) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralExp)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3085));
                    }
                    else
                    {
                        MonoSingleton<HeroDataManager>.Instance().SendToServerHeroLvUp(GeneralData.uID, 5);
                    }
                });
            }
            else
            {
                // Shows a tip text followed by the hero uID when no upgrade row is found.
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40193) + GeneralID);
            }
            #endregion
        }
    }
    #endregion

    #region 武将强化展示
    /// <summary>
    /// 设置武将强化数据
    /// </summary>
    /// <param name="GeneralID"></param>
    void SetEvoluationData(long GeneralID)
    {
        JL_Hero GeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(GeneralID);

        if (GeneralData != null)
        {
            Transform ItemList = FunctionModelChange.Find("Evoluation/ItemList");

            // Strength levels below 20 read their own row; 20 or more reads one row lower.
            // Example: strength 7 reads row 7, and strength 20 reads row 19.
            int StrengLvConfigIndex = GeneralData.Hreo_StrengLV < 20 ? GeneralData.Hreo_StrengLV : GeneralData.Hreo_StrengLV -1;
            Property StrengthConfig = null;
            // Hero_Array 1 to 3 selects one of three strengthen tables; other values leave
            // StrengthConfig null, and the view is left untouched.
            switch (GeneralData.Hero_Array)
            {
                case 1:
                    StrengthConfig = Config.instance.GetRow(Config.Table.general_str_infantry, StrengLvConfigIndex);
                    break;
                case 2:
                    StrengthConfig = Config.instance.GetRow(Config.Table.general_str_Archers, StrengLvConfigIndex);
                    break;
                case 3:
                    StrengthConfig = Config.instance.GetRow(Config.Table.general_str_cavalry, StrengLvConfigIndex);
                    break;
            }

            bool IsCan = false;
            if (StrengthConfig != null)
            {
                // Each entry is an item id followed by the required count.
                List<int[]> strengthHeroNeedGoods = StrengthConfig.GetProperty<List<int[]>>(PID.Goods);

                for (int i = 0; i < ItemList.childCount; i++)
                {
                    Property TabelRow = null;
                    Transform T = ItemList.GetChild(i);
                    // Goods beyond the number of ItemList children are not checked, and slots
                    // beyond the goods list are hidden.
                    if (i < strengthHeroNeedGoods.Count)
                    {
                        int ItemID = strengthHeroNeedGoods[i][0];
                        int targetNum = strengthHeroNeedGoods[i][1];

                        TabelRow = Config.instance.GetTabelInID(ItemID);

                        T.gameObject.SetActive(true);
                        T.GetComponent<UISprite>().spriteName = "DK_WuPin_"+TabelRow.GetProperty<int>(PID.Quality, 1);
                        T.Find("ItemIcon").GetComponent<UISprite>().spriteName = TabelRow.GetProperty<string>(PID.Icon, "null");
                        T.Find("ItemName").GetComponent<UILabel>().text = TabelRow.GetProperty<string>(PID.Name, "null");

                        int itemHaveNum = MonoSingleton<BagDataManager>.Instance().GetPropNum(ItemID);
                        UILabel countLabel = T.Find("ItemCount").GetComponent<UILabel>();
                        countLabel.text = string.Format("{0}/{1}", itemHaveNum, targetNum);
                        bool enough = targetNum <= itemHaveNum;
                        // IsCan ends true only when every checked entry is enough: the first entry
                        // sets it, and later entries can only keep or clear it. Example: enough,
                        // enough, short gives false. With no goods, it stays false.
                        IsCan = (i == 0 || IsCan) && enough;
                        countLabel.color = enough ? Color.white : Color.red;

                        UIEventListener.Get(T.gameObject).onClick = (delegate (GameObject obj)
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail, null,  ItemID, new ItemEntity(ItemID), targetNum);
                        });
                    }
                    else
                    {
                        T.gameObject.SetActive(false);
                    }
                }

                // Rebound on each call, so the handler uses this hero and the IsCan computed here;
                // strength 20 or more only shows the cap tip.
                UIEventListener.Get(EvoluationBtn.gameObject).onClick = (delegate (GameObject obj)
                {
                    Utils.GreyObject(EvoluationBtn.transform, true, false, true, true);
                    StartCoroutine(SetEvoluationBtnGary(EvoluationBtn.gameObject));

                    if (GeneralData.Hreo_StrengLV >= 20)
                    {
                        //武将强化等级到达上限
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3078));
                    }
                    else if (IsCan)
                    {
                        MonoSingleton<HeroDataManager>.Instance().SendToServerHeroStreng(GeneralData.uID);
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(40099));
                    }
                });

                // Each currency cost is shown only when positive; the Gem column is displayed
                // under Diamond.
                Transform CostCurrency = FunctionModelChange.Find("Evoluation/Price");

                int TempNum = 0;

                TempNum = StrengthConfig.GetProperty<int>(PID.Gold, 0);
                CostCurrency.Find("Gold").GetComponent<UILabel>().text = TempNum.ToString();
                CostCurrency.Find("Gold").gameObject.SetActive(TempNum > 0);

                TempNum = StrengthConfig.GetProperty<int>(PID.Herb, 0);
                CostCurrency.Find("Herb").GetComponent<UILabel>().text = TempNum.ToString();
                CostCurrency.Find("Herb").gameObject.SetActive(TempNum > 0);

                TempNum = StrengthConfig.GetProperty<int>(PID.Gem, 0);
                CostCurrency.Find("Diamond").GetComponent<UILabel>().text = TempNum.ToString();
                CostCurrency.Find("Diamond").gameObject.SetActive(TempNum > 0);
            }
        }
    }

    /// <summary>
    /// Each of these coroutines waits one second and then calls GreyObject with the arguments that
    /// OnOpen uses for the button, reversing the call made on click.
    /// </summary>
    IEnumerator SetEvoluationBtnGary(GameObject obj)
    {
        yield return new WaitForSeconds(1.0f);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    IEnumerator SetLvUpBtn_OneGary(GameObject obj)
    {
        yield return new WaitForSeconds(1.0f);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    IEnumerator SetLvFiveUpBtn_OneGary(GameObject obj)
    {
        yield return new WaitForSeconds(1.0f);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }
    #endregion
    #endregion

    #region 食材消耗

    /// <summary>
    /// 展示选择食材
    /// </summary>
    void SetFoodData()
    {
        // Reloads the food items from the bag and selects the first one whenever there is any,
        // dropping the previous food choice.
        ShowFoodDataList = MonoSingleton<BagDataManager>.Instance().GetBagGoods(BagGoodsType.JL_Food);
        BagItem OldTempData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectFooduID);

        GeneralInfo_Food.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4407);

        // Clears the old item's flag first so that at most one food item is marked.
        if (OldTempData != null)
        {
            OldTempData.IsGeneralSelect = false;
        }
        
        if (ShowFoodDataList.Count > 0)
        {
            ShowFoodDataList[0].IsGeneralSelect = true;
            NowSelectFooduID = ShowFoodDataList[0].uID;
            // OnClick_Food fills the description and redraws the grid. NowClickFood becomes the
            // first slot of the first row object, which is the start point for eat effects.
            OnClick_Food(ShowFoodDataList[0]);
            NowClickFood = WrapContent_Food.transform.GetChild(0).GetChild(0);
            GeneralInfo_Food.Find("DESC").gameObject.SetActive(true);
            GeneralInfo_Food.Find("Label").gameObject.SetActive(false);
        }
        else
        {
            // -1 marks that there is no food; the description is hidden and the empty-bag text
            // shown.
            NowSelectFooduID = -1;
            GeneralInfo_Food.Find("DESC").gameObject.SetActive(false);
            GeneralInfo_Food.Find("Label").gameObject.SetActive(true);
        }

        // The number of rows needed for FoodShowRowNum items per row, rounded up. Example: 5 items
        // give 5 / 2 + 1 = 3 rows, and 4 items give 2.
        int Temp_Count = ShowFoodDataList.Count / FoodShowRowNum + (ShowFoodDataList.Count % FoodShowRowNum > 0 ? 1 : 0);
        WrapContent_Food.Init(0, Temp_Count);

        WrapContent_Food.RefreshChildData(true);
    }

    /// <summary>
    /// realIndex is a row index here; SetFoodGridData hides any slot whose item index passes the
    /// list end.
    /// </summary>
    void OnInitializeItem_Food(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < ShowFoodDataList.Count)
        {
            SetFoodGridData(wrapIndex, realIndex);
        }
    }

    /// <summary>
    /// 展示食材数据
    /// </summary>
    void SetFoodGridData(int GriIndex, int DataIndex)
    {
        Transform ItemTran = WrapContent_Food.transform.GetChild(GriIndex);

        // Count starts one past the row's last item and is decremented for each child from the
        // last child down, so with two children, child i shows item row*2 + i. Example: row 1
        // gives Count 4, then child 1 shows item 3 and child 0 shows item 2.
        int Count = (DataIndex + 1) * FoodShowRowNum;

        for (int i = ItemTran.childCount - 1; i >= 0; i--)
        {
            Transform Grid = ItemTran.GetChild(i);
            Count--;

            if (Count < ShowFoodDataList.Count)
            {
                BagItem TempData = ShowFoodDataList[Count];

                Grid.gameObject.SetActive(true);

                Grid.GetComponent<UISprite>().spriteName = "DK_WuPin_" + TempData.ItemQuality;
                Grid.Find("FoodIcon").GetComponent<UISprite>().spriteName = TempData.ItemIcon;
                Grid.Find("FoodName").GetComponent<UILabel>().text = TempData.ItemName(true); ;
                Grid.Find("FoodCount").GetComponent<UILabel>().text = TempData.ItemNowNum.ToString();
                Grid.Find("selected").gameObject.SetActive(TempData.IsGeneralSelect);

                // A click on an unselected food selects it and refreshes the hero preview. A click
                // on the selected food eats one and plays the effect without a count.
                UIEventListener.Get(Grid.gameObject).onClick = (delegate (GameObject obj)
                {
                    if (!TempData.IsGeneralSelect)
                    {
                        OnClick_Food(TempData);

                        JL_Hero TempGeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);
                        if (TempGeneralData != null)
                        {
                            ShowGeneralInfo(TempGeneralData);
                        }
                    }
                    else
                    {
                        NowClickFood = Grid;

                        if (OnClick_EatFood(1))
                        {
                            PlayEffict(0);
                        }
                    }
                });

                // Holding the selected food drives the FixedUpdate eating loop. Press captures the
                // labels and the eaten count and limit for the food's type; release sends any eats
                // not yet sent and clears them.
                UIEventListener.Get(Grid.gameObject).onPress = (delegate (GameObject obj, bool IsPress)
                {
                    if (TempData.IsGeneralSelect)
                    {
                        NowClickFood = Grid;

                        JL_Hero TempGeneralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);

                        if (TempGeneralData != null)
                        {
                            if (IsPress)
                            {
                                TempShowLabel = obj.transform.Find("FoodCount").GetComponent<UILabel>();

                                // ItemType picks the limit label and counters the loop uses. Any
                                // other type leaves TempShowLimitLabel null, and FixedUpdate then
                                // does nothing.
                                switch (TempData.ItemType)
                                {
                                    case 1:
                                        TempShowLimitLabel = GeneralInfo_Food.Find("Limit/Limit1").GetComponent<UILabel>();
                                        NowEatMaxFoodCount = TempGeneralData.Hero_Food_Limit[0];
                                        NowEatFoodCount = TempGeneralData.Hero_FoodLimitOne;
                                        break;
                                    case 2:
                                        TempShowLimitLabel = GeneralInfo_Food.Find("Limit/Limit2").GetComponent<UILabel>();
                                        NowEatMaxFoodCount = TempGeneralData.Hero_Food_Limit[1];
                                        NowEatFoodCount = TempGeneralData.Hero_FoodLimitTwo;
                                        break;
                                    case 3:
                                        TempShowLimitLabel = GeneralInfo_Food.Find("Limit/Limit3").GetComponent<UILabel>();
                                        NowEatMaxFoodCount = TempGeneralData.Hero_Food_Limit[2];
                                        NowEatFoodCount = TempGeneralData.Hero_FoodLimitThree;
                                        break;
                                }
                            }
                            else
                            {
                                // The pending count is sent before the shared reset below sets
                                // EatTempNum to zero.
                                if (EatTempNum > 0)
                                {
                                    OnClick_EatFood(EatTempNum);
                                    EatTempNum = 0;
                                }

                                TempShowLabel = null;
                                TempShowLimitLabel = null;

                                NowEatMaxFoodCount = 0;
                                NowEatFoodCount = 0;
                            }

                            // Both press and release reset the loop counters and set the first
                            // interval to 0.5 seconds.
                            IsEatFood = IsPress;

                            NowFoodCount = TempData.ItemNowNum;
                            NowEatCount_ToS = 0;
                            EatFoodTime = 0.5f;
                            EatTempNum = 0;
                        }
                    }
                });
            }
            else
            {
                Grid.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Moves the selection flag from the old food item to this one and fills its attribute text. It
    /// picks the type icon for ItemType 1 to 3 and redraws the grid so the markers follow.
    /// </summary>
    void OnClick_Food(BagItem TempData)
    {
        BagItem OldTempData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectFooduID);
        if (OldTempData != null)
        {
            OldTempData.IsGeneralSelect = false;
        }

        NowSelectFooduID = TempData.uID;
        TempData.IsGeneralSelect = true;

        // FoodAttr[0] is a config row id whose Name is shown, and FoodAttr[1] is the amount,
        // giving a name followed by something like +5.
        GeneralInfo_Food.Find("DESC").GetComponent<UILabel>().text = Config.Instance.GetTabelRowValueInID(TempData.FoodAttr[0]).GetProperty<string>(PID.Name, string.Empty) + "+" + TempData.FoodAttr[1];
        string SpriteName = string.Empty;
        switch(TempData.ItemType)
        {
            case 1:
                SpriteName = "kitchen_Icon_vegetable";
                break;
            case 2:
                SpriteName = "kitchen_Icon_egg";
                break;
            case 3:
                SpriteName = "kitchen_Icon_meat";
                break;
        }
        GeneralInfo_Food.Find("DESC/FoodQuality").GetComponent<UISprite>().spriteName = SpriteName;
        WrapContent_Food.RefreshChildData();
    }

    /// <summary>
    /// Returns true when a request was sent. It refuses with a tip when the hero has reached the
    /// limit for the food's type; the requested amount itself is not compared with the remaining
    /// room or the owned count here. Returns false when the food or the hero is not found.
    /// </summary>
    bool OnClick_EatFood(int _EatFoodNum)
    {
        BagItem TempFoodData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectFooduID);
        JL_Hero TempGenralData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);

        if(TempFoodData != null && TempGenralData != null)
        {
            switch (TempFoodData.ItemType)
            {
                case 1:
                    if (TempGenralData.Hero_FoodLimitOne >= TempGenralData.Hero_Food_Limit[0])
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40194)); return false;
                    }
                    break;
                case 2:
                    if (TempGenralData.Hero_FoodLimitTwo >= TempGenralData.Hero_Food_Limit[1])
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40195)); return false;
                    }
                    break;
                case 3:
                    if (TempGenralData.Hero_FoodLimitThree >= TempGenralData.Hero_Food_Limit[2])
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40196)); return false;
                    }
                    break;
            }

            MonoSingleton<HeroDataManager>.Instance().SendToServerHeroFood(NowSelectGeneraluID, TempFoodData.ItemID, _EatFoodNum);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Countdown to the next single eat while holding; it gets shorter as the hold goes on.
    /// </summary>
    float EatFoodTime = 0.5f;
    /// <summary>
    /// Countdown to the next batched send of EatTempNum.
    /// </summary>
    float SendMesageTime = 0.5f;

    /// <summary>
    /// Labels updated live while holding: the pressed slot's count and the limit line for the food
    /// type.
    /// </summary>
    UILabel TempShowLabel;
    UILabel TempShowLimitLabel;

    /// <summary>
    /// Owned count at press time, decremented on each eat for display.
    /// </summary>
    int NowFoodCount;

    int NowEatFoodCount;
    int NowEatMaxFoodCount;

    bool IsEatFood = false;

    /// <summary>
    /// NowEatCount_ToS counts the eats in this hold and sets the pace; EatTempNum counts the eats
    /// not yet sent.
    /// </summary>
    int NowEatCount_ToS = 0;
    int EatTempNum = 0;


    /// <summary>
    /// Runs the hold-to-eat loop. Inside FixedUpdate, Time.deltaTime gives the fixed timestep, so
    /// the timing follows physics steps.
    /// </summary>
    void FixedUpdate()
    {
        if (IsEatFood && TempShowLabel != null && TempShowLimitLabel != null)
        {
            EatFoodTime -= Time.deltaTime;

            if (EatFoodTime <= 0)
            {
                // Stops when the eaten count plus this hold reaches the limit, or when the
                // displayed stock reaches 0. Any unsent eats are sent first.
                if (NowEatFoodCount + NowEatCount_ToS >= NowEatMaxFoodCount || NowFoodCount <= 0)
                {
                    if(EatTempNum>0)
                    {
                        OnClick_EatFood(EatTempNum);
                        EatTempNum = 0;
                    }
                    IsEatFood = false;
                    return;
                }

                PlayEffict(0);
                TempShowLabel.text = (NowFoodCount--).ToString();

                // Shows the eaten count after this eat; for example, with 3 eaten before the hold,
                // the first eat shows 4/limit.
                TempShowLimitLabel.text = (NowEatFoodCount + NowEatCount_ToS + 1) + "/" + NowEatMaxFoodCount;

                NowEatCount_ToS++;
                EatTempNum++;

                // Interval after this eat: 0.5 s after the first, 0.4 s from the 2nd, 0.3 s from
                // the 4th and 0.1 s from the 8th, so a long hold speeds up.
                if (NowEatCount_ToS >= 8)
                {
                    EatFoodTime = 0.1f;
                }
                else if (NowEatCount_ToS >= 4)
                {
                    EatFoodTime = 0.3f;
                }
                else if (NowEatCount_ToS >= 2)
                {
                    EatFoodTime = 0.4f;
                }
                else if (NowEatCount_ToS >= 0)
                {
                    EatFoodTime = 0.5f;
                }
            }

            // Separately from the eat pace, unsent eats go out as one request every half second;
            // for example, three eats within one window become a single request for 3.
            SendMesageTime -= Time.deltaTime;
            if (SendMesageTime <= 0 && EatTempNum > 0)
            {
                OnClick_EatFood(EatTempNum);
                SendMesageTime = 0.5f;
                EatTempNum = 0;
            }
        }
    }

    /// <summary>
    /// Pool of effect objects; an inactive entry is reused before a new one is loaded.
    /// </summary>
    List<Transform> EffictList = new List<Transform>();
    /// <summary>
    /// Ever-increasing sprite depth, so each new effect draws above the older ones.
    /// </summary>
    int Depth;
    /// <summary>
    /// Slot the effect flies from; set by food clicks, presses and SetFoodData.
    /// </summary>
    Transform NowClickFood;


    Transform CreateEffict()
    {
        BagItem TempData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectFooduID);

        string SpriteName = string.Empty;
        Vector3 TargetPos = Vector3.zero;

        if (TempData != null)
        {
            SpriteName = TempData.ItemIcon;

            // The flight ends at the limit area for the food type: x -140, 30 or 200 at y -220.
            // Other types fly to the panel origin.
            switch (TempData.ItemType)
            {
                case 1:
                    TargetPos = new Vector3(-140, -220, 0);
                    break;
                case 2:
                    TargetPos = new Vector3(30, -220, 0);
                    break;
                case 3:
                    TargetPos = new Vector3(200, -220, 0);
                    break;
            }
        }

        TweenPosition _TweenPosition = null;

        for (int i = 0; i < EffictList.Count; i++)
        {
            if (!EffictList[i].gameObject.activeSelf)
            {
                EffictList[i].gameObject.SetActive(true);
                EffictList[i].GetComponent<UISprite>().depth = Depth++;
                EffictList[i].GetComponent<UISprite>().spriteName = SpriteName;
                // Parenting under the clicked slot at local zero, then moving to EffictPanel with
                // the world position kept, makes the tween start at the slot's position in the
                // panel's space.
                EffictList[i].parent = NowClickFood;
                EffictList[i].localScale = Vector3.one;
                EffictList[i].localPosition = Vector3.zero;
                EffictList[i].SetParent(this.transform.Find("MainContainer/EffictPanel"));
                _TweenPosition = EffictList[i].GetComponent<TweenPosition>();
                _TweenPosition.from = EffictList[i].localPosition;
                _TweenPosition.to = TargetPos;
                return EffictList[i];
            }
        }

        GameObject EffictPrefab = Resources.Load("UI/CommonPrefab/EatFoodEffict") as GameObject;
        EffictPrefab = GameObject.Instantiate<GameObject>(EffictPrefab);
        EffictPrefab.SetActive(true);
        Transform TempTran = EffictPrefab.transform;

        TempTran.parent = NowClickFood;
        TempTran.localScale = Vector3.one;
        TempTran.localPosition = Vector3.zero;
        TempTran.SetParent(this.transform.Find("MainContainer/EffictPanel"));

        TempTran.GetComponent<UISprite>().depth = Depth++;

        _TweenPosition = TempTran.GetComponent<TweenPosition>();

        // Only effects with a TweenPosition get the deactivate-on-finish hook and join the pool.
        // The finished tween turns the object off, which frees it for reuse.
        if (_TweenPosition != null)
        {
            _TweenPosition.from = TempTran.localPosition;
            _TweenPosition.to = TargetPos;
            EventDelegate.Set(_TweenPosition.onFinished, () =>
            {
                _TweenPosition.gameObject.SetActive(false);
            });

            EffictList.Add(TempTran);
        }

        return TempTran;
    }

    /// <summary>
    /// A Num greater than 0 shows an xN count on the effect, such as x5; both tweens restart from
    /// the beginning each time.
    /// </summary>
    void PlayEffict(int Num = 0)
    {
        Transform Temp_T1 = CreateEffict();
        UILabel Temp_Num = Temp_T1.Find("Num").GetComponent<UILabel>();
        Temp_Num.gameObject.SetActive(false);

        if (Num > 0)
        {
            Temp_Num.gameObject.SetActive(true);
            Temp_Num.text = " x" + Num;
        }

        Temp_T1.GetComponent<TweenPosition>().ResetToBeginning();
        Temp_T1.GetComponent<TweenPosition>().Play(true);

        Temp_T1.GetComponent<TweenScale>().ResetToBeginning();
        Temp_T1.GetComponent<TweenScale>().Play(true);
    }
    #endregion

    #region 武将羁绊
    /// <summary>
    /// 羁绊展示
    /// </summary>
    void SetRelationData()
    {
        // Builds up to four relation panels for the selected hero. Each panel lists the heroes and
        // the soldier that make up one relation and greys the members that are not owned.
        Transform Tran_Relation = transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Scroll View");

        Tran_Relation.gameObject.SetActive(true);

        JL_Hero TempData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneraluID);

        // No hero, or a first relation id of 0, shows the no-relation text instead of the scroll
        // view.
        if (TempData == null)
        {
            Tran_Relation.gameObject.SetActive(false);
            transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Label").gameObject.SetActive(true);
            transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4406);
            return;
        }

        RelationNum = TempData.Relation;

        transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Label").gameObject.SetActive(false);

        if (RelationNum[0] == 0)
        {
            Tran_Relation.gameObject.SetActive(false);
            transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Label").gameObject.SetActive(true);
            transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4406);
            return;
        }

        // Panels beyond the relation count are hidden, and every icon is hidden first, so only the
        // icons filled below show.
        for (int i = 0; i < 4; i++)
        {
            Transform Tran_RelationBG = Tran_Relation.Find("Panel/Type" + i);
            Tran_RelationBG.gameObject.SetActive(i < RelationNum.Length);

            for (int j = 0; j < 4; j++)
            {
                Transform Tran_IconBG = Tran_RelationBG.Find("GeneralList/Icon_" + j);
                Tran_IconBG.gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < RelationNum.Length; i++)
        {
            int HaveCount = 0;

            // GetRelationData loads one relation into TempData's Descriptor, RelationName,
            // Trigger_Data and SoliderRelation, which the rest of this iteration reads.
            TempData.GetRelationData(TempData.Relation[i]);

            Transform Temp_Tran = Tran_Relation.Find("Panel/Type" + i);

            // The description starts with one color tag and switches to the grey tag below when
            // any member is not owned.
            Temp_Tran.Find("Attr/Attr1").GetComponent<UILabel>().text = "[00FF16]" + TempData.Descriptor;
            Temp_Tran.Find("Title/TitleName").GetComponent<UILabel>().text = TempData.RelationName;

            // A null member list ends the whole method and leaves the later panels as they were
            // reset above.
            if (TempData.Trigger_Data == null)
            {
                Debug.LogError("武将ID为空");
                return;
            }

            if (TempData.SoliderRelation == null)
            {
                return;
            }

            // Walks the hero members first, then the soldier: j below Trigger_Data.Length is a
            // hero, and past it is the soldier at SoliderRelation[0]. When SoliderRelation[0] is 0
            // there is no soldier, and the walk stops after the heroes.
            for (int j = 0; j < TempData.Trigger_Data.Length + TempData.SoliderRelation.Length; j++)
            {
                if (TempData.SoliderRelation[0] == 0 && TempData.Trigger_Data.Length <= j)
                {
                    break;
                }

                // A 0 at Trigger_Data[0] means there is no leading hero: j 0 is skipped and the
                // icons shift one slot left.
                if (j == 0 && TempData.Trigger_Data[0] == 0)
                {
                    continue;
                }

                // Example: Trigger_Data {7, 8} with a soldier fills Icon_0 to Icon_2 directly by
                // j; Trigger_Data {0} with a soldier skips j 0 and fills Icon_0 with the soldier
                // at j 1.
                Transform Tran_IconBG = TempData.Trigger_Data[0] != 0 ? Temp_Tran.Find("GeneralList/Icon_" + j) : Temp_Tran.Find("GeneralList/Icon_" + (j - 1));
                Tran_IconBG.gameObject.SetActive(true);
                // HaveCount counts the icons shown for this relation and decides the layout below.
                HaveCount++;
                if (TempData.Trigger_Data.Length <= j)
                {

                    Tran_IconBG.GetComponent<UISprite>().spriteName = MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Icon;
                    Tran_IconBG.Find("Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Quality;
                    Tran_IconBG.Find("SkillName").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Quality, MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Name) + "[/b]";
                }
                else if (TempData.Trigger_Data[0] == 0)
                {
                    Tran_IconBG.GetComponent<UISprite>().spriteName = MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Icon;
                    Tran_IconBG.Find("Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Quality;
                    Tran_IconBG.Find("SkillName").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Quality, MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_Name) + "[/b]";
                }
                else
                {
                    Tran_IconBG.GetComponent<UISprite>().spriteName = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_Icon;
                    Tran_IconBG.Find("Border").GetComponent<UISprite>().spriteName = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_Bottom + MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_Quality;
                    Tran_IconBG.Find("SkillName").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_Quality, MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_Name) + "[/b]";
                }

                // Greys the icon of any member whose IsGet is 0 and recolors the description, so
                // one unowned member marks the whole relation.
                if (TempData.Trigger_Data.Length <= j)
                {
                    Utils.GreyObject(Tran_IconBG, MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_IsGet == 0, MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_IsGet == 0, true, true);
                    if (MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_IsGet == 0)
                    {
                        Temp_Tran.Find("Attr/Attr1").GetComponent<UILabel>().text = "[A0A0A0]" + TempData.Descriptor;
                    }
                }
                else if (TempData.Trigger_Data[0] == 0 && j == 0)
                {
                    Utils.GreyObject(Tran_IconBG, MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_IsGet == 0, MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_IsGet == 0, true, true);
                    if (MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(TempData.SoliderRelation[0]).ShiBing_IsGet == 0)
                    {
                        Temp_Tran.Find("Attr/Attr1").GetComponent<UILabel>().text = "[A0A0A0]" + TempData.Descriptor;
                    }
                }
                else
                {
                    Utils.GreyObject(Tran_IconBG, MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_IsGet == 0, MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_IsGet == 0, true, true);
                    if (MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.Trigger_Data[j]).Hero_IsGet == 0)
                    {
                        Temp_Tran.Find("Attr/Attr1").GetComponent<UILabel>().text = "[A0A0A0]" + TempData.Descriptor;
                    }
                }
            }

            // With two or more icons, Icon_0 starts at x -80; a single icon is centered at x 0.
            Transform Tran_FirstIcon = Temp_Tran.Find("GeneralList/Icon_0");
            Tran_FirstIcon.localPosition = new Vector3(-80, 0, 0);

            if(HaveCount == 1)
            {
                Tran_FirstIcon.localPosition = new Vector3(0, 0, 0);
            }

            // Relations with at most two members including a soldier, or at most two heroes
            // without one, get the compact layout from SetIconPos.
            if(TempData.Trigger_Data.Length + TempData.SoliderRelation.Length <= 2 && TempData.SoliderRelation[0] != 0)
            {
                SetIconPos(i);
            }
            else if (TempData.Trigger_Data.Length <= 2 && TempData.SoliderRelation[0] == 0)
            {
                SetIconPos(i);
            }
        }
    }

    /// <summary>
    /// 设置只有一个武将时 对应的视图高度
    /// </summary>
    /// <param name="i"></param>
    void SetIconPos(int i)
    {
        // Compacts relation panel i: moves its Attr block up 180 and shifts every later panel up
        // 180. Example from the reset positions, with Type0 at 200 and Type1 at -300: a call for 0
        // moves Type0's Attr from -250 to -70 and Type1 to -120.
        Transform Tran_Relation = transform.Find("MainContainer/BoxRight/RolePanel/Control/Relation/Scroll View");
        Tran_Relation.GetComponent<UIScrollView>().ResetPosition();
        Transform Temp_Tran1 = Tran_Relation.Find("Panel/Type" + i);
        Temp_Tran1.gameObject.SetActive(true);

        if(i < 3)
        {
            // If the next panel is active and less than 500 below this one, the compaction has
            // already happened. In the example the gap is then 320, so a second call returns
            // early.
            if(Tran_Relation.Find("Panel/Type" + (i + 1)).gameObject.activeSelf)
            {
                Vector3 Temp_Vec3_0 = Tran_Relation.Find("Panel/Type" + i).localPosition;
                if (Temp_Vec3_0.y - Tran_Relation.Find("Panel/Type" + (i + 1)).localPosition.y < 500)
                {
                    return;
                }
            }
        }

        Transform Temp_Attr = Temp_Tran1.Find("Attr");
        Vector3 Temp_Vec3 = Temp_Attr.localPosition;
        // Attr moves only when its y is at least -250 and below -70; after one move it sits at -70
        // and is not moved again.
        if (Temp_Vec3.y < -70)
        {
            Vector3 Temp_Vec3_1 = Temp_Tran1.Find("Attr").localPosition;
            if (Temp_Vec3_1.y >= -250)
            {
                Temp_Tran1.Find("Attr").localPosition = new Vector3(Temp_Tran1.Find("Attr").localPosition.x, Temp_Tran1.Find("Attr").localPosition.y + 180, Temp_Tran1.Find("Attr").localPosition.z);
            }
        }
        // Panels after i, up to the relation count, move up, so each compacted panel pulls the
        // rest together.
        for (int h = i + 1; h < RelationNum.Length; h++)
        {
            Transform Temp_Tran2 = Tran_Relation.Find("Panel/Type" + h);

            Temp_Tran2.localPosition = new Vector3(Tran_Relation.Find("Panel/Type" + h).localPosition.x, Tran_Relation.Find("Panel/Type" + h).localPosition.y + 180, Tran_Relation.Find("Panel/Type" + h).localPosition.z);
        }
    }
    #endregion

    #region 红点提示
    /// <summary>
    /// Tab dots come from PromptManager checks.
    /// </summary>
    void LevelUpPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckShangZhenWuJiangLevelUp())
        {
            FunctionBtn[0].Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            FunctionBtn[0].Find("Prompt").gameObject.SetActive(false);
        }
    }

    void StrengthPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckShangZhenWuJiangStrength())
        {
            FunctionBtn[1].Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            FunctionBtn[1].Find("Prompt").gameObject.SetActive(false);
        }
    }

    void EatFoodPrompt()
    {
        // The feed dot also requires the GeneralGrow module to be open.
        if(MonoSingleton<PromptManager>.Instance().CheckShangZhenWuJiangWeiShi() && MonoSingleton<ModuleManager>.Instance().CheckModuleOpen(ModuleType.GeneralGrow))
        {
            FunctionBtn[2].Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            FunctionBtn[2].Find("Prompt").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Per-hero dot for the current tab; the relation tab and any other value show no dot.
    /// </summary>
    bool CheckHeroPrompt(JL_Hero HeroData)
    {
        switch (NowButtonType)
        {
            case FunctionType.ShengJi:
                return MonoSingleton<PromptManager>.Instance().CheckHeroLevelUp(HeroData);
            case FunctionType.QiangHua:
                return MonoSingleton<PromptManager>.Instance().CheckHeroStrength(HeroData);
            case FunctionType.WeiShi:
                return MonoSingleton<PromptManager>.Instance().CheckHeroCanWeiShi(HeroData);
            default:
                return false;
        }
    }

    #endregion
}
