/*
 * Shows a two-tab window of daily quests and achievements, drawing all task data from the
 * DayGuideDataManager singleton. OnInit binds the fixed buttons and builds the three sections: the
 * activity gift strip, the daily list and the achievement list. OnOpen asks the data manager for
 * both task types and subscribes five system events, and OnClose removes the same five, so the
 * handlers run only between an open and its close. Each list row is drawn by SetGridValue through
 * the wrap content's item callback, which also binds that row's go-to and claim buttons. Every
 * init path ends by refreshing the red-dot prompts on both tabs.
 */
using UnityEngine;
using System.Collections.Generic;
using HeroEraProto;
using System;
/// <summary>
/// 每日任务界面
/// </summary>
public class QuestPanel : UIWin
{
    //每日界面脚本
    private ValvaniaWrapContent ToDayWrapContent;
    //成就界面脚本
    private ValvaniaWrapContent AchievementWrapContent;
    /// <summary>
    /// Binds buttons, fills fixed texts and builds the data sections; the daily tab is the default
    /// here, and OnOpen may switch to achievements afterwards.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // Closing goes through UIManager by window id, not by deactivating this object directly.
        UIEventListener.Get(transform.Find("MainContainer/CloseBtn").gameObject).onClick = delegate { UIManager.Instance().CloseWindow(WinID.QuestPanel); };
        //每日活力tips
        transform.Find("MainContainer/Control/DailyQuest/DailyBonus/TodayScore/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4143);
        //绑定Tab切換事件
        UIEventListener.Get(transform.Find("MainContainer/TabTop/TabDailyQuest").gameObject).onClick = delegate
        {
            // The two tab clicks set the containers in opposite states, so exactly one of daily
            // quests and achievements is visible at a time.
            transform.Find("MainContainer/Control/DailyQuest").gameObject.SetActive(true);
            transform.Find("MainContainer/Control/Achievement").gameObject.SetActive(false);
        };
        UIEventListener.Get(transform.Find("MainContainer/TabTop/TabAchievement").gameObject).onClick = delegate
        {
            transform.Find("MainContainer/Control/DailyQuest").gameObject.SetActive(false);
            transform.Find("MainContainer/Control/Achievement").gameObject.SetActive(true);
        };
        //領取按鈕文本
        transform.Find("MainContainer/Control/DailyQuest/DailyBonus/BtnAcquire/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        //初始化Tab
        transform.Find("MainContainer/TabTop/TabDailyQuest").GetComponent<UIToggle>().value = true;
        // Tab captions come from the text table by id.
        transform.Find("MainContainer/TabTop/TabDailyQuest/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48524);
        transform.Find("MainContainer/TabTop/TabAchievement/TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48525);
        // The containers are set to match the daily toggle set on just above, so the visible
        // content agrees with the highlighted tab.
        transform.Find("MainContainer/Control/DailyQuest").gameObject.SetActive(true);
        transform.Find("MainContainer/Control/Achievement").gameObject.SetActive(false);
        //礼包数据
        InitGiftData();
        //每日任务数据
        InitToDayData();
        //成就数据
        InitAchievementData();
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        //请求数据
        DayGuideDataManager.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(TaskType.Achieve_Task_Type);
        DayGuideDataManager.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(TaskType.Today_Task_Type);
        // OpenView asks for the window to open on the achievement tab; OnClose resets it to false,
        // so it applies to one opening only.
        if (DayGuideDataManager.instance.OpenView)
        {
            transform.Find("MainContainer/TabTop/TabDailyQuest").GetComponent<UIToggle>().value = false;
            transform.Find("MainContainer/TabTop/TabAchievement").GetComponent<UIToggle>().value = true;
            transform.Find("MainContainer/Control/DailyQuest").gameObject.SetActive(false);
            transform.Find("MainContainer/Control/Achievement").gameObject.SetActive(true);
        }
        //添加事件
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateTaskPanalToday, UpdateTaskPanal);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateTaskPanalAchievement, UpdateTaskPanalAchievement);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateTodayTaskData, UpdateTodayTaskData);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateAchievementTaskData, UpdateAchievementTaskData);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateGiftTaskData, UpdateGiftTaskData);
    }
    protected override void OnClose()
    {
        base.OnClose();
        // Clearing the flag here means a later plain open does not force the achievement tab.
        DayGuideDataManager.instance.OpenView = false;
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateTaskPanalToday, UpdateTaskPanal);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateTaskPanalAchievement, UpdateTaskPanalAchievement);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateTodayTaskData, UpdateTodayTaskData);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateAchievementTaskData, UpdateAchievementTaskData);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateGiftTaskData, UpdateGiftTaskData);
        // After the listeners are removed, the main view is told to recheck its prompts, with no
        // payload.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt, null);
    }
    #region 事件绑定
    /// <summary>
    /// 到日任务改变刷新
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateTaskPanal(object obj)
    {
        InitGiftData();
        InitToDayData();
    }
    /// <summary>
    /// 成就任务改变刷新
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateTaskPanalAchievement(object obj)
    {
        // Recomputes, re-sorts and re-Inits the achievement list; the payload is ignored.
        InitAchievementData();
    }
    /// <summary>
    /// 到日任务数据
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateTodayTaskData(object obj)
    {
        // Unlike UpdateTaskPanal, this skips Init and only calls RefreshChildData on the wrap
        // content built earlier.
        ToDayWrapContent.RefreshChildData(false);
    }
    /// <summary>
    /// 成就任务数据
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateAchievementTaskData(object obj)
    {
        // Types 8 and 12 take their progress from local equipment or hero data, not from the
        // stored value. The target level is TaskTimes % 100; for example, TaskTimes 305 gives
        // level 5. TaskIsFinish becomes 2 once the count reaches Completion. This block is the
        // same as the one in InitAchievementData.
        for (int i = 0; i < DayGuideDataManager.instance.AchievementTaskList.Count; i++)
        {
            DayGuide todayTaskList = DayGuideDataManager.instance.AchievementTaskList[i];
            if (todayTaskList.TaskType == 8 || todayTaskList.TaskType == 12)
            {
                int crackLevel = todayTaskList.TaskTimes % 100;
                if (todayTaskList.TaskType == 8)
                {
                    todayTaskList.TaskNowTimes = EquipDataManager.instance.GetEquipCrackLevelNum(crackLevel);
                    if (todayTaskList.TaskNowTimes >= todayTaskList.Completion)
                    {
                        todayTaskList.TaskIsFinish = 2;
                    }
                }
                else
                {
                    todayTaskList.TaskNowTimes = HeroDataManager.instance.GetHeroCrackLevelNum(crackLevel);
                    if (todayTaskList.TaskNowTimes >= todayTaskList.Completion)
                    {
                        todayTaskList.TaskIsFinish = 2;
                    }
                }
            }
        }
        // Entries with TaskIsFinish 2 sort first; otherwise higher IsShowMain comes first. For
        // example, IsShowMain 1 is placed before 0 because data_b is compared to data_a. List.Sort
        // is not stable, so entries that tie may change order.
        DayGuideDataManager.instance.AchievementTaskList.Sort(delegate(DayGuide data_a, DayGuide data_b)
        {
            if (data_a.TaskIsFinish == 2 && data_b.TaskIsFinish != 2)
            {
                return -1;
            }
            else if (data_a.TaskIsFinish != 2 && data_b.TaskIsFinish == 2)
            {
                return 1;
            }
            else
            {
                return data_b.IsShowMain.CompareTo(data_a.IsShowMain);
            }
        });
        // The payload must be a boxed bool; null or another type throws at the cast. True re-Inits
        // the list from index 0 with the new count before the redraw.
        if ((bool)obj)
        {
            AchievementWrapContent.Init(0, DayGuideDataManager.instance.AchievementTaskList.Count);
        }
        AchievementWrapContent.RefreshChildData(false);
        //检测提示
        CheckAchivementPrompt();
        CheckDailyQuestPrompt();
    }
    /// <summary>
    /// 礼包数据
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateGiftTaskData(object obj)
    {
        //获取最新数据
        DayGuideDataManager.instance.ROOTTASK_CS_ALL_TASK_DATA_GET(TaskType.Today_Task_Type);
        // ChangeBtn reads whatever gift data the manager holds right after the request call.
        ChangeBtn();
    }
    /// <summary>
    /// 领取按钮状态变更
    /// </summary>
    private void ChangeBtn()
    {
        // The claim button is shown normally if any gift has its Vitality reached and IsOpen not
        // equal to 2; otherwise it is greyed. For example, with 60 activity and gifts at 25
        // (IsOpen 2) and 50 (IsOpen 1), the first item greys it, then the second un-greys it and
        // breaks. The outcome is the same in any dictionary order, and an empty dictionary leaves
        // the look unchanged.
        Transform nObj = base.transform.Find("MainContainer/Control/DailyQuest/DailyBonus/BtnAcquire");
        foreach (TaskActive item in DayGuideDataManager.instance.TaskActiveDictionary.Values)
        {
            if (DayGuideDataManager.instance.ToDayActiveNum >= item.Vitality && item.IsOpen != 2)
            {
                Utils.GreyObject(nObj, false, true);
                break;
            }
            else
            {
                Utils.GreyObject(nObj, true, false);
            }
        }
        // The button is hidden once gift key 4 has IsOpen 2, and key 4 must exist or the indexer
        // throws.
        nObj.gameObject.SetActive(!(DayGuideDataManager.instance.TaskActiveDictionary[4].IsOpen == 2));
    }
    #endregion
    #region 初始化数据
    /// <summary>
    /// 初始化礼包数据
    /// </summary>
    private void InitGiftData()
    {
        // For each gift key, the button and score label are found by appending the key to
        // "AwardBtn" and "NeedScore", so every key needs matching children. IsOpen 1 attaches the
        // looping ui_3048 effect once, checked by child name, so repeated rebuilds don't stack it.
        // IsOpen 2 swaps any remaining ui_3048 for a one-off ui_3049, so that effect plays only
        // when a gift moves from 1 to 2 while the strip has already drawn it.
        Transform AwardList = base.transform.Find("MainContainer/Control/DailyQuest/DailyBonus/AwardList");
        Transform AwardInfo = base.transform.Find("MainContainer/Control/DailyQuest/AwardInfo");
        AwardInfo.Find("Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48617);
        Transform NeedScore = base.transform.Find("MainContainer/Control/DailyQuest/DailyBonus/AwardList/NeedScore");
        //礼包预览界面
        AwardInfo.gameObject.SetActive(false);
        foreach (int key in DayGuideDataManager.instance.TaskActiveDictionary.Keys)
        {
            Transform nObj = AwardList.Find("AwardBtn" + key);
            nObj.GetComponent<UISprite>().spriteName = DayGuideDataManager.instance.TaskActiveDictionary[key].GiftIcon;
            NeedScore.Find("NeedScore" + key).GetComponent<UILabel>().text = DayGuideDataManager.instance.TaskActiveDictionary[key].Vitality.ToString();
            if (DayGuideDataManager.instance.TaskActiveDictionary[key].IsOpen == 1)
            {
                //播放美术3048
                if (nObj.Find("ui_3048") == null)
                {
                    PlayMagic("ui_3048", "@", nObj, (obj) =>
                    {
                        // The effect is placed 9 units below the button's centre.
                        obj.transform.localPosition = new Vector3(0f, -9f, 0f);
                    });
                }
            }
            else if (DayGuideDataManager.instance.TaskActiveDictionary[key].IsOpen == 2)
            {
                if (nObj.Find("ui_3048") != null)
                {
                    UnityEngine.Object.Destroy((nObj.Find("ui_3048")).gameObject);
                    PlayMagic("ui_3049", "@", nObj, (obj) =>
                    {
                        // The ui_3049 instance removes itself 3 seconds after spawning.
                        UnityEngine.Object.Destroy(obj, 3f);
                    });
                }
            }
        }
        //绑定事件
        UIEventListener.Get(AwardList.Find("AwardBtn1").gameObject).onClick = delegate { AwardInfo.gameObject.SetActive(true); SetTipsPanal(1, AwardInfo); };
        // Buttons 1 to 4 are bound by fixed names. Each opens the preview and fills it for that
        // gift id, and SetTipsPanal leaves the preview as it was if the id is absent.
        UIEventListener.Get(AwardList.Find("AwardBtn2").gameObject).onClick = delegate { AwardInfo.gameObject.SetActive(true); SetTipsPanal(2, AwardInfo); };
        UIEventListener.Get(AwardList.Find("AwardBtn3").gameObject).onClick = delegate { AwardInfo.gameObject.SetActive(true); SetTipsPanal(3, AwardInfo); };
        UIEventListener.Get(AwardList.Find("AwardBtn4").gameObject).onClick = delegate { AwardInfo.gameObject.SetActive(true); SetTipsPanal(4, AwardInfo); };
        //领取按钮
        AwardList = base.transform.Find("MainContainer/Control/DailyQuest/DailyBonus/BtnAcquire");
        // The claim request carries no gift id.
        UIEventListener.Get(AwardList.gameObject).onClick = delegate { DayGuideDataManager.instance.ROOTTASK_CS_GET_TODAYTASK_AWARD(); };
        // This runs after the strip is drawn, so the button state uses the same data.
        ChangeBtn();
        // Tapping the mask behind the preview hides it again.
        UIEventListener.Get(AwardInfo.Find("Mask").gameObject).onClick = delegate { AwardInfo.gameObject.SetActive(false); };
        //每日任务获取到的活跃点
        base.transform.Find("MainContainer/Control/DailyQuest/DailyBonus/TodayScore").GetComponent<UILabel>().text = DayGuideDataManager.instance.ToDayActiveNum.ToString();
        // 100 activity points fill the bar; for example, 45 points give 0.45.
        base.transform.Find("MainContainer/Control/DailyQuest/DailyBonus/ProgressBar").GetComponent<UISlider>().value = (float)DayGuideDataManager.instance.ToDayActiveNum / 100;
        //检测提示
        CheckAchivementPrompt();
        CheckDailyQuestPrompt();
    }
    /// <summary>
    /// 设置礼包界面
    /// </summary>
    /// <param name="GiftID"></param>
    /// <param name="Tsf"></param>
    private void SetTipsPanal(int GiftID, Transform Tsf)
    {
        // Slot i shows reward i, where RewadsData[i][0] is the item id and RewadsData[i][1] is the
        // count. Slots past the reward count are hidden. A reward whose id has no table entry
        // leaves its slot as it was.
        TaskActive task = null;
        if (DayGuideDataManager.instance.TaskActiveDictionary.TryGetValue(GiftID, out task))
        {
            Tsf.Find("Layer/Require").GetComponent<UILabel>().text = task.Vitality.ToString();
            Tsf.Find("Layer/Require/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5173);
            Transform AwardList = Tsf.Find("Layer/AwardList");
            for (int i = 0; i < AwardList.childCount; i++)
            {
                if (i < task.RewadsData.Count)
                {
                    Property p = Config.instance.GetTabelInID(task.RewadsData[i][0]);
                    if (p != null)
                    {
                        AwardList.GetChild(i).gameObject.SetActive(true);
                        AwardList.GetChild(i).Find("Icon").GetComponent<UISprite>().spriteName = p.GetProperty<string>(PID.Icon);
                        // The border sprite name is built from item quality; for example, quality
                        // 3 gives "DK_WuPin_3".
                        AwardList.GetChild(i).Find("Icon/Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + p.GetProperty<int>(PID.Quality);
                        AwardList.GetChild(i).Find("Count").GetComponent<UILabel>().text = task.RewadsData[i][1].ToString();
                    }
                }
                else
                {
                    AwardList.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// 初始化每日任务
    /// </summary>
    private void InitToDayData()
    {
        // The callback is assigned before Init so that the rows Init builds are filled through it.
        ToDayWrapContent = base.transform.Find("MainContainer/Control/DailyQuest/QuestList/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        ToDayWrapContent.onInitializeItem = OnInitializeItem_ToDay;
        ToDayWrapContent.Init(0, DayGuideDataManager.instance.ToDayTaskList.Count);
        //检测提示
        CheckAchivementPrompt();
        CheckDailyQuestPrompt();
    }
    /// <summary>
    /// 每日任务回调
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void OnInitializeItem_ToDay(GameObject go, int wrapIndex, int realIndex)
    {
        // Indices outside the list are skipped, so unused wrap slots keep their old content.
        if ((realIndex >= 0) && (realIndex < DayGuideDataManager.instance.ToDayTaskList.Count))
        {
            SetGridValue(go.transform, DayGuideDataManager.instance.ToDayTaskList[realIndex]);
        }
    }
    /// <summary>
    /// 初始化成就任务
    /// </summary>
    private void InitAchievementData()
    {
        // Progress is recomputed and the list sorted before Init, so the first draw already shows
        // claimable entries on top.
        for (int i = 0; i < DayGuideDataManager.instance.AchievementTaskList.Count; i++)
        {
            DayGuide todayTaskList = DayGuideDataManager.instance.AchievementTaskList[i];
            if (todayTaskList.TaskType == 8 || todayTaskList.TaskType == 12)
            {
                int crackLevel = todayTaskList.TaskTimes % 100;
                if (todayTaskList.TaskType == 8)
                {
                    todayTaskList.TaskNowTimes = EquipDataManager.instance.GetEquipCrackLevelNum(crackLevel);
                    if (todayTaskList.TaskNowTimes >= todayTaskList.Completion)
                    {
                        todayTaskList.TaskIsFinish = 2;
                    }
                }
                else
                {
                    todayTaskList.TaskNowTimes = HeroDataManager.instance.GetHeroCrackLevelNum(crackLevel);
                    if (todayTaskList.TaskNowTimes >= todayTaskList.Completion)
                    {
                        todayTaskList.TaskIsFinish = 2;
                    }
                }
            }
        }
        DayGuideDataManager.instance.AchievementTaskList.Sort(delegate(DayGuide data_a, DayGuide data_b)
        {
            if (data_a.TaskIsFinish == 2 && data_b.TaskIsFinish != 2)
            {
                return -1;
            }
            else if (data_a.TaskIsFinish != 2 && data_b.TaskIsFinish == 2)
            {
                return 1;
            }
            else
            {
                return data_b.IsShowMain.CompareTo(data_a.IsShowMain);
            }
        });

        AchievementWrapContent = base.transform.Find("MainContainer/Control/Achievement/AchievementList/ScrollView/warp").GetComponent<ValvaniaWrapContent>();
        AchievementWrapContent.onInitializeItem = OnInitializeItem_Achievement;
        // The count passed to Init is taken after the sort, and the sort does not change it.
        AchievementWrapContent.Init(0, DayGuideDataManager.instance.AchievementTaskList.Count);
        //检测提示
        CheckAchivementPrompt();
        CheckDailyQuestPrompt();
    }
    /// <summary>
    /// 成就任务回调
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void OnInitializeItem_Achievement(GameObject go, int wrapIndex, int realIndex)
    {
        // Same bounds guard as the daily callback, against the achievement list.
        if ((realIndex >= 0) && (realIndex < DayGuideDataManager.instance.AchievementTaskList.Count))
        {
            SetGridValue(go.transform, DayGuideDataManager.instance.AchievementTaskList[realIndex]);
        }
    }
    /// <summary>
    /// 每个Grid 填值
    /// </summary>
    /// <param name="T"></param>
    /// <param name="data"></param>
    private void SetGridValue(Transform T, DayGuide data)
    {
        // Only two reward slots exist, so rewards past the second are not shown.
        T.Find("QuestName").GetComponent<UILabel>().text = data.TaskDescription;
        int rewardCount = data.TaskReward.Count;
        for (int i = 0; i < 2; i++)
        {
            Transform itemTs = T.Find("AwardList/AwardItem" + (i + 1));
            if (i < rewardCount)
            {
                Property p = Config.instance.GetTabelInID(data.TaskReward[i][0]);
                if (p != null)
                {
                    itemTs.gameObject.SetActive(true);
                    itemTs.GetComponent<UISprite>().spriteName = p.GetProperty<string>(PID.Icon);
                    itemTs.Find("Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + p.GetProperty<int>(PID.Quality);
                    itemTs.Find("Num").GetComponent<UILabel>().text = data.TaskReward[i][1].ToString();
                    //绑定事件
                    int ID = data.TaskReward[i][0];
                    int Num = data.TaskReward[i][1];
                    UIEventListener.Get(itemTs.gameObject).onClick = delegate
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, Num });
                    };
                }
                else
                {
                    itemTs.gameObject.SetActive(false);
                }
            }
            else
            {
                itemTs.gameObject.SetActive(false);
            }
        }
        // Progress text rules. Achievement types 8 and 12 use the locally computed count. Daily
        // tasks 115001 and 116001 take their state from player attributes until claimed
        // (TaskIsFinish 3): claimable with 1 progress if the flag is set, otherwise in progress
        // with 0. Other achievement types 3 and 4 show 1 once TaskIsFinish reaches 2 and 0 before
        // that; for example, TaskIsFinish 2 with Completion 1 gives "1/1".
        string vString = string.Empty;
        if (data._NowTaskType == NowTaskType._Achievement && (data.TaskType == 8 || data.TaskType == 12))
        {
            //裂变等级
            vString = data.TaskNowTimes + "/" + data.Completion;
        }
        else
        {
            if (data._NowTaskType==NowTaskType._ToDay)
            {
                if (data.TaskID==115001)
                {
                    // These writes change the shared DayGuide entry itself, so the new state stays
                    // in the manager's list after the row is drawn.
                    data.TaskNowTimes=1;
                    if (data.TaskIsFinish<3)
                    {
                        bool temp = CPlayerDataManger.instance.AttributeData.IsGetMonthVipGift;
                        if (temp)
                        {
                            data.TaskIsFinish = 2;
                        }
                        else
                        {
                            data.TaskIsFinish = 1;
                            data.TaskNowTimes = 0;
                        }
                    }
                }
                if (data.TaskID==116001)
                {
                    data.TaskNowTimes=1;
                    if (data.TaskIsFinish<3)
                    {
                        if (CPlayerDataManger.instance.AttributeData.EverVipEnd>0)
                        {
                            data.TaskIsFinish = 2;
                        }
                        else
                        {
                            data.TaskIsFinish = 1;
                            data.TaskNowTimes = 0;
                        }
                    }
                }
                vString = data.TaskNowTimes + "/" + data.Completion;
            }
            else if (data.TaskType == 3 || data.TaskType == 4)
            {
                int flag = (data.TaskIsFinish < 2) ? 0 : 1;
                vString = (flag) + "/" + data.Completion;
            }
            else
            {
                vString = data.TaskNowTimes + "/" + data.Completion;
            }
        }
        T.Find("Progress").GetComponent<UILabel>().text = vString;
        if (data._NowTaskType == NowTaskType._ToDay)
        {
            // Only daily rows show the activity points a task gives.
            T.Find("AwardScore").GetComponent<UILabel>().text = data.TaskVitality.ToString();
            T.Find("AwardScore/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4142);
        }
        Transform BtnGoTo = T.Find("QuestStatus/BtnGoTo");
        Transform BtnGet = T.Find("QuestStatus/BtnGet");
        Transform Finish = T.Find("QuestStatus/Finish");
        BtnGoTo.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48566);
        BtnGet.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        //状态设置：Go to finish get
        if (data.TaskIsFinish == 1)
        {
            // TaskIsFinish 1 means in progress, and go-to is shown only when TaskIsOpenWind is 1.
            // 2 shows the claim button, and 3 shows the finished mark.
            if (data.TaskIsOpenWind == 1)
            {
                Finish.gameObject.SetActive(false);
                BtnGoTo.gameObject.SetActive(true);
                BtnGet.gameObject.SetActive(false);
            }
            else
            {
                Finish.gameObject.SetActive(false);
                BtnGoTo.gameObject.SetActive(false);
                BtnGet.gameObject.SetActive(false);
            }
        }
        else if (data.TaskIsFinish == 2)
        {
            Finish.gameObject.SetActive(false);
            BtnGoTo.gameObject.SetActive(false);
            BtnGet.gameObject.SetActive(true);
        }
        else if (data.TaskIsFinish == 3)
        {
            Finish.gameObject.SetActive(true);
            BtnGoTo.gameObject.SetActive(false);
            BtnGet.gameObject.SetActive(false);
        }
        //绑定事件
        UIEventListener.Get(BtnGoTo.gameObject).onClick = delegate
        {
            // Handlers are rebound on every fill, so a reused row acts on the task it currently
            // shows. Jump targets TaskID_3 (daily) and TaskID_18 (achievement) need at least one
            // monster in the main scene and at least one unlocked EventType_2 monster. Without
            // them, tip 40261 is shown and no jump happens. When the checks pass, CloseWindow(ID)
            // is called after the jump.
            if (data.TaskIsOpenWind == 1)
            {
                // The monster list is fetched on every go-to click, even for targets that never
                // read it.
                List<MonsterUnit> list = RoleUnitDataManage.instance.GetAllMonsterByType(DataManage.MonterEventType.EventType_2, false);
                bool bo = false;
                if (data._NowTaskType == NowTaskType._ToDay)
                {
                    bool b = false;
                    if (data.JumpWindowType_ToDay == JumpWindowByID_ToDay.TaskID_3)
                    {
                        if (JL_MainSceneDataManage.Instance().GetMonsterCount() <= 0)
                        {
                            UITipManager.Instance().ShowTipByID(40261);
                            return;
                        }
                        for (int index = 0; index < list.Count; index++)
                        {
                            if (!(list[index]).IsLock)
                            {
                                bo = true;
                                break;
                            }
                        }
                        if (!bo)
                        {
                            UITipManager.Instance().ShowTipByID(40261);
                            return;
                        }
                        b = true;
                    }
                    DayGuideDataManager.instance.ByTaskIdOpenWind_Today(data.JumpWindowType_ToDay);
                    if (data.JumpWindowType_ToDay == JumpWindowByID_ToDay.TaskID_3)
                    {
                        if (b)
                        {
                            UIManager.Instance().CloseWindow(ID);
                        }
                    }
                }
                else
                {
                    bool b = false;
                    if (data.JumpWindowType_Achievement == JumpWindowByID_Achievement.TaskID_18)
                    {
                        if (JL_MainSceneDataManage.Instance().GetMonsterCount() <= 0)
                        {
                            UITipManager.Instance().ShowTipByID(40261);
                            return;
                        }
                        for (int index = 0; index < list.Count; index++)
                        {
                            if (!(list[index]).IsLock)
                            {
                                bo = true;
                                break;
                            }
                        }
                        if (!bo)
                        {
                            UITipManager.Instance().ShowTipByID(40261);
                            return;
                        }
                        b = true;
                    }
                    DayGuideDataManager.instance.ByTaskIdOpenWind_Achievement(data.JumpWindowType_Achievement);
                    if (data.JumpWindowType_Achievement == JumpWindowByID_Achievement.TaskID_18)
                    {
                        if (b)
                        {
                            UIManager.Instance().CloseWindow(ID);
                        }
                    }
                }
            }
        };
        // Plays effect 112 and sends the claim with the task's type and id; the row itself is not
        // changed here.
        UIEventListener.Get(BtnGet.gameObject).onClick = delegate
        {
            Main.instance.PlayEffect(112);
            if (data._NowTaskType == NowTaskType._ToDay)
            {
                DayGuideDataManager.instance.ROOTTASK_CS_FETCH_TASK_REWARD(TaskType.Today_Task_Type, data.TaskID);
            }
            else
            {
                DayGuideDataManager.instance.ROOTTASK_CS_FETCH_TASK_REWARD(TaskType.Achieve_Task_Type, data.TaskID);
            }
        };
    }
    #endregion
    /// <summary>
    /// 检测是否出现提示信号
    /// </summary>
    public void CheckDailyQuestPrompt()
    {
        // The tab's red dot mirrors PromptManager's check and is switched both on and off.
        if (PromptManager.Instance().CheckDailyQuestPrompt())
        {
            base.transform.Find("MainContainer/TabTop/TabDailyQuest/Prompt").gameObject.SetActive(true);
        }
        else
        {
            base.transform.Find("MainContainer/TabTop/TabDailyQuest/Prompt").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 检测是否出现提示信号
    /// </summary>
    public void CheckAchivementPrompt()
    {
        // Same as the daily check, for the achievement tab's red dot.
        if (PromptManager.Instance().CheckAchivementPrompt())
        {
            base.transform.Find("MainContainer/TabTop/TabAchievement/Prompt").gameObject.SetActive(true);
        }
        else
        {
            base.transform.Find("MainContainer/TabTop/TabAchievement/Prompt").gameObject.SetActive(false);
        }
    }
}
