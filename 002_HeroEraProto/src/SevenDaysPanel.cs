/*
 * Runs the seven-day activity window. It has seven day buttons along the top, a wrap list of
 * activity tabs for the chosen day, and on the right either a task grid (BoxRight1, tab UIType 1)
 * or a single discounted offer (BoxRight2, any other UIType). The chosen day flows through
 * TopBtnChange into AddTaskData, which fills TitleDataList and picks the first tab. AddGriTaskData
 * then fills TaskDataList or TaskData, and the wrap contents call back per row to draw them.
 * Selection lives in IsSelect flags on entries shared with DayGuideDataManager, so the flags must
 * be set before the wrap contents are reinitialised or refreshed. Red dots are recomputed by
 * UpdatePrompt, and task updates arrive through JL_UpdateTaskSevenDayActive only while the window
 * is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/**@description 七日活动特价界面*/
public class SevenDaysPanel : UIWin
{
    /**@description 所有节点*/
    ValvaniaWrapContent WrapTabBtn;//列表table
    /// <summary>
    /// Wrap content inside BoxRight1 whose rows are drawn from TaskDataList by InitializeItemGrid.
    /// </summary>
    ValvaniaWrapContent WrapActiveGrid;
    /// <summary>
    /// Shown when the selected tab's UIType is 1; TableBtn2 is shown for any other UIType, and the
    /// two are switched together so exactly one is visible while a tab exists.
    /// </summary>
    Transform TableBtn1;//列表1
    Transform TableBtn2;//列表2
    UIScrollView ScrollView;
    /**@description 所有数据*/
    private List<GameObject> TempGameObjectList = new List<GameObject>();
    /// <summary>
    /// Activity entries (tabs) for NowSelectDay, rebuilt by AddTaskData; they are the same objects
    /// held in SevenDayActiveAllDictionary, so IsSelect writes here also change the manager's
    /// entries.
    /// </summary>
    private List<SevenDayActiveData> TitleDataList = new List<SevenDayActiveData>();
    /// <summary>
    /// Tasks for the selected tab when its UIType is 1, filled by AddGriTaskData.
    /// </summary>
    private List<SevenDayActiveData> TaskDataList = new List<SevenDayActiveData>();
    /// <summary>
    /// Single offer drawn by SetDataValue; AddGriTaskData replaces it with a new instance on each
    /// call, and SetDataValue hides the panel when its ID is not positive.
    /// </summary>
    private SevenDayActiveData TaskData = new SevenDayActiveData();
    /// <summary>
    /// Day key 1 to 7 whose tabs are shown; it may be later than Today, which hides the action
    /// buttons.
    /// </summary>
    private int NowSelectDay = 1;
    /// <summary>
    /// Current open day capped at 7 by TopBtnChange; days after it are greyed and get no red dot.
    /// </summary>
    private int Today = 1;
    /// <summary>
    /// NGUI bold prefix for reward counts, so a count of 5 shows as "[b]x5".
    /// </summary>
    private readonly string NUM_X = "[b]x";

    /// <summary>
    /// Runs once per window: wires the close and help buttons, caches the nodes, and registers the
    /// per-row callbacks that the wrap contents call during Init and RefreshChildData.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(this.transform.Find("MainContainer/BtnClose").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.SevenDaysPanel);
        };
        // The help text is set once here; BtnHelp only shows the panel, and a click on its Mask
        // hides it again.
        Transform HelpT = this.transform.Find("QuestionPanel");
        HelpT.gameObject.SetActive(false);
        HelpT.Find("BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(39257);
        UIEventListener.Get(this.transform.Find("MainContainer/BtnHelp").gameObject).onClick = (GameObject obj) => 
        {
            HelpT.gameObject.SetActive(true);
        };
        UIEventListener.Get(HelpT.Find("Mask").gameObject).onClick = (GameObject obj) =>
        {
            HelpT.gameObject.SetActive(false);
        };
        TableBtn1 = this.transform.Find("MainContainer/BG/BoxRight1");
        TableBtn2 = this.transform.Find("MainContainer/BG/BoxRight2");
        WrapTabBtn = this.transform.Find("MainContainer/BG/BoxLeft/ScrollView/TabList").GetComponent<ValvaniaWrapContent>();
        // The wrap content asks this callback to draw each visible row by data index, so
        // TitleDataList must be filled before any Init call.
        WrapTabBtn.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.InitializeItemTabBtn);
        WrapActiveGrid = this.transform.Find("MainContainer/BG/BoxRight1/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        ScrollView = this.transform.Find("MainContainer/BG/BoxRight1/ScrollView").GetComponent<UIScrollView>();
        WrapActiveGrid.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.InitializeItemGrid);
    }

    /// <summary>
    /// Asks the data manager for task data of the seven-day type, then builds the view from the
    /// current cached data. TopBtnChange(true) selects today and fills both lists before the Init
    /// calls read their counts.
    /// </summary>
    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        MonoSingleton<DayGuideDataManager>.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(HeroEraProto.TaskType.SevenDay_Task_Type);
        this.TopBtnChange(true);
        // Returns the task grid to its start position on every open.
        this.ScrollView.ResetPosition();
        this.WrapTabBtn.Init(0, TitleDataList.Count);
        this.WrapActiveGrid.Init(0, TaskDataList.Count);
        // Paired with RemoveListener in OnClose, so updates only reach an open window.
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateTaskSevenDayActive, this.UpdateTaskSevenDayActive);
        UpdatePrompt();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Triggering UpdateMainPlanePrompt after the listener is removed lets the main screen
        // recompute its red dot once the user leaves.
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateTaskSevenDayActive, this.UpdateTaskSevenDayActive);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    //刷新表格的数据信息。
    private void UpdateTaskSevenDayActive(object obj)
    {
        // The payload must be a boxed bool. True means a full rebuild: today is reselected and
        // both lists are rebuilt. False keeps the current day and tab, redraws only the visible
        // rows, and refreshes the offer panel.
        var change = (bool)obj;
        if (change)
        {
            this.TopBtnChange(change);
            this.WrapTabBtn.Init(0, TitleDataList.Count);
            this.WrapActiveGrid.Init(0, TaskDataList.Count);
        }
        else
        {
            this.WrapTabBtn.RefreshChildData(false);
            this.WrapActiveGrid.RefreshChildData(false);
            SetDataValue();
        }
        
        UpdatePrompt();
    }
    
    //上面的按钮变化
    private void TopBtnChange(bool IsOpen = false)
    {
        // Caps the open day at 7, so NowOpenServerDay 3 gives 3 and 10 gives 7.
        Today = MonoSingleton<DayGuideDataManager>.instance.NowOpenServerDay < 7 ? 
        MonoSingleton<DayGuideDataManager>.instance.NowOpenServerDay : 7;
        // With IsOpen the view resets to today and only today's button is marked selected. Without
        // it, each day's existing IsSelect is kept; a day click sets these flags before calling
        // here.
        if (IsOpen)
        {
            //今日数据显示。
            NowSelectDay = Today;
            AddTaskData();
        }

        Transform Btn = this.transform.Find("MainContainer/BG/BoxTop");
        // DayBtn0 to DayBtn6 map to dictionary keys 1 to 7. A missing key logs an error, closes
        // the window and returns before UpdatePrompt.
        for (int i = 0; i < 7; i++)
        {
            SevenDayActiveData TempData = null;
            if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.TryGetValue(i + 1, out TempData))
            {
                TempData.IsSelect = IsOpen ? (this.Today == (i + 1)) : TempData.IsSelect;
                Transform T = Btn.Find("DayBtn" + i);
                // Greys days after Today; Today 3 greys DayBtn3 to DayBtn6, which are days 4 to 7.
                Utils.GreyObject(T, this.Today < (i + 1), true, true);
                T.Find("Select").gameObject.SetActive(TempData.IsSelect);
                // English uses fixed ordinal strings; other languages format text 48816 with the
                // day number.
                if (Main.instance.Language_Type == LanguageType.英文)
                {
                    UILabel Day = T.Find("Num").GetComponent<UILabel>();
                    switch (i + 1)
                    {
                        case 1:
                            Day.text = "[FF2A00]first[-] [E0BC70]day[-]";
                            break;
                        case 2:
                            Day.text = "[FF2A00]second[-] [E0BC70]day[-]";
                            break;
                        case 3:
                            Day.text = "[FF2A00]third[-] [E0BC70]day[-]";
                            break;
                        case 4:
                            Day.text = "[FF2A00]fourth[-] [E0BC70]day[-]";
                            break;
                        case 5:
                            Day.text = "[FF2A00]fifth[-] [E0BC70]day[-]";
                            break;
                        case 6:
                            Day.text = "[FF2A00]sixth[-] [E0BC70]day[-]";
                            break;
                        case 7:
                            Day.text = "[FF2A00]seventh[-] [E0BC70]day[-]";
                            break;
                    }
                }
                else
                {
                    T.Find("Num").GetComponent<UILabel>().text = String.Format(Config.instance.GetTextById(48816), (i + 1));
                }
                T.Find("Name").GetComponent<UILabel>().text = TempData.ActiveData.GetProperty<string>(PID.Name);
                T.Find("Icon").GetComponent<UISprite>().spriteName = TempData.ActiveData.GetProperty<string>(PID.Icon);
                // The for-loop variable i is one variable shared by every closure, so each handler
                // needs its own copy of the day.
                int _Day = i + 1;
                // A click clears IsSelect on all seven days and marks this one.
                // TopBtnChange(false) then redraws the buttons without touching NowSelectDay, and
                // only after that is the day switched and both lists rebuilt.
                UIEventListener.Get(T.gameObject).onClick = (GameObject obj) =>
                {
                    for (int j = 0; j < 7; j++)
                    {
                        SevenDayActiveData DayData = null;
                        if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.TryGetValue(j + 1, out DayData))
                        {
                            DayData.IsSelect = false;
                        }
                    }
                    TempData.IsSelect = true;
                    this.TopBtnChange(false);
                    //---------------------------------Tab数据变化。
                    this.NowSelectDay = _Day;
                    AddTaskData();
                    this.WrapTabBtn.Init(0, TitleDataList.Count);
                    this.WrapActiveGrid.Init(0, TaskDataList.Count);
                };
            }
            else
            {
                Logger.LogError("7日活动配置表加载错误。");
                UIManager.Instance().CloseWindow(WinID.SevenDaysPanel);
                return;
            }
        }
        UpdatePrompt();
    }

    //添加TableBtn数据
    private void AddTaskData()
    {
        this.TitleDataList.Clear();
        List<SevenDayRoot> ListData = null;
        if (MonoSingleton<DayGuideDataManager>.instance.SevenDayTypeDictionary.TryGetValue(NowSelectDay, out ListData))
        {
            for (int i = 0; i < ListData.Count; i++)
            {
                SevenDayActiveData TempData = new SevenDayActiveData();
                if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.TryGetValue(ListData[i].Key, out TempData))
                {
                    this.TitleDataList.Add(TempData);
                }
            }
        }

        for (int j = 0; j < this.TitleDataList.Count; j++)
        {
            // Only the first tab decides which right-hand panel is visible and whose data is
            // loaded.
            if (j == 0)
            {
                TableBtn1.gameObject.SetActive(false);
                TableBtn2.gameObject.SetActive(false);
                if (this.TitleDataList[j].ActiveData.GetProperty<int>(PID.UIType) == 1)
                {
                    TableBtn1.gameObject.SetActive(true);
                }
                else
                {
                    TableBtn2.gameObject.SetActive(true);
                }
                this.TitleDataList[j].IsSelect = true;
                //-------------------------------Grid数据变换。
                AddGriTaskData(this.TitleDataList[j].ID);
                // Non-grid tabs fill the offer panel here; for a grid tab the caller must run
                // WrapActiveGrid.Init afterwards to draw TaskDataList.
                if (this.TitleDataList[j].ActiveData.GetProperty<int>(PID.UIType) != 1)
                {
                    SetDataValue();
                }
            }
            else
            {
                this.TitleDataList[j].IsSelect = false;
            }
        }

        // With no tabs for the day, both panels are hidden.
        if (this.TitleDataList.Count <= 0)
        {
            TableBtn1.gameObject.SetActive(false);
            TableBtn2.gameObject.SetActive(false);
        }
    }

    //添加GridBtn数据
    private void AddGriTaskData(int NowSelectID)
    {
        this.TaskDataList.Clear();
        // A new instance, so an offer from a previously selected tab is not shown.
        this.TaskData = new SevenDayActiveData();
        List<SevenDayRoot> ListData = null;
        if (MonoSingleton<DayGuideDataManager>.instance.SevenDayTypeDictionary.TryGetValue(NowSelectDay, out ListData))
        {
            for (int i = 0; i < ListData.Count; i++)
            {
                if(NowSelectID == ListData[i].Key)
                {
                    List<int> DayData = null;
                    if(ListData[i].SevenDayRootDic.TryGetValue(NowSelectID, out DayData))
                    {
                        for (int j = 0; j < DayData.Count; j++)
                        {
                            SevenDayActiveData TempData = new SevenDayActiveData();
                            // Type stays 0 when the activity id has no entry, which sends every
                            // found task down the error path.
                            int Type = 0;
                            if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.TryGetValue(NowSelectID, out TempData))
                            {
                                Type = TempData.ActiveData.GetProperty<int>(PID.UIType);
                            }
                            if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveDictionary.TryGetValue(DayData[j], out TempData))
                            {
                                if(Type == 0)
                                {
                                    Logger.LogError("7日活动配置表加载错误。");
                                    UIManager.Instance().CloseWindow(WinID.SevenDaysPanel);
                                    // This break only leaves the task loop; the break after it
                                    // ends the root search.
                                    break;
                                }
                                else if (Type == 1)
                                {
                                    this.TaskDataList.Add(TempData);
                                }
                                else if (Type == 2)
                                {
                                    this.TaskData = TempData;
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }
    }

    //Tab加载。
    private void InitializeItemTabBtn(GameObject Obj, int Index, int DataIndex)
    {
        // Ignores rows outside the list; with 3 tabs, DataIndex 3 draws nothing.
        if (DataIndex >= 0 && DataIndex < TitleDataList.Count)
        {
            SetDataValue_TabBtn(Obj.transform, TitleDataList[DataIndex]);
        }
    }

    private void SetDataValue_TabBtn(Transform T, SevenDayActiveData data)
    {
        // BUT_01 marks the selected tab and BUT_02 the others.
        T.GetComponent<UISprite>().spriteName = data.IsSelect ? "BUT_01" : "BUT_02";
        T.Find("BtnName").GetComponent<UILabel>().text = data.ActiveData.GetProperty<string>(PID.Description);

        //红点数据查询。
        var temp = MonoSingleton<DayGuideDataManager>.Instance().SevenDayDataAll;
        // The tab's red dot comes from the task list of the activity whose id equals the tab's ID
        // in the day's SevenDayDataAll entry. A missing day or activity hides it.
        if (!temp.ContainsKey(NowSelectDay))
        {
            T.Find("Prompt").gameObject.SetActive(false);
        }
        else
        {
            var daydata = temp[NowSelectDay];
            var activityTemp = daydata.ActivityList;
            List<DayGuideDataManager.ActivityTask> TaskDataTemp = null;
            for (int i = 0; i < activityTemp.Count; i++)
            {
                if (activityTemp[i].id == data.ID)
                {
                    TaskDataTemp = activityTemp[i].taskList;
                    break;
                }
            }
            bool taskActive = false;
            if (TaskDataTemp != null)
            {
                taskActive = MonoSingleton<PromptManager>.Instance().CheckActivityTaskList(TaskDataTemp);
            }
            if (taskActive)
            {
                T.Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                T.Find("Prompt").gameObject.SetActive(false);
            }
        }

        // Clears every tab's flag and selects this one, then rebuilds the task data. Visible tab
        // rows are refreshed so their sprites update, and finally only the panel for this tab's
        // UIType is shown and filled.
        UIEventListener.Get(T.gameObject).onClick = (GameObject obj) =>
        {
            //---------------------------------Tab数据变化。
            for (int i = 0; i < this.TitleDataList.Count; i++)
            {
                this.TitleDataList[i].IsSelect = false;
            }
            data.IsSelect = true;
            //---------------------------------Grid数据变化。
            AddGriTaskData(data.ID);
            this.WrapTabBtn.RefreshChildData(false);
            int Type = data.ActiveData.GetProperty<int>(PID.UIType);
            TableBtn1.gameObject.SetActive(false);
            TableBtn2.gameObject.SetActive(false);
            if (Type == 1)
            {
                TableBtn1.gameObject.SetActive(true);
                this.WrapActiveGrid.Init(0, TaskDataList.Count);
            }
            else
            {
                TableBtn2.gameObject.SetActive(true);
                SetDataValue();
            }

            UpdatePrompt();
        };
    }
    
    //Grid加载。
    private void InitializeItemGrid(GameObject Obj, int Index, int DataIndex)
    {
        // Same bounds guard as the tab rows, against TaskDataList.
        if (DataIndex >= 0 && DataIndex < TaskDataList.Count)
        {
            SetDataValue_Grid(Obj.transform, TaskDataList[DataIndex]);
        }
    }

    /// <summary>
    /// Uses TaskIsFinish as follows: 3 means done (Finish mark shown, button hidden), and 2 means
    /// claimable (BUT_01, click requests the reward). Lower values show popup 3115 on click. The
    /// button is also hidden for days after Today.
    /// </summary>
    private void SetDataValue_Grid(Transform T, SevenDayActiveData data)
    {
        T.Find("DESC").GetComponent<UILabel>().text = data.ActiveData.GetProperty<string>(PID.Description);
        int TotalNum = data.ActiveData.GetProperty<int>(PID.Completion);
        // Default progress text, such as "4/10".
        string Progress = data.TaskFinishValue + "/" + TotalNum;
        int Type = data.ActiveData.GetProperty<int>(PID.Type);
        // Types 7 and 8 compute progress here from Times % 100; Times 305 gives 5 as the lookup
        // value. TaskIsFinish is set to 1 unless it is 3, then raised to 2 when the count reaches
        // TotalNum. Example: TotalNum 3, count 4, state 0 gives state 2 and "4/3". Types 3 and 4
        // show 0 or 1 against TotalNum.
        if (Type == 8 || Type == 7)
        {
            //处理碎片类学习情况 这里的base基数用来区分 为算gh和gp使用
            data.TaskIsFinish = (data.TaskIsFinish < 3) ? 1 : 3;
            int value = data.ActiveData.GetProperty<int>(PID.Times)%100;
            if(Type == 8)
            {
                //装备碎片
                data.TaskFinishValue = MonoSingleton<EquipDataManager>.instance.GetEquipCrackLevelNum(value);
                if (data.TaskFinishValue >= TotalNum)
                {
                    data.TaskIsFinish = (data.TaskIsFinish < 3) ? 2 : 3;
                }
                Progress = data.TaskFinishValue + "/" + TotalNum;
            }
            else
            {
                //将魂碎片
                data.TaskFinishValue = MonoSingleton<HeroDataManager>.instance.GetHeroCrackLevelNum(value);
                if(data.TaskFinishValue >= TotalNum)
                {
                    data.TaskIsFinish = (data.TaskIsFinish < 3) ? 2 : 3;
                }
                Progress = data.TaskFinishValue + "/" + TotalNum;
            }
        }
        else if (Type == 3 || Type == 4)
        {
            //兑换道具
            Progress = (data.TaskIsFinish < 2 ? 0 : 1) + "/" + TotalNum;
        }

        Transform BtnT = T.Find("Btn");
        BtnT.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        // Hidden once done or when the selected day is still ahead of Today.
        BtnT.gameObject.SetActive(!(data.TaskIsFinish == 3 || NowSelectDay > Today));
        T.Find("Finish").gameObject.SetActive(data.TaskIsFinish == 3);
        T.Find("Progress").GetComponent<UILabel>().text = Progress;
        BtnT.GetComponent<UISprite>().spriteName = (data.TaskIsFinish == 2) ? "BUT_01" : "BUT_02";
        UIEventListener.Get(BtnT.gameObject).onClick = (GameObject obj) =>
        {
            if (data.TaskIsFinish == 2)
            {
                //领取任务
                MonoSingleton<DayGuideDataManager>.instance.ROOTTASK_CS_FETCH_TASK_REWARD(HeroEraProto.TaskType.SevenDay_Task_Type, data.ID);
            }
            else
            {
               UITipManager.Instance().ShowPopupsById(3115);
            }
        };

        // Reward ids and counts are read in parallel, and a missing property yields an empty
        // array, so no cells show. Num is indexed by reward position and needs at least as many
        // entries as Reward.
        int[] Awards = data.ActiveData.GetProperty<int[]>(PID.Reward, new int[] { });
        int[] Num = data.ActiveData.GetProperty<int[]>(PID.Num, new int[] { });
        Transform Award = T.Find("AwardList");
        int count = Award.childCount;
        // Extra cells are added only when the row already has a template cell. With 2 cells and 5
        // rewards, 3 are added, each taken from the front of the pool or cloned from child 0.
        if (Award.childCount > 0 && Awards.Length > (count))
        {
            for (int i = 0; i < ((Awards.Length) - (count)); i++)
            {
                GameObject TempT = null;
                for (int j = 0; j < TempGameObjectList.Count; j++)
                {
                    TempT = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
                    break;
                }
                TempT = TempT != null ? TempT : GameObject.Instantiate(Award.GetChild(0).gameObject);
                TempT.gameObject.SetActive(false);
                TempT.transform.SetParent(Award, false);
                TempT.transform.localScale = Vector3.one;
            }
        }
        // Everything is hidden first, then the first Awards.Length cells are shown and the rest go
        // to the pool.
        for (int i = 0; i < Award.childCount; i++)
        {
            Award.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < Award.childCount; i++)
        {
            Transform TempT = Award.GetChild(i);
            if (i < Awards.Length)
            {
                TempT.gameObject.SetActive(true);
                BaseItem ItemData = MonoSingleton<ShopDataManager>.instance.GetItemData(Awards[i]);
                if (ItemData != null)
                {
                    TempT.GetComponent<UISprite>().spriteName = ItemData.ItemIcon;
                    TempT.Find("Border").GetComponent<UISprite>().spriteName = ItemData.ItemBottom + ItemData.ItemQuality;
                    TempT.Find("Num").GetComponent<UILabel>().text = NUM_X + Num[i];
                    int ID = Awards[i];
                    int CellNum = Num[i];
                    UIEventListener.Get(TempT.gameObject).onClick = (GameObject go) =>
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, CellNum });
                    };
                }
            }
            else
            {
                TempT.gameObject.SetActive(false);
                TempGameObjectList.Add(TempT.gameObject);
            }
        }
        // Moving pooled cells under AwardList's parent takes them out of this row, so the next row
        // that needs extras can reparent them to itself.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(Award.parent, false);
        }
        Award.GetComponent<UIGrid>().Reposition();
        UpdatePrompt();
    }
    /// <summary>
    /// Fills the offer panel from TaskData. The item uses the first Reward and Num entries, falling
    /// back to one-element default arrays when the properties are missing.
    /// </summary>
    private void SetDataValue()
    {
        if (TaskData.ID <= 0)
        {
            TableBtn2.gameObject.SetActive(false);
            return;
        }
        //第一次预览七日活动
        TaskData.IsFirstSeventDayPrompt = false;
        Transform TempT = TableBtn2.Find("Item");
        BaseItem ItemData = MonoSingleton<ShopDataManager>.instance.GetItemData(TaskData.ActiveData.GetProperty<int[]>(PID.Reward, new int[] { 700005 })[0]);
        if (ItemData != null)
        {
            TempT.GetComponent<UISprite>().spriteName = ItemData.ItemIcon;
            TempT.Find("Border").GetComponent<UISprite>().spriteName = ItemData.ItemBottom + ItemData.ItemQuality;
            int Num = TaskData.ActiveData.GetProperty<int[]>(PID.Num, new int[] { 1 })[0];
            TempT.Find("Num").GetComponent<UILabel>().text = Num.ToString();

            UIEventListener.Get(TempT.gameObject).onClick = (GameObject go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ItemData.ItemID, Num });
            };
        }
        int Pric = TaskData.ActiveData.GetProperty<int>(PID.Price);
        // The first label gets twice Price and the second gets Price, so Price 300 shows 600 and
        // 300.
        TableBtn2.Find("YuanJiaNum").GetComponent<UILabel>().text = String.Format(Config.instance.GetTextById(5152), Pric * 2);
        TableBtn2.Find("TeJiaNum").GetComponent<UILabel>().text = String.Format(Config.instance.GetTextById(5153), Pric);

        int Limited = TaskData.ActiveData.GetProperty<int>(PID.ServerLimited);
        TableBtn2.Find("Num/Total").GetComponent<UILabel>().text = String.Empty;
        // Limited minus ResidueNum, shown as 0 when negative; Limited 100 with ResidueNum 30 gives
        // 70.
        int Count = Limited - TaskData.ResidueNum;
        TableBtn2.Find("Num").GetComponent<UILabel>().text = String.Empty;
        TableBtn2.Find("Num/Tips").GetComponent<UILabel>().text = String.Format(Config.instance.GetTextById(48797), Limited, Count > 0 ? Count : 0);

        TempT = TableBtn2.Find("BuyBtn");
        // The buy button is hidden once bought or for future days, and the Bought mark only shows
        // for a bought offer on a reached day.
        TempT.gameObject.SetActive(!(TaskData.TaskIsFinish == 3 || NowSelectDay > Today));
        TableBtn2.Find("Bought").gameObject.SetActive(NowSelectDay <= Today && (TaskData.TaskIsFinish == 3));
        TempT.Find("TabName").GetComponent<UILabel>().text = (TaskData.TaskIsFinish != 3) ? Config.instance.GetTextById(48548) : Config.instance.GetTextById(48549);
        UIEventListener.Get(TempT.gameObject).onClick = (GameObject obj) =>
        {
            // The closure reads the TaskData field at click time, but Pric is the value captured
            // when the panel was filled.
            if (TaskData.TaskIsFinish == 3)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40214));
                return;
            }
            Logger.LogError("半价购买");
            if (Utils.CheckCostCondition(CurrencyType.Diamond, Pric))
            {
                //领取任务
                MonoSingleton<DayGuideDataManager>.instance.ROOTTASK_CS_FETCH_TASK_REWARD(HeroEraProto.TaskType.SevenDay_Task_Type, TaskData.ID);
            }
        };
    }

    /// <summary>
    /// 刷新七日活动红点
    /// </summary>
    public void UpdatePrompt()
    {
        Transform Btn = this.transform.Find("MainContainer/BG/BoxTop");
        for (int i = 0; i < 7; i++)
        {
            Transform T = Btn.Find("DayBtn" + i);
            int dayKey = i + 1;
            if (dayKey > Today)
            {
                T.Find("Prompt").gameObject.SetActive(false);
                continue;
            }
            SevenDayActiveData TempData = null;
            if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.TryGetValue(i + 1, out TempData))
            {
                var temp = MonoSingleton<DayGuideDataManager>.Instance().SevenDayDataAll;
                if (!temp.ContainsKey(dayKey))
                {
                    T.Find("Prompt").gameObject.SetActive(false);
                    continue;
                }
                var daydata = temp[dayKey];
                bool taskActive = MonoSingleton<PromptManager>.Instance().CheckSevenDayActivity(daydata.ActivityList);
                if (taskActive)
                {
                    T.Find("Prompt").gameObject.SetActive(true);
                }
                else
                {
                    T.Find("Prompt").gameObject.SetActive(false);
                }
            }
        }
    }
}
