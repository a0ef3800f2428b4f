/*
 * Runs an activity panel with a tab list of activity buttons on the left and, on the right, either
 * a scrolling list of task rows with rewards or a five-wheel lucky slot board. Most of its state
 * lives in the OpearteActManager singleton, which this panel reads and writes. UpdateData drops
 * closed buttons, selects the first one, and SetActiveData then picks the list path or the slot
 * path from NowSelectType. OnOpen registers four system-event listeners that refill the tabs, the
 * list or the slot board, and OnClose removes them. A slot spin runs as SetUIShow_Begin, then AAA,
 * and the wheels settle through SetUIChange and SetUIShow_Stop, while Update ticks every wheel on
 * a fixed interval.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class OperateActPanel : UIWin
{

    /// <summary>
    /// Button data of the selected tab, assigned in UpdateData and in the tab click handler.
    /// </summary>
    OperateActBtn NowSelectTabBtn = null;

    ValvaniaWrapContent WrapTabBtn;                            //活动按钮滑动列表

    ValvaniaWrapContent WrapActiveGrid;                        //活动内容滑动列表

    /// <summary>
    /// Scroll list of player names and diamond amounts on the slot board; SetLuckySlot fetches it
    /// again on every call.
    /// </summary>
    JL_AutoWrap WrapLuckyGrid;

    /// <summary>
    /// Decides which dictionary list SetActiveData loads, which rows SetData keeps, and whether
    /// SetDataValue_Grid hides the claim button and counter (Active_5).
    /// </summary>
    private ActType NowSelectType = ActType.Active_1;

    /// <summary>
    /// Five digit wheels found under NumGrid_0 to NumGrid_4; SetUIChange fills them so the highest
    /// index shows the lowest digit.
    /// </summary>
    private ActiveChangeNum[] NumArr = new ActiveChangeNum[5];

    /// <summary>
    /// The Bg node that holds the selected activity's banner texture, description and time label.
    /// </summary>
    private Transform ActiveData = null;

    /// <summary>
    /// Pool of spare reward icons taken out of reward grids, reused when a row needs more icons
    /// than its grid holds.
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();

    /// <summary>
    /// Target value for each wheel, one digit times 0.1 (7 becomes 0.7); SetUIChange writes it and
    /// SetUIShow_Stop reads it.
    /// </summary>
    private float[] ShowValueArr;
    //间隔时间
    public float reshValue = 0.08f;
    /// <summary>
    /// Countdown in seconds to the next wheel tick; it starts at 0, so the first Update ticks at
    /// once.
    /// </summary>
    float reshSpeed;
    /// <summary>
    /// Rows shown in the task list, rebuilt by SetData and read by index in InitializeItemGrid.
    /// </summary>
    List<NewActivity> ActivityList = new List<NewActivity>();
    //初始化
    protected override void OnInit()
    {
        base.OnInit();

        // Each NumGrid path must exist, since GetComponent is called on the Find result without a
        // check.
        for (int i = 0; i < NumArr.Length; i++)
        {
            NumArr[i] = transform.Find("MainContainer/BoxRight/LuckySlots/Slot/NumGrid_" + i).GetComponent<ActiveChangeNum>();
        }

        // Sized from NumArr so that index i of both arrays refers to the same wheel.
        ShowValueArr = new float[NumArr.Length];
        ActiveData = transform.Find("MainContainer/BoxRight/Bg");
        ActiveData.Find("Tips/Tips (1)").GetComponent<UILabel>().text = Config.instance.GetTextById(5111); 		
        UIEventListener.Get(transform.Find("MainContainer/BtnClose").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(ID);
        };

        UIEventListener.Get(transform.Find("MainContainer/BoxRight/LuckySlots/HelpBtn").gameObject).onClick = OpenHelp;

        // The item callback is set before UpdateData because UpdateData can reach SetData, which
        // calls WrapActiveGrid.Init.
        WrapActiveGrid = transform.Find("MainContainer/BoxRight/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapActiveGrid.onInitializeItem = InitializeItemGrid;
        UpdateData();
    }

    void OpenHelp(GameObject go)//打开帮助面板
    {
        UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 48368);
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // Data is refreshed on every open, not only at first init, so buttons that closed in the
        // meantime are dropped.
        UpdateData();
        CSystemEventManager.AddEventListener(ESystemEventType.ActiveIsOpen, UpdateData);
        CSystemEventManager.AddEventListener(ESystemEventType.SetLuckySlot, SetLuckySlot);
        CSystemEventManager.AddEventListener(ESystemEventType.SetOperateAct, SetData);
        CSystemEventManager.AddEventListener(ESystemEventType.CheckBtnPrompt, CheckBtnPrompt);

        // The start button animation stays paused until a spin click calls ResetToBeginning.
        transform.Find("MainContainer/BoxRight/LuckySlots/StartBtn").GetComponent<UISpriteAnimation>().Pause();


        // Both breaks mean only the first open button and the first entry of its type's list are
        // read; that entry's ConductNum becomes the manager's progress value shown in the rows.
        // ActivityDataDic must hold a list for that button's type.
        for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; i++)
        {
            if (MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].ActiveIsOpen())
            {
                for (int j = 0; j < MonoSingleton<OpearteActManager>.instance.ActivityDataDic[MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].Type].Count; j++)
                {
                    NewActivity data = MonoSingleton<OpearteActManager>.instance.ActivityDataDic[MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].Type][j];
                    MonoSingleton<OpearteActManager>.instance.ConductNum = data.ConductNum;
                    break;
                }
                break;
            }
        }

        // Rebuilding the tab list here applies the prompt dots from the current data.
        CheckBtnPrompt();
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.ActiveIsOpen, UpdateData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.SetLuckySlot, SetLuckySlot);
        CSystemEventManager.RemoveEventListener(ESystemEventType.SetOperateAct, SetData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.CheckBtnPrompt, CheckBtnPrompt);

        // Clears selection and TimeLabel on all buttons so none keeps a label of this panel once
        // it is closed.
        for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; i++)
        {
            MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].IsSelect = false;
            MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].TimeLabel = null;
        }
        // Resets the slot result that SetLuckySlot passes to SetUIChange when no spin is running.
        MonoSingleton<OpearteActManager>.instance.LuckySlotNum = 99999;
    }

    void CheckBtnPrompt()
    {
        // The wrap is looked up and its callback set on every call; Init(0, count) rebuilds rows
        // from the first button.
        WrapTabBtn = transform.Find("MainContainer/BoxLeft/ScrollView/TabList").GetComponent<ValvaniaWrapContent>();
        WrapTabBtn.onInitializeItem = InitializeItemTabBtn;
        WrapTabBtn.Init(0, MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count);
    }

    void SetData()
    {
        // Rows with ActiveType 0 are kept for every tab; rows with any other ActiveType are kept
        // only when it equals (int)NowSelectType. The list is ordered by NewActiveSoft before the
        // grid is sized to its count.
        ActivityList.Clear();
        for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.TempDataList.Count; i++)
        {
            if (MonoSingleton<OpearteActManager>.instance.TempDataList[i].ActiveType != 0)
            {
                if (MonoSingleton<OpearteActManager>.instance.TempDataList[i].ActiveType == (int)NowSelectType)
                {
                    ActivityList.Add(MonoSingleton<OpearteActManager>.instance.TempDataList[i]);
                }
                else
                {
                    continue;
                }
            }
            else
            {
                ActivityList.Add(MonoSingleton<OpearteActManager>.instance.TempDataList[i]);
            }
        }

        MonoSingleton<OpearteActManager>.instance.NewActiveSoft(ActivityList);
        WrapActiveGrid.Init(0, ActivityList.Count);
    }

    //更新数据
    void UpdateData()
    {
        // i only advances when nothing was removed, because Remove shifts later items down. For
        // [open, closed, closed, open], index 1 is removed twice and the last open button then
        // sits at index 1.
        for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; )
        {
            if (!MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].ActiveIsOpen())
            {
                  MonoSingleton<OpearteActManager>.instance.NewActBtnList.Remove(MonoSingleton<OpearteActManager>.instance.NewActBtnList[i]); 
            }
            else
            {
                i++;
            }
        }

        // The first remaining button becomes the selection and fills the banner. With an empty
        // list, NowSelectType keeps its previous value and SetActiveData still runs with it.
        for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; i++)
        {
            if (i == 0)
            {
                MonoSingleton<OpearteActManager>.instance.NewActBtnList[0].IsSelect = true;
                NowSelectType = MonoSingleton<OpearteActManager>.instance.NewActBtnList[0].Type;
                NowSelectTabBtn = MonoSingleton<OpearteActManager>.instance.NewActBtnList[0];
                ActiveChange(MonoSingleton<OpearteActManager>.instance.NewActBtnList[0]);
            }
            else
            {
                MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].IsSelect = false;
            }
        }

        SetActiveData();
    }

    //每个按钮的滑动列表
    void InitializeItemTabBtn(GameObject Obj, int Index, int DataIndex)
    {
        // The wrap can ask for indices outside the data, so only valid ones draw a row.
        if (DataIndex >= 0 && DataIndex < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count)
        {
            SetDataValue_TabBtn(Obj.transform, MonoSingleton<OpearteActManager>.instance.NewActBtnList[DataIndex]);
        }
    }

    //设置每个活动按钮的数据
    void SetDataValue_TabBtn(Transform T, OperateActBtn data)
    {
        // BUT_01 marks the selected tab and BUT_02 all others.
        T.GetComponent<UISprite>().spriteName = data.IsSelect == false ? "BUT_02" : "BUT_01";
        T.Find("TabName").GetComponent<UILabel>().text = data.Name;
        // The prompt dot is only set when the type has activity data; otherwise a reused row keeps
        // its earlier dot state.
        if (MonoSingleton<OpearteActManager>.instance.ActivityDataDic.ContainsKey(data.Type))
        {
            List<NewActivity> activityList = MonoSingleton<OpearteActManager>.instance.ActivityDataDic[data.Type];
            bool isTrue = MonoSingleton<PromptManager>.Instance().CheckNewActPrompt(activityList, data.Type);
            T.Find("Prompt").gameObject.SetActive(isTrue == true);
        }

        // data is captured per row. TimeLabel is cleared on every button so that only the one
        // passed to ActiveChange gets the label again.
        UIEventListener.Get(T.gameObject).onClick = (go) =>
        {
            //初始化全部按钮的状态
            for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.NewActBtnList.Count; i++)
            {
                MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].TimeLabel = null;
                MonoSingleton<OpearteActManager>.instance.NewActBtnList[i].IsSelect = false;
            }
            NowSelectType = data.Type;
            //设置当前选项的状态
            data.IsSelect = true;
            SetActiveData();
            ActiveChange(data);
            NowSelectTabBtn = data;
            // Redraws the visible tabs so the sprite swap for the new selection shows.
            WrapTabBtn.RefreshChildData(false);
            // Relies on enum order: only types declared before Active_6 send the count request,
            // with the type cast to int.
            if (data.Type < ActType.Active_6)
            {
                MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT((int)data.Type);
            }
        };
    }

    /// <summary>
    /// Makes the right-side board visible, then loads the content for NowSelectType.
    /// </summary>
    void SetActiveData()
    {
        transform.Find("MainContainer/BoxRight/Bg").gameObject.SetActive(true);

        switch (NowSelectType)
        {
            case ActType.Active_1:
            case ActType.Active_2:
            case ActType.Active_3:
            case ActType.Active_4:
            case ActType.Active_5:
                // Types 1 to 5 share the list path: the dictionary's list is assigned to
                // TempDataList as the same reference, and SetData then filters it into
                // ActivityList.
                MonoSingleton<OpearteActManager>.instance.TempDataList = MonoSingleton<OpearteActManager>.instance.ActivityDataDic[NowSelectType];
                SetData();
                break;
            case ActType.Active_6://幸运转盘
                // The slot type requests pull info and draws the board with the data already held;
                // the SetLuckySlot event can draw it again later.
                MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET();
                SetLuckySlot();
                break;
        }

        // Switches between the task list and the slot board only when the type has dictionary
        // data; otherwise an error is logged and visibility stays as it was.
        if (MonoSingleton<OpearteActManager>.instance.ActivityDataDic.ContainsKey(NowSelectType))
        {
            transform.Find("MainContainer/BoxRight/ScrollView").gameObject.SetActive(!(NowSelectType == ActType.Active_6));
            transform.Find("MainContainer/BoxRight/LuckySlots").gameObject.SetActive(NowSelectType == ActType.Active_6);
        }
        else
        {
            Logger.LogError("活动数据不存在");
        }
    }

    void SetLuckySlot()//设置幸运转盘
    {
        Transform LuckySlotsBoard = transform.Find("MainContainer/BoxRight/LuckySlots");
        // Checks in this order: a tier exists at LuckyNum, recharge reaches that tier's Limit (tip
        // 40080), LuckyNum is below LuckyStrNum (silent return), and diamonds cover MeNum (tip
        // 1003). If all pass, IsOpen is set and SetLuckySlot is called again, so this time it
        // starts SetUIShow_Begin.
        UIEventListener.Get(LuckySlotsBoard.Find("StartBtn").gameObject).onClick = (go) =>
        {
            if (MonoSingleton<OpearteActManager>.instance.LuckyNum < MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count)
            {
                if (MonoSingleton<OpearteActManager>.instance.LuckyDataList[MonoSingleton<OpearteActManager>.instance.LuckyNum].Limit > MonoSingleton<OpearteActManager>.instance.RechargeNum)
                {
                    UITipManager.Instance().ShowPopupsById(40080);
                    return;
                }

                if (MonoSingleton<OpearteActManager>.instance.LuckyNum >= MonoSingleton<OpearteActManager>.instance.LuckyStrNum)
                {
                    return;
                }

                if (MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count <= MonoSingleton<OpearteActManager>.instance.LuckyNum)
                {
                    UITipManager.Instance().ShowPopupsById(40081);
                    return;
                }

                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < MonoSingleton<OpearteActManager>.instance.LuckyDataList[MonoSingleton<OpearteActManager>.instance.LuckyNum].MeNum)
                {
                    UITipManager.Instance().ShowPopupsById(1003);
                    return;
                }

                LuckySlotsBoard.Find("StartBtn").GetComponent<UISpriteAnimation>().ResetToBeginning();
                MonoSingleton<OpearteActManager>.instance.IsOpen = true;
                SetLuckySlot();
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40206), 3.0f, 0);
            }
        };

        // Sets LuckyStrNum to the Id of the tier whose Limit is at most RechargeNum and below the
        // next tier's Limit, or to the last tier's Id if RechargeNum reaches its Limit. With
        // Limits [0, 100, 500] and RechargeNum 250, tier 1 matches. Below the first Limit,
        // LuckyStrNum is left unchanged.
        for (int i = 0; i < MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count; i++)
        {
            if (i + 1 < MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count)
            {
                if (MonoSingleton<OpearteActManager>.instance.LuckyDataList[i].Limit <= MonoSingleton<OpearteActManager>.instance.RechargeNum && MonoSingleton<OpearteActManager>.instance.RechargeNum < MonoSingleton<OpearteActManager>.instance.LuckyDataList[i + 1].Limit)
                {
                    MonoSingleton<OpearteActManager>.instance.LuckyStrNum = MonoSingleton<OpearteActManager>.instance.LuckyDataList[i].Id;
                }
            }
            else
            {
                if (MonoSingleton<OpearteActManager>.instance.RechargeNum >= MonoSingleton<OpearteActManager>.instance.LuckyDataList[i].Limit)
                {
                    MonoSingleton<OpearteActManager>.instance.LuckyStrNum = MonoSingleton<OpearteActManager>.instance.LuckyDataList[i].Id;
                }
            }
        }

        // Cost, least-reward and limit labels go blank once LuckyNum has passed the last tier.
        LuckySlotsBoard.Find("label_0").GetComponent<UILabel>().text = MonoSingleton<OpearteActManager>.instance.LuckyNum >= MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count ? string.Empty : MonoSingleton<OpearteActManager>.instance.LuckyDataList[MonoSingleton<OpearteActManager>.instance.LuckyNum].MeNum.ToString();
        LuckySlotsBoard.Find("label_0/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48558);
        LuckySlotsBoard.Find("label_1").GetComponent<UILabel>().text = MonoSingleton<OpearteActManager>.instance.LuckyNum >= MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count ? string.Empty : MonoSingleton<OpearteActManager>.instance.LuckyDataList[MonoSingleton<OpearteActManager>.instance.LuckyNum].LeastNum.ToString();
        LuckySlotsBoard.Find("label_1/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48559);
        LuckySlotsBoard.Find("label_2").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48556), MonoSingleton<OpearteActManager>.instance.LuckyNum >= MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count ? string.Empty : MonoSingleton<OpearteActManager>.instance.LuckyDataList[MonoSingleton<OpearteActManager>.instance.LuckyNum].Limit.ToString());
        LuckySlotsBoard.Find("Num").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48555), MonoSingleton<OpearteActManager>.instance.RechargeNum);
        // Remaining spins are counted as tier count minus LuckyNum.
        LuckySlotsBoard.Find("label_3").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48557), (MonoSingleton<OpearteActManager>.instance.LuckyDataList.Count - MonoSingleton<OpearteActManager>.instance.LuckyNum).ToString());

        // While a spin runs, the wheels start turning; otherwise they settle on the digits of
        // LuckySlotNum.
        if (MonoSingleton<OpearteActManager>.instance.IsOpen)
        {
            StartCoroutine(SetUIShow_Begin());
        }
        else
        {
            SetUIChange(MonoSingleton<OpearteActManager>.instance.LuckySlotNum);
            // StartCoroutine can't run on an inactive GameObject, so the stop animation is skipped
            // while the panel is hidden.
            if (gameObject.activeSelf)
            {
                StartCoroutine(SetUIShow_Stop());
            }
        }

        WrapLuckyGrid = LuckySlotsBoard.Find("WarpScrollView/Warp").GetComponent<JL_AutoWrap>();
        WrapLuckyGrid.onInitializeItem = InitializeLuckyGrid;
        WrapLuckyGrid.Init(MonoSingleton<OpearteActManager>.instance.PlayDiamond.Count, ScrollType.OperateAct);
    }

    void InitializeLuckyGrid(GameObject go, UISprite bottom, UILabel label, UISprite Image, JL_IDKey IDKey, int iIndex)
    {
        // Items past the data are hidden rather than left showing old entries; label and IDKey may
        // be null.
        if (iIndex < 0 || iIndex >= MonoSingleton<OpearteActManager>.instance.PlayDiamond.Count)
        {
            go.SetActive(false);
            return;
        }

        go.SetActive(true);

        if (label != null)
        {
            label.text = Config.instance.GetTextById(48371);
        }

        if (IDKey != null)
        {
            IDKey.IDKey = MonoSingleton<OpearteActManager>.instance.PlayDiamond[iIndex].diamond;
        }

        go.transform.Find("Name").GetComponent<UILabel>().text = MonoSingleton<OpearteActManager>.instance.PlayDiamond[iIndex].username;
        go.transform.Find("label").GetComponent<UILabel>().text = MonoSingleton<OpearteActManager>.instance.PlayDiamond[iIndex].diamond.ToString();
    }


    /// <summary>
    /// Walks the wheels from last to first, taking digits from the end of the number. With 5
    /// wheels, 307 gives [0, 0, 0.3, 0, 0.7]; a number with more digits keeps only its last five.
    /// </summary>
    public void SetUIChange(int value)
    {
        string str = value.ToString();
        int length = str.Length;
        for (int i = ShowValueArr.Length - 1; i >= 0; i--)
        {
            if (length >= 1)
            {
                ShowValueArr[i] = int.Parse(str[--length].ToString()) * 0.1f;
            }
            else
            {
                ShowValueArr[i] = 0;
            }
        }
    }

    /// <summary>
    /// Stops the wheels from the last to the first, 0.3 s apart, so five wheels take about 1.5 s;
    /// each one stops before its target value is set.
    /// </summary>
    IEnumerator SetUIShow_Stop()
    {
        for (int i = NumArr.Length - 1; i >= 0; i--)
        {
            if (NumArr[i] != null)
            {
                yield return new WaitForSeconds(0.3f);
                NumArr[i].IsStop = true;
                NumArr[i].SetValue(ShowValueArr[i]);
                
            }
        }
        StopCoroutine("SetUIShow_Begin");
    }

    /// <summary>
    /// Starts the wheels from the last to the first, 0.3 s apart, then waits two more seconds
    /// before AAA sends the start request.
    /// </summary>
    IEnumerator SetUIShow_Begin()
    {
        for (int i = NumArr.Length - 1; i >= 0; i--)
        {
            if (NumArr[i] != null)
            {
                yield return new WaitForSeconds(0.3f);
                NumArr[i].IsStop = false;
            }
        }
        Invoke("AAA", 2.0f);
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it without changing the string breaks the spin
    /// request.
    /// </summary>
    void AAA()
    {
        MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_LUCKYPA_START();
    }

    //每个grid的滑动列表
    void InitializeItemGrid(GameObject Obj, int Index, int DataIndex)
    {
        // Ignores indices outside ActivityList that the wrap may request.
        if (DataIndex >= 0 && DataIndex < ActivityList.Count)
        {
            SetDataValue_Grid(Obj.transform, ActivityList[DataIndex]);
        }
    }

    void SetDataValue_Grid(Transform T, NewActivity data)
    {
        // Claimed rows show Finish and the others show Btn; Active_5 then hides both and the
        // progress counter.
        T.Find("Finish").gameObject.SetActive(data.IsGet);
        T.Find("Btn").gameObject.SetActive(!data.IsGet);
        T.Find("Btn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);

        if (NowSelectType == ActType.Active_5)
        {
            T.Find("Finish").gameObject.SetActive(false);
            T.Find("Btn").gameObject.SetActive(false);
        }

        T.Find("QuestName").GetComponent<UILabel>().text = data.Description;

        T.Find("Num").gameObject.SetActive((NowSelectType != ActType.Active_5));
        // Progress is the shared ConductNum against this row's MeNum, such as "3/5".
        T.Find("Num").GetComponent<UILabel>().text = MonoSingleton<OpearteActManager>.instance.ConductNum + "/" + data.MeNum;

        // The button is active when ConductNum reaches MeNum and RewardId is at most one above
        // RewardIndex. With RewardIndex 2, RewardId 3 can be enabled while RewardId 4 stays grey.
        Utils.GreyObject(T.Find("Btn"), !(MonoSingleton<OpearteActManager>.instance.ConductNum >= data.MeNum && !(data.RewardId - MonoSingleton<OpearteActManager>.instance.RewardIndex > 1)), MonoSingleton<OpearteActManager>.instance.ConductNum >= data.MeNum && !(data.RewardId - MonoSingleton<OpearteActManager>.instance.RewardIndex > 1), true, true);
        UIEventListener.Get(T.Find("Btn").gameObject).onClick = (go) =>
        {
            // Tip 40076 appears when the row is more than one step past RewardIndex, and the award
            // request is sent after it either way.
            if (data.RewardId - MonoSingleton<OpearteActManager>.instance.RewardIndex > 1)
            {
                UITipManager.Instance().ShowPopupsById(40076);
            }
            MonoSingleton<OpearteActManager>.instance.ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD((int)NowSelectType, data.RewardId);
        };
        //奖励
        Transform AwardList = T.Find("AwardList");
        int uCount = AwardList.childCount;
        // Tops up the grid only when it already has a template child: a pooled icon is taken
        // first, and if none is left the first child is cloned. A grid with no children gets no
        // icons.
        if (AwardList.childCount > 0 && data.Reward.Count > uCount)
        {
            for (int i = 0; i < data.Reward.Count - uCount; ++i)
            {
                GameObject obj = null;
                for (int j = 0; j < TempGameObjectList.Count; j++)
                {
                    obj = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
                    break;
                }
                obj = obj == null ? GameObject.Instantiate(AwardList.GetChild(0).gameObject) : obj;
                obj.gameObject.SetActive(false);
                obj.transform.SetParent(AwardList, false);
                obj.transform.localScale = Vector3.one;
            }
        }

        // Hides every icon first so that only the first Reward.Count icons are shown again below.
        for (int i = 0; i < AwardList.childCount; i++)
        {
            AwardList.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < AwardList.childCount; i++)
        {
            Transform Awarditem = AwardList.GetChild(i);
            if (i < data.Reward.Count)
            {
                Awarditem.gameObject.SetActive(true);                     //有值才打开显示

                // Each reward entry is [item id, count]; if the item lookup fails, the icon stays
                // visible with its earlier sprite and click handler.
                BaseItem Item = MonoSingleton<ShopDataManager>.instance.GetItemData(data.Reward[i][0]);
                if (Item != null)
                {
                    Awarditem.GetComponent<UISprite>().spriteName = Item.ItemIcon;                        //图标
                    Awarditem.Find("Border").GetComponent<UISprite>().spriteName = Item.ItemBottom + Item.ItemQuality;              //底框
                    Awarditem.Find("Num").GetComponent<UILabel>().text = data.Reward[i][1].ToString();    //数量
                    // Copied into locals so the click closure keeps this entry's id and count.
                    int ID = data.Reward[i][0];
                    int Num = data.Reward[i][1];

                    UIEventListener.Get(Awarditem.gameObject).onClick = (go)=>
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                    };
                }
            }
            else
            {
                Awarditem.gameObject.SetActive(false);
                //缓存起来
                TempGameObjectList.Add(Awarditem.gameObject);
            }
        }

        // Pooled icons are moved under the grid's parent so that Reposition neither counts nor
        // lays them out.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(AwardList.parent, false);
        }
        AwardList.GetComponent<UIGrid>().Reposition();
    }

    void ActiveChange(OperateActBtn data)
    {
        // The banner texture is loaded from Resources under "UIIcon/" plus the button's Icon name;
        // DesPostion must have at least three values.
        ActiveData.GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + data.Icon) as Texture;
        UILabel timeText = ActiveData.Find("Tips").GetComponent<UILabel>();       
        ActiveData.Find("Describe").GetComponent<UILabel>().text = data.Description;
        ActiveData.Find("Describe").localPosition = new Vector3(data.DesPostion[0], data.DesPostion[1], data.DesPostion[2]);
        timeText.gameObject.SetActive(data.TimeID > 0);

        if (data.TimeID > 0 && timeText != null)
        {
            // TextPos is optional; with fewer than three values the label keeps its position.
            if (data.TextPos.Length >= 3)
            {
                timeText.transform.localPosition = new Vector3(data.TextPos[0], data.TextPos[1], data.TextPos[2]);
            }
            // The time label is stored on the button data; the click handler clears it on every
            // button before a new one is chosen.
            data.TimeLabel = timeText;
        }
    }

    void Update()
    {
        // Throttles wheel updates to one tick every reshValue seconds; 0.08 gives about 12.5 ticks
        // per second, whatever the frame rate.
        reshSpeed -= Time.deltaTime;
        if (reshSpeed <= 0)
        {
            for (int i = 0; i < NumArr.Length; i++)
            {
                if (NumArr[i] != null)
                {
                    NumArr[i].UpdateData();
                }
            }
            reshSpeed = reshValue;
        }
    } 
}
