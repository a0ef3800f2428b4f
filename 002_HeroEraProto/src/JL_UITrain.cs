/*
 * Drives the training-room window, where the player picks one unit type (three tabs), selects a
 * soldier with a training level cap, and starts or instantly finishes that soldier's training.
 * OnInit caches controls and wires buttons once; each OnOpen loads the training plans from the
 * config table, subscribes to two system events and selects the tab given in args[0]. Choosing a
 * tab filters that type's soldier list, selects its first entry and fills the detail panel. Server
 * replies arrive as events that flip the Begin/End controls and refresh the list and counters.
 * ClickSliderID, the selected soldier's key in ShiBingData, and NumTrainNum tie the handlers
 * together.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// These values are matched against the int in OnOpen's args[0] by SetPanaliChange, and stored in
/// TrainArmsType so that UpdateTrainNum can pick the matching per-type training counter.
/// </summary>
public enum TrainArms
{
    TrainArms_B = 16,
    TrainArms_G = 12,
    TrainArms_Q = 8,
}

//训练室面板
public class JL_UITrain : UIWin
{
    #region UI控件
    /// <summary>
    /// Its click handler closes the window and clears IsSelect on the selected soldier, so the
    /// highlight does not carry over to the next time the window opens.
    /// </summary>
    GameObject Button_Close;

    //选项卡
    GameObject Button_1;
    GameObject Button_2;
    GameObject Button_3;

    /// <summary>
    /// The Begin button and the End container are shown in turn: exactly one of the two is active,
    /// depending on whether the selected soldier is training.
    /// </summary>
    Transform Button_Begin;
    Transform Button_End;

    /// <summary>
    /// The object holding the UISlider and the "changeLabel" child that show training experience
    /// against the points needed for the current level.
    /// </summary>
    Transform Drill_Value;

    UILabel Drill_Lv;

    UILabel Drill_HarmUp;
    UILabel Drill_HarmUp_Add;
    UILabel Drill_HarmDwon;
    UILabel Drill_HarmDwon_Add;

    UILabel Drill_LevelLimit;
    UILabel Drill_HP;
    UILabel Drill_HP_Add;
    UILabel Drill_ATT;
    UILabel Drill_ATT_Add;
    UILabel Drill_DEF;
    UILabel Drill_DEF_Add;
    UILabel Drill_Efficiency;
    UILabel Drill_Time;
    UITexture Drill_Icon;

    /// <summary>
    /// The root of the soldier list, which also holds the EmptyTips label that is shown when the
    /// current tab has no soldiers.
    /// </summary>
    Transform mScrollView;

    //培训方案选择
    UIPanel TrainSelectPanel;
    ValvaniaWrapContent ModelWrapContent;
    ValvaniaWrapContent SucceedWrapContent;

    /// <summary>
    /// Confirmation dialog for a chosen plan; its Affirm handler is rebound every time a plan
    /// button is clicked, so it always sends the most recently clicked plan.
    /// </summary>
    Transform TipsPanel;

    Transform SucceedTipsPanel;

    //列表
    ValvaniaWrapContent WrapContent;
    #endregion

    #region 参数
    int NowSliderModel;
    /// <summary>
    /// Rebuilt as a new list on every tab switch; the list's item callback indexes into it, so
    /// WrapContent.Init must be called with its new Count right after it is rebuilt.
    /// </summary>
    public List<BaseSoldier> ShowSoldierList = new List<BaseSoldier>();

    /// <summary>
    /// Cleared and refilled from the training_model table on every OnOpen, so plan unlock states
    /// reflect the current research level at that point.
    /// </summary>
    List<TrainModelData> TrainModelList = new List<TrainModelData>();
    List<TrainSoldier> ShowDataList = new List<TrainSoldier>();
    /// <summary>
    /// Key of the selected soldier in ShiBingData; it starts at 0, and every handler looks it up
    /// with TryGetValue and does nothing when the key is missing.
    /// </summary>
    int ClickSliderID;
    /// <summary>
    /// Cached number of soldiers of the current type now in training, set by UpdateTrainNum and
    /// compared against the VIP TrainCount before a training request is sent.
    /// </summary>
    int NumTrainNum;

    /// <summary>
    /// new TrainArms() yields 0, which matches no member, so UpdateTrainNum leaves NumTrainNum
    /// unchanged until a tab handler has set a real type.
    /// </summary>
    TrainArms TrainArmsType = new TrainArms();
    #endregion

    protected override void OnInit()
    {
        // InitData runs here, before any OnOpen, because OnOpen relies on the controls and
        // WrapContent it caches.
        base.OnInit();
        Button_Close = transform.Find("Close_Button").gameObject;
        UIEventListener.Get(Button_Close).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.JL_UITrain);
            // Clears the selection flag that SetDefuat set, because IsSelect lives on the shared
            // soldier data, not on this window.
            BaseSoldier Data = null;
            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ClickSliderID, out Data))
            {
                Data.IsSelect = false;
            }
        };
        InitData();
        transform.Find("StaticBG/Amplify_DamageBG").GetComponent<UILabel>().text = Config.instance.GetTextById(5039);
        transform.Find("StaticBG/Damage_ReductionBG").GetComponent<UILabel>().text = Config.instance.GetTextById(5040);
        transform.Find("StaticBG/LevelLimit").GetComponent<UILabel>().text = Config.instance.GetTextById(5041);
        transform.Find("TrainSelect/BG/TipsLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(5046);
        transform.Find("TrainSelect/Mask/TitleBg/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48675);

        //顶部
        GameObject CurrencyTest = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;

        // The currency bar is created once per window instance with gold, diamond and equip
        // currency, in that order.
        List<CurrencyData> list = new List<CurrencyData>();
        list.Add(new CurrencyData(CurrencyType.Gold));
        list.Add(new CurrencyData(CurrencyType.Diamond));
        list.Add(new CurrencyData(CurrencyType.EquipCurrency));

        GameObject currency = GameObject.Instantiate(CurrencyTest);
        currency.transform.SetParent(transform, false);
        currency.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48772), list);
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Paired with DelNetwork in OnClose so that the listeners are registered once per open and
        // do not pile up across repeated opens.
        AddNetwork();

        #region 设置培训方案
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.training_model);
        TrainModelList.Clear();
        foreach (var key in table.Keys)
        {
            TrainModelData Data = new TrainModelData();
            Data.ModelID = table[key].GetProperty<int>(PID.Id, 201);
            // Config Time is divided by 60 and Reward multiplied by 60 for display; for example
            // Time 3600 becomes 60 and Reward 5 becomes 300.
            Data.Time = (int)(table[key].GetProperty<int>(PID.Time, -1)) / 60;
            Data.Efficiency = (int)(table[key].GetProperty<int>(PID.Reward, -1)) * 60;
            Data.Price = table[key].GetProperty<int>(PID.Price, -1);
            Property MoneyData = Config.instance.GetRow(Config.Table.item, table[key].GetProperty<int>(PID.CostType, 700006));
            Data.MoneyIcon = MoneyData.GetProperty<string>(PID.Icon, "HBIcon_Diamond");
            Data.MoneyName = MoneyData.GetProperty<string>(PID.Name, "钻石");
            Data.Open_condition = table[key].GetProperty<int>(PID.Open_condition, 1);
            // A plan is unlocked when the research level stored under key 6 is at least its
            // Open_condition; locked plans are still listed but are tinted and refused in
            // SetModelValue.
            Data.IsOpen = MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary[6].ResearchLv >= Data.Open_condition;
            TrainModelList.Add(Data);
        }
        ModelWrapContent = TrainSelectPanel.transform.Find("BG/ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
        ModelWrapContent.onInitializeItem = OnInitializeItemModel;
        // Initializing with the plan count after the list is filled keeps the plan list's item
        // callback within TrainModelList's range.
        ModelWrapContent.Init(0, TrainModelList.Count);
        UIEventListener.Get(TrainSelectPanel.transform.Find("BG/Close_Button").gameObject).onClick = delegate (GameObject obj)
        {
            TrainSelectPanel.gameObject.SetActive(false);
        };
        #endregion

        // args[0] must be a boxed int; a value matching no TrainArms member falls through the
        // switch, so no tab is selected and the soldier list is not rebuilt.
        int ButtonID = (int)args[0];
        SetPanaliChange(ButtonID);

        #region 发送培训完成
        ShowSucceedTips();
        #endregion
    }

    protected override void OnClose()
    {
        base.OnClose();
        DelNetwork();
    }

    private void InitData()
    {
        //训练面板参数
        Button_1 = transform.Find("tags/Button_1").gameObject;
        Button_2 = transform.Find("tags/Button_2").gameObject;
        Button_3 = transform.Find("tags/Button_3").gameObject;
        Button_Begin = transform.Find("change/startBut");
        Button_Begin.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48413);
        Button_End = transform.Find("change/stopContainer");
        Button_End.Find("Label_trian_static").GetComponent<UILabel>().text = Config.instance.GetTextById(5043);
        Button_End.Find("Label_time_static").GetComponent<UILabel>().text = Config.instance.GetTextById(5111);
        Button_End.Find("endBut/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48824);
        Drill_Value = transform.Find("change/changeBG");
        Drill_Lv = transform.Find("change/changeBG/TrainLv").GetComponent<UILabel>();
        transform.Find("change/changeBG/TrainLv/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4048);
        Drill_HarmUp = transform.Find("change/Amplify_Damage_old").GetComponent<UILabel>();
        Drill_HarmUp_Add = transform.Find("change/Amplify_Damage_new").GetComponent<UILabel>();
        Drill_HarmDwon = transform.Find("change/Damage_Reduction_old").GetComponent<UILabel>();
        Drill_HarmDwon_Add = transform.Find("change/Damage_Reduction_new").GetComponent<UILabel>();
        Drill_LevelLimit = transform.Find("change/LevelLimit_Lable").GetComponent<UILabel>();
        Drill_Efficiency = transform.Find("change/stopContainer/Label_trian").GetComponent<UILabel>();
        Drill_Time = transform.Find("change/stopContainer/Label_time").GetComponent<UILabel>();
        Drill_Icon = transform.Find("change/image").GetComponent<UITexture>();

        TrainSelectPanel = transform.Find("TrainSelect").GetComponent<UIPanel>();
        // Both popups start hidden; they are only shown by the Begin button and by a plan button.
        TrainSelectPanel.gameObject.SetActive(false);

        TipsPanel = this.transform.Find("Tips");
        TipsPanel.gameObject.SetActive(false);

        TipsPanel.Find("BG/Cancel_Button/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48546);

        UIEventListener.Get(TipsPanel.Find("BG/Cancel_Button").gameObject).onClick = delegate (GameObject obj)
        {
            TipsPanel.gameObject.SetActive(false);
        };

        #region 按钮事件
        UIEventListener.Get(Button_1).onClick = OnClick_Button_1;
        UIEventListener.Get(Button_2).onClick = OnClick_Button_2;
        UIEventListener.Get(Button_3).onClick = OnClick_Button_3;

        UIEventListener.Get(Button_Begin.gameObject).onClick = OnClick_Button_6;
        UIEventListener.Get(Button_End.Find("endBut").gameObject).onClick = OnClick_Button_7;
        #endregion

        mScrollView = transform.Find("ScrollView");
        WrapContent = mScrollView.transform.Find("UIWrapContent").GetComponent<ValvaniaWrapContent>();
        // Only the callback is set here; the soldier list is sized later by WrapContent.Init in
        // each tab handler.
        WrapContent.onInitializeItem = OnInitializeItem;
    }

    private void AddNetwork()
    {
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateShiBingTrainingSucceed, ShiBingTrainingSucceed);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateShiBingPanalDrill, UpdateShiBingPanalDrill);
    }

    private void DelNetwork()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateShiBingTrainingSucceed, ShiBingTrainingSucceed);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateShiBingPanalDrill, UpdateShiBingPanalDrill);
    }


    /// <summary>
    /// 重置士兵训练信息 =DataID士兵ID
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateShiBingPanalDrill(object obj)
    {
        // The event payload must be a boxed int soldier ID, because the direct cast throws on any
        // other type.
        int DataID = (int)obj;
        BaseSoldier Data = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(DataID, out Data))
        {
            // Called after a training is reset: the Begin button comes back, the list is redrawn
            // to drop the training effect, and the detail panel is refilled from the soldier's new
            // data.
            Button_End.gameObject.SetActive(false);
            Button_Begin.gameObject.SetActive(true);
            WrapContent.RefreshChildData(false);
            UpdataPanalValue(Data);
        }

        //减掉可训练人数
        UpdateTrainNum();
        ShowSucceedTips();
    }

    /// <summary>
    /// 士兵训练完成 =DataID士兵ID
    /// </summary>
    /// <param name="obj"></param>
    private void ShiBingTrainingSucceed(object obj)
    {
        int DataID = (int)obj;
        BaseSoldier Data = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(DataID, out Data))
        {
            // Only a flag value of 1 counts as a successful start; it closes both popups left open
            // by the plan flow and binds the countdown label through SetTranValve.
            if (Data.ShiBing_Drill_IsSucceed == 1)
            {
                //解除训练界面隐藏
                TipsPanel.gameObject.SetActive(false);
                //方案界面隐藏
                TrainSelectPanel.gameObject.SetActive(false);
                Button_End.gameObject.SetActive(true);
                Button_Begin.gameObject.SetActive(false);
                WrapContent.RefreshChildData(false);
                SetTranValve(Data.ShiBing_ID);
            }
        }
        //减掉可训练人数
        UpdateTrainNum();
    }

    /// <summary>
    /// 切换按钮
    /// </summary>
    /// <param name="ButtonID"></param>
    private void SetPanaliChange(int ButtonID)
    {
        // Setting the UIToggle first keeps the tab visuals in step, because calling the handler
        // directly with null does not go through a click.
        switch (ButtonID)
        {
            case (int)TrainArms.TrainArms_B:
                Button_1.GetComponent<UIToggle>().value = true;
                OnClick_Button_1(null);
                break;
            case (int)TrainArms.TrainArms_G:
                Button_2.GetComponent<UIToggle>().value = true;
                OnClick_Button_2(null);
                break;
            case (int)TrainArms.TrainArms_Q:
                Button_3.GetComponent<UIToggle>().value = true;
                OnClick_Button_3(null);
                break;
        }
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // The bounds check guards against recycled items whose index lies outside the current
        // list, for example after switching to a tab with fewer soldiers.
        if (realIndex >= 0 && realIndex < ShowSoldierList.Count)
        {
            SetGridValue(go.transform, ShowSoldierList[realIndex]);
        }
    }

    /// <summary>
    /// 士兵参数
    /// </summary>
    /// <param name="T"></param>
    /// <param name="data"></param>
    private void SetGridValue(Transform T, BaseSoldier data)
    {
        T.Find("Icon").GetComponent<UISprite>().spriteName = data.ShiBing_Icon;
        // Sprite names are built from a fixed prefix plus the soldier's quality or array value, so
        // a quality of 3 gives "DK_WuPin_3".
        T.Find("Icon/Botton").GetComponent<UISprite>().spriteName = "DK_WuPin_" + data.ShiBing_Quality;
        T.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.ShiBing_Quality, data.ShiBing_Name);
        T.Find("Lv").GetComponent<UILabel>().text = Config.instance.GetTextById(5127) + data.ShiBing_Lv;
        T.Find("FightATT").GetComponent<UILabel>().text = data.ShiBing_FightATT.ToString();
        T.Find("Type").GetComponent<UISprite>().spriteName = "IconBingZhen_" + data.ShiBing_Array;
        T.Find("Select").gameObject.SetActive(data.IsSelect);
        // The LvMax badge appears once the training level has reached the soldier's cap, the same
        // test that blocks the Begin button.
        T.Find("LvMax").gameObject.SetActive(data.ShiBing_Drill_Lv >= data.ShiBing_Drill_LvMax);
        if (data.ShiBing_IsDrill == 1)
        {
            T.Find("Effict").gameObject.SetActive(true);
        }
        else
        {
            T.Find("Effict").gameObject.SetActive(false);
        }
        // UIEventListener keeps a single onClick delegate, so this assignment replaces the one
        // from the item's previous data when the item is recycled.
        UIEventListener.Get(T.gameObject).onClick = delegate (GameObject obj)
        {
            SetDefuat(data);

        };
    }
    #region 按钮事件 切换军种
    /// <summary>
    /// 陆军=名字随便改
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_Button_1(GameObject obj)
    {
        TrainArmsType = TrainArms.TrainArms_B;
        ShowSoldierList = new List<BaseSoldier>();
        for (int i = 0; i < MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_B.Count; i++)
        {
            BaseSoldier DataSoldier = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_B[i];
            // Soldiers whose training cap is 0 are left out of the list entirely; the other two
            // tab handlers apply the same filter to their own type's list.
            if (DataSoldier.ShiBing_Drill_LvMax != 0)
            {
                ShowSoldierList.Add(DataSoldier);
            }
        }
        WrapContent.Init(0, ShowSoldierList.Count);
        if (ShowSoldierList.Count > 0)
        {
            // The first listed soldier is auto-selected so the detail panel is never left showing
            // a soldier from another tab.
            SetDefuat(ShowSoldierList[0]);
        }
        // Must follow the TrainArmsType assignment above, since UpdateTrainNum chooses which
        // counter to read from it.
        UpdateTrainNum();
    }

    /// <summary>
    /// 舰队=名字随便改
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_Button_2(GameObject obj)
    {
        TrainArmsType = TrainArms.TrainArms_G;
        ShowSoldierList = new List<BaseSoldier>();
        for (int i = 0; i < MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_G.Count; i++)
        {
            BaseSoldier DataSoldier = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_G[i];
            if (DataSoldier.ShiBing_Drill_LvMax != 0)
            {
                ShowSoldierList.Add(DataSoldier);
            }
        }
        WrapContent.Init(0, ShowSoldierList.Count);
        if (ShowSoldierList.Count > 0)
        {
            SetDefuat(ShowSoldierList[0]);
        }
        UpdateTrainNum();
    }

    /// <summary>
    /// 空军=名字随便改
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_Button_3(GameObject obj)
    {
        TrainArmsType = TrainArms.TrainArms_Q;
        ShowSoldierList = new List<BaseSoldier>();
        for (int i = 0; i < MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_Q.Count; i++)
        {
            BaseSoldier DataSoldier = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_Q[i];
            if (DataSoldier.ShiBing_Drill_LvMax != 0)
            {
                ShowSoldierList.Add(DataSoldier);
            }
        }
        WrapContent.Init(0, ShowSoldierList.Count);
        if (ShowSoldierList.Count > 0)
        {
            SetDefuat(ShowSoldierList[0]);
        }
        UpdateTrainNum();
    }
    #endregion

    //更新可训练人数
    private void UpdateTrainNum()
    {
        mScrollView.Find("EmptyTips").GetComponent<UILabel>().text = Config.instance.GetTextById(5145);
        // The empty hint is driven by ShowSoldierList, so this call must come after the list has
        // been rebuilt.
        mScrollView.Find("EmptyTips").gameObject.SetActive(ShowSoldierList.Count <= 0);
        switch (TrainArmsType)
        {
            case TrainArms.TrainArms_B:
                NumTrainNum = MonoSingleton<ShiBingDataManage>.instance.NowShiBingDrillNum_B;
                break;
            case TrainArms.TrainArms_G:
                NumTrainNum = MonoSingleton<ShiBingDataManage>.instance.NowShiBingDrillNum_G;
                break;
            case TrainArms.TrainArms_Q:
                NumTrainNum = MonoSingleton<ShiBingDataManage>.instance.NowShiBingDrillNum_Q;
                break;
        }
        // Shows the used count against the VIP TrainCount, for example 2 and 3 giving "2/3";
        // NumTrainNum keeps its previous value when TrainArmsType matches no case.
        JiaoChangValue(NumTrainNum, MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.TrainCount);
    }

    #region 界面其他参数

    /// <summary>
    /// 选中士兵
    /// </summary>
    /// <param name="SoldierData"></param>
    private void SetDefuat(BaseSoldier SoldierData)
    {
        BaseSoldier DataSoldier = null;
        // The previous selection is cleared through its ID before ClickSliderID is replaced;
        // otherwise two items would show the Select marker after the refresh.
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ClickSliderID, out DataSoldier))
        {
            DataSoldier.IsSelect = false;
        }
        ClickSliderID = SoldierData.ShiBing_ID;
        SoldierData.IsSelect = true;
        WrapContent.RefreshChildData(false);
        UpdataPanalValue(SoldierData);
    }

    /// <summary>
    /// 设置界面其他参数
    /// </summary>
    /// <param name="data"></param>
    private void UpdataPanalValue(BaseSoldier data)
    {
        //已升级参数
        if (data.ShiBing_IsDrill == 0)
        {
            Button_Begin.gameObject.SetActive(true);
            Button_End.gameObject.SetActive(false);
        }
        else
        {
            Button_End.gameObject.SetActive(true);
            Button_Begin.gameObject.SetActive(false);
        }
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.training);
        // NextLvTemp is the next level clamped to 100: level 5 gives 6, while 99 and 100 both give
        // 100. When the table has no row for it, the level texts and slider keep their earlier
        // values.
        int CurrLv = data.ShiBing_Drill_Lv;
        //下一级
        int NextLv = 0;
        int NextLvTemp = 0;
        if (CurrLv + 1 >= 100)
        {
            NextLvTemp = 100;
        }
        else
        {
            NextLvTemp = CurrLv + 1;
        }
        if (table.ContainsKey(NextLvTemp))
        {
            if (data.ShiBing_Drill_Lv < data.ShiBing_Drill_LvMax)
            {
                // The experience target comes from the current level's row; with 30 EXP and a
                // target of 120 the slider shows 0.25 and the label "30/120".
                NextLv = table[CurrLv].GetProperty<int>(PID.TrainingPoint, -1);
                UILabel ChangeLabel = Drill_Value.transform.Find("changeLabel").GetComponent<UILabel>();
                Drill_Lv.text = data.ShiBing_Drill_Lv.ToString();
                Drill_LevelLimit.text = data.ShiBing_Drill_LvMax.ToString();
                Drill_Value.GetComponent<UISlider>().value = (float)data.ShiBing_Drill_EXP / NextLv;
                ChangeLabel.text = data.ShiBing_Drill_EXP + "/" + NextLv;
                Drill_HarmUp.text = (data.ShiBing_ATT_ADD * 100) + "%";
                // The increase is the next row's value minus the current bonus, rounded to 3
                // places and shown in percent; for example 0.15 - 0.12 gives 0.03, displayed as
                // "3%".
                float a1 = (float)(Math.Round(table[NextLvTemp].GetProperty<float>(PID.Amplify_Damage) - data.ShiBing_ATT_ADD, 3));
                Drill_HarmUp_Add.text = (a1 * 100) + "%";
                Drill_HarmDwon.text = (data.ShiBing_ATT_DEL * 100) + "%";
                a1 = (float)(Math.Round(table[NextLvTemp].GetProperty<float>(PID.Damage_Reduction) - data.ShiBing_ATT_DEL, 3));
                Drill_HarmDwon_Add.text = (a1 * 100) + "%";
                Drill_Icon.mainTexture = Resources.Load("UIIcon/" + data.ShiBing_Icon) as Texture;
            }
            else
            {
                // At or above the cap the level label shows the cap, the slider is full and a
                // fixed text replaces the EXP counter, but the next-row increases are still shown.
                NextLv = table[CurrLv].GetProperty<int>(PID.TrainingPoint, -1);
                UILabel ChangeLabel = Drill_Value.transform.Find("changeLabel").GetComponent<UILabel>();
                Drill_Lv.text = data.ShiBing_Drill_LvMax.ToString();
                Drill_LevelLimit.text = data.ShiBing_Drill_LvMax.ToString();
                Drill_Value.GetComponent<UISlider>().value = 1;
                ChangeLabel.text = Config.instance.GetTextById(4082);
                Drill_HarmUp.text = (data.ShiBing_ATT_ADD * 100) + "%";
                float a1 = (float)(Math.Round(table[NextLvTemp].GetProperty<float>(PID.Amplify_Damage) - data.ShiBing_ATT_ADD, 3));
                Drill_HarmUp_Add.text = (a1 * 100) + "%";
                Drill_HarmDwon.text = (data.ShiBing_ATT_DEL * 100) + "%";
                a1 = (float)(Math.Round(table[NextLvTemp].GetProperty<float>(PID.Damage_Reduction) - data.ShiBing_ATT_DEL, 3));
                Drill_HarmDwon_Add.text = (a1 * 100) + "%";
                Drill_Icon.mainTexture = Resources.Load("UIIcon/" + data.ShiBing_Icon) as Texture;

            }
        }
        // The countdown label is only bound for a soldier that has a plan and a live scheduler,
        // where -1 marks no scheduler.
        if (data.ShiBing_Drill_Pattern != 0 && data.SchedulerID != -1)
        {
            SetTranValve(data.ShiBing_ID);
        }
    }
    #endregion

    #region 右下角 训练方案面板
    /// <summary>
    /// 训练按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_Button_6(GameObject obj)
    {
        BaseSoldier DataSoldier = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ClickSliderID, out DataSoldier))
        {
            #region 如果等级已经最高则提示等级最高
            // A soldier already at its cap gets a popup instead of the plan list, so a training
            // request is never offered for it.
            if (DataSoldier.ShiBing_Drill_Lv >= DataSoldier.ShiBing_Drill_LvMax)
            {
                UITipManager.Instance().ShowPopupsById(3130);
                return;
            }
            #endregion
            TrainSelectPanel.gameObject.SetActive(true);
            TrainSelectPanel.transform.Find("BG/TipsLabel").GetComponent<UILabel>().text = Config.instance.GetTipsTextById(37187);
        }
    }



    /// <summary>
    /// 秒完成按钮
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_Button_7(GameObject obj)
    {
        BaseSoldier Data = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ClickSliderID, out Data))
        {
            // The remaining time is (Time*60 minus the scheduler value)/60, and the elapsed time
            // is Time minus that, floored at 0. For Time 120 and a scheduler value of 3000,
            // remaining = (7200-3000)/60 = 70 and elapsed = 50.
            Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.training_model);
            //计算剩余时间
            int SurplusTime = (int)(table[Data.ShiBing_Drill_Pattern].GetProperty<int>(PID.Time, 60) * 60 -
                    MonoSingleton<CGameTimer>.instance.GetTimeScheduler(Data.SchedulerID)) / 60;
            int TimeAll = table[Data.ShiBing_Drill_Pattern].GetProperty<int>(PID.Time, 60);

            int Efficiency = table[Data.ShiBing_Drill_Pattern].GetProperty<int>(PID.Reward, -1);
            //计算已经训练了多久
            int TrainTime = (TimeAll - SurplusTime) > 0 ? TimeAll - SurplusTime : 0;

            //计算当前价格
            float MoneyNow = (float)TrainTime * table[Data.ShiBing_Drill_Pattern].GetProperty<float>(PID.Minute_Price);
            //立即完成价格
            int Price = (int)Math.Ceiling(MoneyNow);
            // The cost is the elapsed time times Minute_Price, rounded up and capped at this
            // maximum; for 50 at 0.5 the cost is 25 unless the maximum is lower.
            int MaxPrice = table[Data.ShiBing_Drill_Pattern].GetProperty<int>(PID.Completed_Price_Max);
            #region 免费次数
            // Remaining free instant finishes are the VIP allowance minus the finishes already
            // used; the dialog shows negatives as 0.
            int Times = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.Training_Completed_Times - MonoSingleton<ShiBingDataManage>.instance.ImmediatelyFinishNum;
            #endregion
            // The arguments are, in order: remaining time, elapsed time, capped cost, elapsed time
            // times Reward as gained value, and free uses left; the order must match the format
            // text of tip 3129.
            object[] tipArgs = { SurplusTime, TrainTime, (Price > MaxPrice ? MaxPrice : Price), TrainTime * Efficiency, Times >= 0 ? Times : 0 };
            UITipManager.Instance().ShowTipByID(3129, null, delegate ()
            {
                // The diamond check comes first; only when it passes is the free-use count
                // checked, and a count of 0 or below stops the request with a message.
                if (Utils.CheckCostCondition(CurrencyType.Diamond, Price > MaxPrice ? MaxPrice : Price, true))
                {
                    //免费次数
                    if (Times <= 0)
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40202), 3);
                        return;
                    }
                    // EndType is set to false on the shared soldier data just before the
                    // end-training request is sent with the immediate-finish type.
                    Data.EndType = false;
                    MonoSingleton<ShiBingDataManage>.instance.AskEndTrainingSoldierTrainingEnd(ClickSliderID, (int)EndTrainType.EndTrainType_2);
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), tipArgs);
        }
    }
    #endregion

    #region 训练方案
    private void OnInitializeItemModel(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < TrainModelList.Count)
        {
            SetModelValue(go.transform, TrainModelList[realIndex]);
        }
    }

    /// <summary>
    /// 方案
    /// </summary>
    /// <param name="T"></param>
    /// <param name="data"></param>
    private void SetModelValue(Transform T, TrainModelData data)
    {
        // Time and Efficiency were already converted in OnOpen, so they are shown here without
        // further scaling.
        T.Find("Time").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5044), data.Time);
        T.Find("Time/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5042);
        T.Find("Efficiency").GetComponent<UILabel>().text = data.Efficiency + Config.instance.GetTextById(5045);
        T.Find("Efficiency/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5043);
        T.Find("Money").GetComponent<UILabel>().text = "x" + data.Price;
        T.Find("Money/Sprite").GetComponent<UISprite>().spriteName = data.MoneyIcon;

        // Locked plans are tinted black but stay clickable, so the lock is enforced inside the
        // click handler.
        T.Find("Button").GetComponent<UISprite>().color = false == data.IsOpen ? new Color(0, 0, 0) : new Color(1, 1, 1);
        T.Find("Button/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48589);
        UIEventListener.Get(T.Find("Button").gameObject).onClick = delegate (GameObject obj)
        {
            if (false == data.IsOpen)
            {
                UITipManager.Instance().ShowPopupsById(3010);
                return;
            }
            Transform G = TipsPanel.Find("BG");
            // The confirmation text joins price and currency name into one argument, followed by
            // time and efficiency, matching the order of tips text 37184.
            G.Find("TipsContent").GetComponent<UILabel>().text = string.Format(Config.instance.GetTipsTextById(37184), data.Price + data.MoneyName, data.Time, data.Efficiency);
            G.Find("Affirm_Button/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);
            UIEventListener.Get(G.Find("Affirm_Button").gameObject).onClick = delegate (GameObject btn)
            {
                // Uses the NumTrainNum cached by the last UpdateTrainNum; the dialog stays open
                // after sending and is closed by ShiBingTrainingSucceed when the server confirms.
                if (NumTrainNum < MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.TrainCount)
                {
                    MonoSingleton<ShiBingDataManage>.instance.SendToServerShangZheng_Training(ClickSliderID, data.ModelID);
                    //ClickSliderID 士兵ID data.ModelID 训练方案ID
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(37172);//训练已达上限，驻防区训练设施空间不足。
                }
            };
            TipsPanel.gameObject.SetActive(true);
        };
    }
    #endregion

    #region 训练阀
    /// <summary>
    /// 训练阀
    /// </summary>
    /// <param name="DataID"></param>
    private void SetTranValve(int DataID)
    {
        BaseSoldier Data = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(DataID, out Data))
        {
            Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.training_model);
            int ModelID = Data.ShiBing_Drill_Pattern;
            // This writes the displayed efficiency (Reward*60) back onto the shared soldier data
            // as well as into the label.
            Data.ShiBing_Drill_Effic = table[ModelID].GetProperty<int>(PID.Reward, 1) * 60;
            Drill_Efficiency.text = Data.ShiBing_Drill_Effic + " " + Config.instance.GetTextById(5045);
            // Hands the time label to the game timer with the soldier's scheduler ID, so the
            // countdown text is driven from there.
            MonoSingleton<CGameTimer>.instance.AddSchedulerLabel(Drill_Time.transform, Data.SchedulerID);
        }
    }
    #endregion

    #region 界面交场
    private void JiaoChangValue(int UserNum, int OpenNum)
    {
        // OpenNum indexes this array directly, so it must be 0 to 10; in English the word is
        // replaced by an empty string and only the "used/open" pair carries the number.
        string[] CelerityArray = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
        string TipsText = string.Format(Config.instance.GetTextById(38389),
                    (Main.instance.Language_Type == LanguageType.英文) ? string.Empty : CelerityArray[OpenNum], (UserNum + "/" + OpenNum)) + Config.instance.GetTextById(48867);

        transform.Find("JiaoChang/Content").GetComponent<UILabel>().text = TipsText;
    }
    #endregion

    #region 士兵训练结束面板
    private void ShowSucceedTips()
    {

    }
    private void OnInitializeSucceed(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < ShowDataList.Count)
        {
            SetShowValue(go.transform, ShowDataList[realIndex]);
        }
    }
    /// <summary>
    /// 显示数据
    /// </summary>
    /// <param name="T"></param>
    /// <param name="data"></param>
    private void SetShowValue(Transform T, TrainSoldier data)
    {
        // The three format arguments are, in order, the soldier name, the training time and the
        // gained value.
        T.Find("Content").GetComponent<UILabel>().text = string.Format(Config.instance.GetTipsTextById(37186), data.Name, data.TrainTime, data.TrainValue);
    }

    private void ResetShowData()
    {
        for (int i = 0; i < ShowDataList.Count; i++)
        {
            BaseSoldier DataSoldier = null;
            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ShowDataList[i].SoldierID, out DataSoldier))
            {
                DataSoldier.IsSHowTip = true;
            }
        }
        ShowDataList.Clear();
    }
    #endregion
}
