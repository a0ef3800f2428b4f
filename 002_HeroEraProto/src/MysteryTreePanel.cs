/*
 * Runs the fruit tree screen, which shows five tree slots for either the player's own tree or a
 * selected friend's, a friend list, the remaining count for each action with a purchase button,
 * and popups for inspecting, picking and switching fruit. OnInit finds the child panels, fills the
 * static labels, binds the buttons and asks MysteryTreeDataManage for the player's tree. OnOpen
 * goes back to the player's own tree, draws it and subscribes to five system events, and OnClose
 * unsubscribes them. Button clicks call the manager's ROOTFRIEND_CS_ methods, and the event
 * callbacks redraw through UpdateFruitTree, UpdateFunctionTims and WrapContent.RefreshChildData.
 * The popups depend on state set by the last slot click: IsMeData, NowSelectFriend,
 * NowSelectFruitID and EffictTsf.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class MysteryTreePanel : UIWin
{
    /// <summary>
    /// Root of the main screen ("MainContainer"). The slot, count and friend-list lookups all
    /// search under it, so it must be assigned before OnClickTimes, ButtonChange or UpdateFruitTree
    /// run.
    /// </summary>
    Transform FunctionPanal1;
    /// <summary>
    /// Recycled friend list. Its item count comes from the manager's FriendDataList in both OnInit
    /// and OnOpen, and InitializeItem fills each row.
    /// </summary>
    ValvaniaWrapContent WrapContent;

    /// <summary>
    /// "FruitInfo1" popup, filled by FruitBud. A slot click opens it when the fruit's stage ID is 1
    /// or lower.
    /// </summary>
    Transform FunctionPanal2;
    /// <summary>
    /// "FruitInfo2" popup, filled by FruitRipe. It opens for the player's own fruit at stage 2 or
    /// higher and holds the pick button.
    /// </summary>
    Transform FunctionPanal3;
    /// <summary>
    /// "ChoiceFruit" popup, which lists fruit that can be bought into a slot. It opens from the
    /// ChoiceBtn in the FruitInfo1 popup.
    /// </summary>
    Transform FunctionPanal4;
    /// <summary>
    /// List inside the ChoiceFruit popup. It draws the manager's FruitDataList of FruitListData
    /// entries, which is a different list from this class's FruitDataList field of FruitData.
    /// </summary>
    ValvaniaWrapContent WrapContentSelect;

    Transform FunctionPanal5;

    /// <summary>
    /// "OpenSystem" prompt. OnInit sets its visibility from the manager's IsShowOpanPanal, and the
    /// JL_ShowOpanPanal event hides it.
    /// </summary>
    Transform FunctionPanal6;

    /// <summary>
    /// Holds a reference to either the manager's MyFruitDataList or its FriendFruitDataList, chosen
    /// by IsMeData in UpdateFruitTree, so flag changes made through it change the manager's
    /// entries. Element i is drawn in slot node "fruit i".
    /// </summary>
    List<FruitData> FruitDataList = new List<FruitData>();//当前展示的果实树

    bool isMeData;

    /// <summary>
    /// The setter calls ButtonChange, so the function button label and the title track the mode.
    /// Setting it to false needs NowSelectFriend to be non-null, because ButtonChange then reads
    /// the friend's name.
    /// </summary>
    bool IsMeData
    {
        get { return isMeData; }
        set
        {
            isMeData = value;
            ButtonChange();
        }
    }

    /// <summary>
    /// Row 1 of MysteryTreeConfig. It only gates UpdateFunctionTims, which draws nothing when the
    /// row is null.
    /// </summary>
    Property LimitData;//使用次数刷新
    /// <summary>
    /// Set when a friend row is clicked. Its IsSelect flag drives that row's highlight, and the
    /// friend action buttons and the friend quality promotion send its Friend_ID.
    /// </summary>
    private FriendFruitData NowSelectFriend;//当前选中的玩家
    /// <summary>
    /// PosID of the last clicked slot. The fruit change request sends it plus one, and
    /// UpdateMysteryTreeBuyData uses it as an index into FruitDataList.
    /// </summary>
    private int NowSelectFruitID;//点击的果实树ID

    /// <summary>
    /// The same config row as LimitData. The purchase buttons read their per-action purchase caps
    /// from it.
    /// </summary>
    private Property configData;

    /// <summary>
    /// Slot node of the last clicked tree. The pick effect in FruitRipe plays on it.
    /// </summary>
    private Transform EffictTsf;//点击的果实树节点

    #region UI面板初始化加载
    /// <summary>
    /// Runs the one-time setup: it finds each panel, fills the fixed labels, binds the handlers,
    /// sets the list counts and requests the player's tree. The popups start hidden, while the
    /// OpenSystem prompt follows the manager's flag.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        LimitData = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);
        FunctionPanal1 = transform.Find("MainContainer");
        FunctionPanal1.gameObject.SetActive(true);
        // Five slot nodes, fruit0 to fruit4. The count must match the prefab and the five-slot
        // loop in UpdateFruitTree.
        for (int i = 0; i < 5; i++)
        {
            Transform tsf = FunctionPanal1.Find(string.Format("FruitList/fruit{0}", i));
            // English uses the "Time2" layout, which has one tip label. Other languages use
            // "Time", which has two tips. UpdateFruitTree picks its time label by the same test.
            if (Main.instance.Language_Type == LanguageType.英文)
            {
                tsf.Find("Time").gameObject.SetActive(false);
                tsf.Find("Time2").gameObject.SetActive(true);
                tsf.Find("Time2/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5011);
            }
            else
            {
                tsf.Find("Time").gameObject.SetActive(true);
                tsf.Find("Time2").gameObject.SetActive(false);
                tsf.Find("Time/Tips1").GetComponent<UILabel>().text = Config.instance.GetTextById(5010);
                tsf.Find("Time/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5011);
            }
        }
        configData = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);
        //问号按钮
        UIEventListener.Get(FunctionPanal1.Find("QuestionButton").gameObject).onClick = (obj => {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 39231);
        });
        //购买按钮
        OnClickTimes();

        UILabel RoleName = FunctionPanal1.Find("RoleName").GetComponent<UILabel>();//玩家标题名称
        FunctionPanal1.Find("RoleName/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5001);
        //剩余使用次数
        FunctionPanal1.Find("Num/Pick/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5003);
        FunctionPanal1.Find("Num/Catalysis/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5004);
        FunctionPanal1.Find("Num/Feed/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5005);
        FunctionPanal1.Find("Num/PutBug/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5006);
        FunctionPanal1.Find("Num/DestroyBug/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5007);
        FunctionPanal1.Find("Num/Steal/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5008);
        //帮助和日志切换
        UIEventListener.Get(FunctionPanal1.Find("BoxRight/FunctionButton").gameObject).onClick = (obj =>
        {
            if (IsMeData)
            {
                //打开日志列表
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_GET_GROW_RECORD();
                UIManager.Instance().OpenWindow(WinID.RecordPanel, null, RecordType.Record_MysteryTree);
            }
            else
            {
                //切换玩家
                if (NowSelectFriend != null) {
                    NowSelectFriend.IsSelect = false;
                }
                // Refreshes the rows after the flag is cleared, so the previously selected friend
                // row loses its highlight.
                WrapContent.RefreshChildData();
                //返回我的果实树
                IsMeData = true;
                // Must follow IsMeData = true, because UpdateFruitTree picks the list to draw from
                // that flag.
                UpdateFruitTree();
            }
        });

        //展示好友列表
        WrapContent = FunctionPanal1.Find("BoxRight/Control/ScrollView/warp").GetComponent<ValvaniaWrapContent>();
        // The row filler is bound before Init is called.
        WrapContent.onInitializeItem = InitializeItem;
        // The item count is read here and again on each open, so friends made since show then.
        WrapContent.Init(0, MonoSingleton<MysteryTreeDataManage>.instance.FriendDataList.Count);

        //果实树提示界面
        FunctionPanal2 = transform.Find("FruitInfo1");
        FunctionPanal2.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48602);
        //成长奖励
        FunctionPanal2.Find("BG/Function/GrowReward/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5017);

        // Starts hidden. A slot click shows it after FruitBud has filled it.
        FunctionPanal2.gameObject.SetActive(false);
        //关闭窗口
        UIEventListener.Get(FunctionPanal2.Find("ColseButton").gameObject).onClick = (obj => {
            FunctionPanal2.gameObject.SetActive(false);
        });

        //采摘果实树
        FunctionPanal3 = transform.Find("FruitInfo2");
        FunctionPanal3.Find("PickButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48600);
        FunctionPanal3.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48601);
        //成长奖励
        FunctionPanal3.Find("BG/bg/GrowReward/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5017);
        // Starts hidden. It is shown only after FruitRipe has filled it for the clicked slot.
        FunctionPanal3.gameObject.SetActive(false);
        //关闭窗口
        UIEventListener.Get(FunctionPanal3.Find("ColseButton").gameObject).onClick = (obj => {
            FunctionPanal3.gameObject.SetActive(false);
        });

        //切换果实树
        FunctionPanal4 = transform.Find("ChoiceFruit");
        FunctionPanal4.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48693);
        //展示果实树列表
        WrapContentSelect = FunctionPanal4.Find("ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
        WrapContentSelect.onInitializeItem = InitializeItemSelect;
        // Unlike the friend list, this count is read only here, so the catalog list keeps the size
        // it had at init.
        WrapContentSelect.Init(0, MonoSingleton<MysteryTreeDataManage>.instance.FruitDataList.Count);
        FunctionPanal4.gameObject.SetActive(false);
        //关闭窗口
        UIEventListener.Get(FunctionPanal4.Find("ColseButton").gameObject).onClick = (obj => {
            FunctionPanal4.gameObject.SetActive(false);
        });
        //开启神秘果实树系统窗口
        FunctionPanal6 = transform.Find("OpenSystem");
        FunctionPanal6.Find("Bg/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48603);
        FunctionPanal6.Find("OpenBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48604);
        // Visibility is read only at init. Afterward only the JL_ShowOpanPanal handler hides it.
        FunctionPanal6.gameObject.SetActive(MonoSingleton<MysteryTreeDataManage>.instance.IsShowOpanPanal);
        //开启系统
        UIEventListener.Get(FunctionPanal6.Find("OpenBtn").gameObject).onClick = (obj => {
            // Only sends the open call. The prompt stays up until JL_ShowOpanPanal fires.
            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_OPEN_MYSTREE();
        });

        //获取我的果实树
        MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_GET_MYSTREE();

        //货币显示
        GameObject ShowGameObj = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> MainCurrencyList = new List<CurrencyData>();
        MainCurrencyList.Add(new CurrencyData(CurrencyType.Gold));
        MainCurrencyList.Add(new CurrencyData(CurrencyType.Diamond));

        GameObject CurrencyLayer = GameObject.Instantiate(ShowGameObj);
        // Passing false keeps the prefab's local position, rotation and scale under this window
        // instead of keeping its world position.
        CurrencyLayer.transform.SetParent(transform, false);
        // Shows gold and diamond. The layer's close callback closes this window by its ID.
        CurrencyLayer.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48432), MainCurrencyList, () => { UIManager.Instance().CloseWindow(ID); });
    }
    #endregion


    #region UI面板打开、更新
    /// <summary>
    /// Sets IsMeData to true first, so ButtonChange writes the player's name. It then rebuilds the
    /// friend list with the current friend count, redraws counts and slots, and subscribes last.
    /// OnClose removes each listener, so opens and closes that alternate keep the subscriptions
    /// balanced.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        //默认加载我的果实树
        IsMeData = true;
        WrapContent.Init(0, MonoSingleton<MysteryTreeDataManage>.instance.FriendDataList.Count);
        //刷新使用次数
        UpdateFunctionTims();
        //刷新果实树
        UpdateFruitTree();

        // 监听是否需要开启神秘果实树系统
        CSystemEventManager.AddListener(ESystemEventType.JL_ShowOpanPanal, ShowOpanPanal);
        // 监听果实树数据刷新
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateMysteryTreeData, UpdateMysteryTreeData);
        // 监听玩家好友果实树数据刷新
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateFriendMysteryTreeData, UpdateFriendMysteryTreeData);
        // 监听果实树购买数据刷新
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateMysteryTreeBuyData, UpdateMysteryTreeBuyData);
        // 监听增益成功数据刷新
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateMysteryAttributeData, UpdateMysteryAttributeData);
    }

    /// <summary>
    /// Clears the selection flags on the shown fruit list and removes the same five method-group
    /// listeners that OnOpen added. It also drops the friend highlight flag without clearing
    /// NowSelectFriend, then triggers UpdateMainPlanePrompt.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        ResetData();
        // 删除是否需要开启神秘果实树系统
        CSystemEventManager.RemoveListener(ESystemEventType.JL_ShowOpanPanal, ShowOpanPanal);
        //删除果实树数据刷新
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateMysteryTreeData, UpdateMysteryTreeData);
        //删除玩家好友果实树数据刷新
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateFriendMysteryTreeData, UpdateFriendMysteryTreeData);
        //果实树购买数据刷新
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateMysteryTreeBuyData, UpdateMysteryTreeBuyData);
        //增益成功数据刷新
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateMysteryAttributeData, UpdateMysteryAttributeData);
        if (NowSelectFriend != null)
        {
            NowSelectFriend.IsSelect = false;
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    /// <summary>
    /// 是否需要隐藏神秘果实树系统
    /// </summary>
    void ShowOpanPanal(object obj)
    {
        FunctionPanal6.gameObject.SetActive(false);
        UpdateFruitTree();
    }
    /// <summary>
    /// 玩家好友果实树数据刷新
    /// </summary>    
    void UpdateFriendMysteryTreeData(object obj)
    {
        IsMeData = false;
        UpdateFruitTree();
        WrapContent.RefreshChildData();
    }
    /// <summary>
    /// 刷新数据
    /// </summary>
    void UpdateMysteryTreeData(object obj)
    {
        UpdateFruitTree();
        UpdateFunctionTims();
        WrapContent.RefreshChildData();//刷新一次数据
    }
    /// <summary>
    /// 购买功能刷新
    /// </summary>
    void UpdateMysteryTreeBuyData(object obj)
    {
        WrapContent.RefreshChildData();//刷新一次数据
        UpdateFunctionTims();
        UpdateFruitTree();
        FruitData data = FruitDataList[NowSelectFruitID];
        FruitBud(data);
        FruitRipe(data);
    }
    /// <summary>
    /// 增益成功数据刷新
    /// </summary>    
    void UpdateMysteryAttributeData(object obj)
    {
        // The payload is the FruitData that was promoted. A null payload does nothing, and
        // otherwise both popups are refilled for that fruit.
        if (obj != null)
        {
            UpdateFruitTree();
            FruitData data = obj as FruitData;
            FruitBud(data);
            FruitRipe(data);
            WrapContent.RefreshChildData();
        }
    }
    /// <summary>
    /// 重置点击状态
    /// </summary>
    void ResetData()
    {
        for (int i = 0; i < FruitDataList.Count; i++)
        {
            FruitDataList[i].FruitIsSelect = false;
        }
    }
    #endregion
    /// <summary>
    /// 改变玩家数值
    /// </summary>
    void ButtonChange()
    {
        // Looks both labels up on each call, so it works whenever IsMeData changes after OnInit.
        UILabel text = FunctionPanal1.Find("BoxRight/FunctionButton/Label").GetComponent<UILabel>();
        UILabel RoleName = FunctionPanal1.Find("RoleName").GetComponent<UILabel>();//玩家标题名称

        if (IsMeData)
        {
            text.text = Config.instance.GetTextById(48433);
            // For the player's own tree, the title is the player's name followed by text 5001. The
            // friend branch uses Friend_Name with the same suffix.
            RoleName.text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name + Config.instance.GetTextById(5001);
        }
        else
        {
            text.text = Config.instance.GetTextById(48590);
            RoleName.text = NowSelectFriend.Friend_Name + Config.instance.GetTextById(5001);
        }
    }

    /// <summary>
    /// 重置果实树时间显示
    /// </summary>
    void ResetTimeData()
    {
        //我的
        for (int i = 0; i < MonoSingleton<MysteryTreeDataManage>.instance.MyFruitDataList.Count; i++)
        {
            MonoSingleton<MysteryTreeDataManage>.instance.MyFruitDataList[i].TimeLabel = null;
            MonoSingleton<MysteryTreeDataManage>.instance.MyFruitDataList[i].FruitIsSelect = false;
        }
        //好友
        for (int i = 0; i < MonoSingleton<MysteryTreeDataManage>.instance.FriendFruitDataList.Count; i++)
        {
            MonoSingleton<MysteryTreeDataManage>.instance.FriendFruitDataList[i].TimeLabel = null;
        }
    }
    /// <summary>
    /// 刷新果实树
    /// </summary>
    void UpdateFruitTree()
    {
        ResetTimeData();
        FruitDataList = IsMeData ? MonoSingleton<MysteryTreeDataManage>.instance.MyFruitDataList : MonoSingleton<MysteryTreeDataManage>.instance.FriendFruitDataList;
        Transform fruitsTsf = FunctionPanal1.Find("FruitList");
        int Num = FruitDataList.Count;
        // The slot count is fixed at five. Entries past index 4 are not drawn, and slots past the
        // list length are hidden.
        for (int i = 0; i < 5; i++)
        {
            Transform Tsf = fruitsTsf.Find("fruit" + i);
            //果实树交互窗口
            Tsf.Find("BtnInteract/PutBug").gameObject.SetActive(false);
            Tsf.Find("BtnInteract/DestroyBug").gameObject.SetActive(false);
            if (i < Num)
            {
                FruitData data = FruitDataList[i];
                //果实树窗口
                Tsf.gameObject.SetActive(data.FruitIsShow);
                if (data.FruitIsShow)
                {
                    Tsf.GetComponent<UISprite>().spriteName = data.FruitStageIcon;
                    Tsf.Find("Lock").gameObject.SetActive(data.FruitIsLcok);//是否加锁
                    if (Main.instance.Language_Type == LanguageType.英文)
                    {
                        Tsf.Find("Time2").gameObject.SetActive(!data.FruitIsLcok);//展示成长状态
                    }
                    else
                    {
                        Tsf.Find("Time").gameObject.SetActive(!data.FruitIsLcok);//展示成长状态
                    }
                    Tsf.Find("Name").gameObject.SetActive(!data.FruitIsLcok);//果实名
                    Tsf.Find("BtnInteract").gameObject.SetActive(data.FruitIsSelect);//果实树交互按钮
                    //点击果实树->提示界面
                    UIEventListener.Get(Tsf.gameObject).onClick = (obj => {
                        NowSelectFruitID = data.PosID;
                        EffictTsf = Tsf;
                        // Handles the click by case. A locked fruit shows a tip, a fruit at stage
                        // 1 or lower opens the FruitInfo1 popup, and a grown fruit opens the pick
                        // popup on the player's own tree or toggles its action buttons on a
                        // friend's tree.
                        if (data.FruitIsLcok)
                        {
                            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40204), 3);
                        }
                        else if (data.FruitStageID <= 1)
                        {
                            FruitBud(data);
                            FunctionPanal2.gameObject.SetActive(true);
                        }
                        else
                        {
                            if (IsMeData)
                            {
                                FruitRipe(data);
                                FunctionPanal3.gameObject.SetActive(true);
                            }
                            else
                            {
                                if (data.FruitIsSelect)
                                {
                                    // Deselecting hides only this slot's buttons, with no full
                                    // redraw.
                                    data.FruitIsSelect = false;
                                    Tsf.Find("BtnInteract").gameObject.SetActive(data.FruitIsSelect);
                                }
                                else
                                {
                                    // Selecting clears every other selection and redraws. For
                                    // example, a click on friend slot 2 while slot 0 is selected
                                    // leaves BtnInteract visible only on slot 2.
                                    ResetData();
                                    data.FruitIsSelect = true;
                                    UpdateFruitTree();
                                }
                            }
                        }
                    });

                    //果实虫子播放
                    Transform WormEffict = FindEffict(Tsf, "ui_3069_3");
                    if (data.FruitIsWorm)
                    {
                        if (WormEffict != null)
                        {
                            WormEffict.gameObject.SetActive(true);
                        }
                        else
                        {
                            PlayMagic("ui_3069_3", "@", Tsf);
                        }
                    }
                    else
                    {
                        if (WormEffict != null)
                        {
                            WormEffict.gameObject.SetActive(false);
                        }
                        // The removal effect plays once when a worm goes away. Copying FruitIsWorm
                        // (false) into LastFruitIsWorm stops the next redraw from playing it
                        // again.
                        if (data.LastFruitIsWorm)
                        {
                            PlayMagic("ui_3069_4", "@", Tsf);
                            data.LastFruitIsWorm = data.FruitIsWorm;
                        }
                    }

                    if (!data.FruitIsLcok)
                    {
                        //果实时间
                        data.TimeLabel = (Main.instance.Language_Type != LanguageType.英文) ? Tsf.Find("Time").GetComponent<UILabel>() : Tsf.Find("Time2").GetComponent<UILabel>();
                        Tsf.Find("Time/Tips1").GetComponent<UILabel>().text = Config.instance.GetTextById(5010);
                        Tsf.Find("Time/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5011);
                        //果实品质名称
                        Tsf.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.FruitQuality, data.FruitName);

                        //果实树交互功能
                        //催化
                        Tsf.Find("BtnInteract/Catalysis/BtnName").GetComponent<UILabel>().text = data.FruitStageID < 3 ? Config.instance.GetTextById(5026) : Config.instance.GetTextById(5022);
                        UIEventListener.Get(Tsf.Find("BtnInteract/Catalysis").gameObject).onClick = (obj => {
                            // Steal path: the player needs steal count left, and a fruit with
                            // FruitIsPick above 0 refuses another steal. The effect is hidden
                            // again after 2 seconds by SetActive.
                            if (data.FruitStageID >= 3)
                            {
                                if (MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT) <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(40036);
                                    return;
                                }
                                if (data.FruitIsPick > 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(40038);
                                    return;
                                }
                                data.FruitIsSelect = false;
                                PlayMagic("ui_3069_6", "@", Tsf, Effict => { SetActive(Effict); });
                                // The action buttons are reachable only while BtnInteract is
                                // visible, which happens only on a friend's tree, so
                                // NowSelectFriend is set here. The slot is sent as PosID + 1, so
                                // PosID 0 goes as 1.
                                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_ACTIVE_FRUIT(HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT, NowSelectFriend.Friend_ID, data.PosID + 1);
                            }
                            else
                            {
                                if (MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_CATALYTIC) <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(40004);
                                    return;
                                }
                                PlayMagic("ui_3069_2", "@", Tsf, Effict => { SetActive(Effict); });
                                data.FruitIsSelect = false;
                                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_ACTIVE_FRUIT(HeroEraProto.MysTreeType.TREE_CATALYTIC, NowSelectFriend.Friend_ID, data.PosID + 1);
                            }
                        });
                        //施肥
                        Tsf.Find("BtnInteract/Feed/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5024);
                        UIEventListener.Get(Tsf.Find("BtnInteract/Feed").gameObject).onClick = (obj => {
                            // Each action first checks its remaining count through GetFunctionNum
                            // and shows its own popup when the count is zero or less.
                            if (MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_FERTILIZATION) <= 0)
                            {
                                UITipManager.Instance().ShowPopupsById(40005);
                                return;
                            }
                            PlayMagic("ui_3069_1", "@", Tsf, Effict => { SetActive(Effict); });
                            data.FruitIsSelect = false;
                            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_ACTIVE_FRUIT(HeroEraProto.MysTreeType.TREE_FERTILIZATION, NowSelectFriend.Friend_ID, data.PosID + 1);
                        });
                        //放虫
                        Tsf.Find("BtnInteract/PutBug/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5025);
                        UIEventListener.Get(Tsf.Find("BtnInteract/PutBug").gameObject).onClick = (obj => {
                            if (MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_PUT_WORM) <= 0)
                            {
                                UITipManager.Instance().ShowPopupsById(40006);
                                return;
                            }
                            data.FruitIsSelect = false;
                            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_ACTIVE_FRUIT(HeroEraProto.MysTreeType.TREE_PUT_WORM, NowSelectFriend.Friend_ID, data.PosID + 1);
                        });
                        //消虫
                        Tsf.Find("BtnInteract/DestroyBug/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5023);
                        UIEventListener.Get(Tsf.Find("BtnInteract/DestroyBug").gameObject).onClick = (obj => {
                            if (MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_DRIVE_WORM) <= 0)
                            {
                                UITipManager.Instance().ShowPopupsById(40007);
                                return;
                            }
                            data.FruitIsSelect = false;
                            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_ACTIVE_FRUIT(HeroEraProto.MysTreeType.TREE_DRIVE_WORM, NowSelectFriend.Friend_ID, data.PosID + 1);
                        });

                        //果实成长
                        data.FruitPromoted();
                    }
                    else
                    {
                        // Unlocking needs FruitIsBuy to be true. A slot with PosID above 3 also
                        // needs entry 3 of the list to be open, so the slot with PosID 4 waits for
                        // the slot with PosID 3.
                        UIEventListener.Get(Tsf.Find("Lock/UnlockBtn").gameObject).onClick = (obj =>
                        {
                            if (!data.FruitIsBuy)
                            {
                                UITipManager.Instance().ShowPopupsById(1004);
                                return;
                            }
                            if (data.PosID > 3 && FruitDataList[3].IsOpen == false)
                            {
                                UITipManager.Instance().ShowPopupsById(3144);
                                return;
                            }
                            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_OPEN_MYSFRUIT(data.PosID + 1);
                        });
                        // The slot with PosID 3 reads price row 208 and config field 952. Every
                        // other locked slot reads 209 and 953.
                        int cid = data.PosID == 3 ? 208 : 209;
                        Property priceDataProperty = Config.Instance.GetRow(Config.Table.Price, cid, 0);
                        // The price and VIP labels update only when the price row exists.
                        if (priceDataProperty != null)
                        {
                            Tsf.Find("Lock/UnlockBtn/Label").GetComponent<UILabel>().text = priceDataProperty.GetProperty<int>(PID.Price).ToString();
                            // Reuses the variable for the tree config row, which holds the VIP
                            // values.
                            priceDataProperty = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);
                            PID vipPID = (PID)(data.PosID == 3 ? 952 : 953);
                            Tsf.Find("Lock/VIP").GetComponent<UILabel>().text = priceDataProperty.GetProperty<int>(vipPID).ToString();
                            Tsf.Find("Lock/VIP/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5009);
                        }
                    }
                }
            }
            else
            {
                Tsf.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置对象SetActive
    /// </summary>
    /// <param name="Obj"></param>
    void SetActive(GameObject Obj, float Time = 2f)
    {
        StartCoroutine(EffictChange(Obj, Time));
    }
    /// <summary>
    /// 特效生存时间
    /// </summary>
    /// <param name="Obj"></param>
    /// <param name="Time"></param>
    IEnumerator EffictChange(GameObject Obj, float Time)
    {
        yield return new WaitForSeconds(Time);
        // The object may be destroyed during the wait. Unity's null comparison catches that, so no
        // deactivation is attempted on it.
        if (Obj != null)
        {
            Obj.SetActive(false);
        }
    }
    /// <summary>
    /// 刷新操作使用次数
    /// </summary>
    void UpdateFunctionTims()
    {
        if (LimitData != null)
        {
            Transform tsf = FunctionPanal1.Find("Num");
            tsf.Find("Pick").GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_PICKFRUIT).ToString();
            tsf.Find("Catalysis").GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_CATALYTIC).ToString();
            tsf.Find("Feed").GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_FERTILIZATION).ToString();
            tsf.Find("PutBug").GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_PUT_WORM).ToString();
            tsf.Find("DestroyBug").GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_DRIVE_WORM).ToString();
            tsf.Find("Steal").GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT).ToString();

            tsf.Find("Pick/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(212, MonoSingleton<MysteryTreeDataManage>.instance.Pickfruit_buynum).ToString();
            tsf.Find("Catalysis/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(213, MonoSingleton<MysteryTreeDataManage>.instance.Catalytic_buynum).ToString();
            tsf.Find("Feed/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(214, MonoSingleton<MysteryTreeDataManage>.instance.Fertilization_buynum).ToString();
            tsf.Find("PutBug/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(215, MonoSingleton<MysteryTreeDataManage>.instance.Putworm_buynum).ToString();
            tsf.Find("DestroyBug/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(216, MonoSingleton<MysteryTreeDataManage>.instance.Driveworm_buynum).ToString();
            tsf.Find("Steal/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(218, MonoSingleton<MysteryTreeDataManage>.instance.Pickotherfruit_buynum).ToString();
        }
    }
    /// <summary>
    /// 点击购买
    /// </summary>
    void OnClickTimes()
    {
        Transform tsf = FunctionPanal1.Find("Num");
        //采摘次数购买
        UIEventListener.Get(tsf.Find("Pick/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.PickLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Pickfruit_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40008);
                return;
            }
            // The price is recomputed at click time from the same bought count that
            // UpdateFunctionTims used, so it matches the displayed price until a purchase changes
            // that count.
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(212, MonoSingleton<MysteryTreeDataManage>.instance.Pickfruit_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_PICKFRUIT);
            }
        });
        //催熟次数购买
        UIEventListener.Get(tsf.Find("Catalysis/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.CatalysisLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Catalytic_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40011);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(213, MonoSingleton<MysteryTreeDataManage>.instance.Catalytic_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_CATALYTIC);
            }
        });
        //施肥次数购买
        UIEventListener.Get(tsf.Find("Feed/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.FeedLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Fertilization_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40012);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(214, MonoSingleton<MysteryTreeDataManage>.instance.Fertilization_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_FERTILIZATION);
            }
        });
        //放虫次数购买
        UIEventListener.Get(tsf.Find("PutBug/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.PutBugLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Putworm_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40013);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(215, MonoSingleton<MysteryTreeDataManage>.instance.Putworm_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_PUT_WORM);
            }
        });
        //消虫次数购买
        UIEventListener.Get(tsf.Find("DestroyBug/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.DestroyBugLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Driveworm_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40014);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(216, MonoSingleton<MysteryTreeDataManage>.instance.Driveworm_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_DRIVE_WORM);
            }
        });
        //窃取次数购买
        UIEventListener.Get(tsf.Find("Steal/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.StealLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Pickotherfruit_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40037);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(218, MonoSingleton<MysteryTreeDataManage>.instance.Pickotherfruit_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_PICKOTHERFRUIT);
            }
        });
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="index"></param>
    /// <param name="DataIndex"></param>
    void InitializeItem(GameObject obj, int index, int DataIndex)
    {
        // The recycled list can ask for indices outside the friend list. Those rows are left
        // untouched.
        if (DataIndex >= 0 && DataIndex < MonoSingleton<MysteryTreeDataManage>.instance.FriendDataList.Count)
        {
            FriendFruitData data = MonoSingleton<MysteryTreeDataManage>.instance.FriendDataList[DataIndex];
            obj.transform.Find("FriendName").GetComponent<UILabel>().text = data.Friend_Name;
            obj.transform.Find("select").gameObject.SetActive(data.IsSelect);
            List<string> AddList = data.GetActive();
            // Shows up to three prompt icons. For example, with two entries from GetActive,
            // Prompt0 and Prompt1 are shown and Prompt2 is hidden, and with four entries only the
            // first three are shown.
            for (int i = 0; i < 3; i++)
            {
                UISprite Icon = obj.transform.Find("Prompt" + i).GetComponent<UISprite>();
                if (i < AddList.Count)
                {
                    Icon.gameObject.SetActive(true);
                    Icon.spriteName = AddList[i];
                }
                else
                {
                    Icon.gameObject.SetActive(false);
                }
            }
            // A row click moves the highlight to this friend and requests the friend's tree. The
            // display switches to the friend only when JL_UpdateFriendMysteryTreeData arrives, and
            // NowSelectFriend is already set by then.
            UIEventListener.Get(obj).onClick = ((_Obj) =>
                {
                    if (NowSelectFriend != null)
                    {
                        NowSelectFriend.IsSelect = false;
                    }
                    NowSelectFriend = data;
                    NowSelectFriend.IsSelect = true;
                    WrapContent.RefreshChildData();
                    MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_GET_OTHERMYSTREE(data.Friend_ID);
                });
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="index"></param>
    /// <param name="DataIndex"></param>
    void InitializeItemRecord(GameObject obj, int index, int DataIndex)
    {
        // Fills a row label with the grow record string at DataIndex. Indices outside the record
        // list are ignored.
        if (DataIndex >= 0 && DataIndex < MonoSingleton<MysteryTreeDataManage>.instance.GrowRecordList.Count)
        {
            obj.GetComponent<UILabel>().text = MonoSingleton<MysteryTreeDataManage>.instance.GrowRecordList[DataIndex];
        }
    }

    /// <summary>
    /// 初始化选择界面
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="index"></param>
    /// <param name="DataIndex"></param>
    void InitializeItemSelect(GameObject obj, int index, int DataIndex)
    {
        // Fills one catalog row with the fruit's name, icons and price, and binds its buy button.
        // Indices outside the catalog are skipped.
        if (DataIndex >= 0 && DataIndex < MonoSingleton<MysteryTreeDataManage>.instance.FruitDataList.Count)
        {
            Transform tsf = obj.transform;
            FruitListData data = MonoSingleton<MysteryTreeDataManage>.instance.FruitDataList[DataIndex];
            tsf.Find("Name").GetComponent<UILabel>().text = data.FruitName;
            tsf.Find("Name/Picture").GetComponent<UISprite>().spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(data.GoodsBuyCurrencyID).ItemIcon;
            tsf.Find("BuyBtn/Num").GetComponent<UILabel>().text = data.FruitPrice.ToString();
            tsf.Find("BuyBtn/icon").GetComponent<UISprite>().spriteName = data.GoodsBuyCurrencyData.ItemIcon;
            tsf.Find("Icon").GetComponent<UISprite>().spriteName = data.FruitBigIcon;
            //切换果实树
            UIEventListener.Get(tsf.Find("BuyBtn").gameObject).onClick = (o => {
                // If the player can afford the fruit in its own currency, this sends the change
                // for the slot last clicked (NowSelectFruitID + 1) and closes the list.
                if (Utils.CheckCostCondition(data.GoodsBuyCurrencyData.CurrencyType, data.FruitPrice))
                {
                    MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_CHANGE_FRUIT(NowSelectFruitID + 1, data.FruitID);
                    FunctionPanal4.gameObject.SetActive(false);
                }
            });
        }
    }

    //果实树提示界面
    void FruitBud(FruitData data)
    {
        bool IsTrue = true;
        //提示界面必要信息赋值
        int MyAddNum = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_UPMYQUALITY);
        int OtherAddNum = MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_UPQUALITY);
        //问号按钮
        UIEventListener.Get(FunctionPanal2.Find("QuestionButton").gameObject).onClick = (obj => {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 39230);
        });

        // IsTrue is fixed to true, so the switch-fruit button appears only on the player's own
        // tree.
        FunctionPanal2.Find("ChoiceBtn").gameObject.SetActive(IsMeData == IsTrue);
        FunctionPanal2.Find("ChoiceBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5028);
        UIEventListener.Get(FunctionPanal2.Find("ChoiceBtn").gameObject).onClick = (obj => {
            FunctionPanal2.gameObject.SetActive(false);
            FunctionPanal4.gameObject.SetActive(true);
        });

        FunctionPanal2.Find("PromoteBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5027);
        UIEventListener.Get(FunctionPanal2.Find("PromoteBtn").gameObject).onClick = (obj => {
            // Quality 4 is the cap, and promoting at 4 or above is refused with a tip.
            if (data.FruitQuality >= 4)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40205), 3);
                return;
            }
            int fid = 0;
            HeroEraProto.MysTreeType mysType = HeroEraProto.MysTreeType.TREE_UPMYQUALITY;
            // The player's own tree uses the own-quality count and sends the player's ID. A
            // friend's tree uses the friend count and sends the friend's ID.
            if (IsMeData)
            {
                if (MyAddNum <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(40003);
                    return;
                }
                mysType = HeroEraProto.MysTreeType.TREE_UPMYQUALITY;
                fid = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;
            }
            else
            {
                if (OtherAddNum <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(40002);
                    return;
                }
                mysType = HeroEraProto.MysTreeType.TREE_UPQUALITY;
                fid = NowSelectFriend.Friend_ID;
            }
            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_ACTIVE_FRUIT(mysType, fid, data.PosID + 1);
        });
        //增加果实品质
        FunctionPanal2.Find("PromoteOneself/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5029);
        // Self promotion prices use shop ID 210 with Upmyquality_buynum. The friend version below
        // uses 211 with Upquality_buynum, and each is capped by its own config field.
        FunctionPanal2.Find("PromoteOneself/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(210, MonoSingleton<MysteryTreeDataManage>.instance.Upmyquality_buynum).ToString();
        UIEventListener.Get(FunctionPanal2.Find("PromoteOneself/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.PromoteOneselfLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Upmyquality_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40010);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(210, MonoSingleton<MysteryTreeDataManage>.instance.Upmyquality_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_UPMYQUALITY);
            }
        });
        //增加好友品质
        FunctionPanal2.Find("PromoteOthers/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5030);
        FunctionPanal2.Find("PromoteOthers/Price").GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(211, MonoSingleton<MysteryTreeDataManage>.instance.Upquality_buynum).ToString();
        UIEventListener.Get(FunctionPanal2.Find("PromoteOthers/PlusBtn").gameObject).onClick = (obj => {
            if (configData.GetProperty<int>(PID.PromoteOthersLimit) <= MonoSingleton<MysteryTreeDataManage>.instance.Upquality_buynum)
            {
                UITipManager.Instance().ShowPopupsById(40009);
                return;
            }
            if (Utils.CheckCostCondition(CurrencyType.Diamond, MonoSingleton<ShopUIManage>.instance.GetBuyPrice(211, MonoSingleton<MysteryTreeDataManage>.instance.Upquality_buynum)))
            {
                MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_BUY_ACTIONNUM(HeroEraProto.MysTreeType.TREE_UPQUALITY);
            }
        });

        Transform Tsf = FunctionPanal2.Find("BG/Function");
        Tsf.Find("Type").GetComponent<UILabel>().text = Config.instance.GetTextById(5031);//果实名称文本
        Tsf.Find("Type/Value").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.FruitQuality, data.FruitName);//果实名称
        Tsf.Find("Quality").GetComponent<UILabel>().text = Config.instance.GetTextById(5032);//果实品质文本
        Tsf.Find("Quality/Value").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.FruitQuality, data.FruitColor);//果实品质
        // At the cap, a fixed text replaces "EXP/max" and the slider is full.
        Tsf.Find("Quality/EXP_Slide/EXP").GetComponent<UILabel>().text = data.FruitQuality >= 4 ? Config.instance.GetTextById(48827) : data.FruitQualityEXP + "/" + data.FruitMaxExp;//经验进度
        // Below the cap, the fill is EXP / max as floats, so 30 / 120 gives 0.25.
        Tsf.Find("Quality/EXP_Slide").GetComponent<UISlider>().value = data.FruitQuality >= 4 ? 1 : (float)data.FruitQualityEXP / (float)data.FruitMaxExp;//经验进度 

        //基础收益
        Tsf.Find("BasisReward").GetComponent<UILabel>().text = Config.instance.GetTextById(5012);//基础收益文本
        // A reward of zero or less shows text 5033 instead of a number and hides the currency
        // icon.
        Tsf.Find("BasisReward/Value").GetComponent<UILabel>().text = (data.BaseReward <= 0) ? Config.instance.GetTextById(5033) : data.BaseReward.ToString();//基础收益
        UISprite ICon = Tsf.Find("BasisReward/Icon").GetComponent<UISprite>();//基础收益图标
        ICon.gameObject.SetActive(data.BaseReward > 0);
        if (data.BaseReward > 0)
        {
            ICon.spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(data.CurrencyType).ItemIcon;
        }
        //成长收益
        Tsf.Find("GrowReward").GetComponent<UILabel>().text = Config.instance.GetTextById(5013);//成长收益文本
        Tsf.Find("GrowReward/Value").GetComponent<UILabel>().text = (data.GrowReward <= 0) ? Config.instance.GetTextById(5033) : data.GrowReward.ToString();//成长收益
        ICon = Tsf.Find("GrowReward/Icon").GetComponent<UISprite>();//成长收益图标
        ICon.gameObject.SetActive(data.GrowReward > 0);
        // The grow tip is shown only when there is a grow reward.
        Tsf.Find("GrowReward/Tips").gameObject.SetActive(data.GrowReward > 0);
        if (data.GrowReward > 0)
        {
            ICon.spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(data.CurrencyType).ItemIcon;
        }
        //自己
        FunctionPanal2.Find("PromoteOneself").GetComponent<UILabel>().text = MyAddNum.ToString();
        //好友
        FunctionPanal2.Find("PromoteOthers").GetComponent<UILabel>().text = OtherAddNum.ToString();
    }
    //果实树采摘界面
    void FruitRipe(FruitData data)
    {
        Transform Tsf = FunctionPanal3.Find("BG/bg");
        UIEventListener.Get(FunctionPanal3.Find("PickButton").gameObject).onClick = (obj => {
            if (MonoSingleton<MysteryTreeDataManage>.instance.GetFunctionNum(HeroEraProto.MysTreeType.TREE_PICKFRUIT) <= 0)
            {
                UITipManager.Instance().ShowPopupsById(40001);
                return;
            }
            MonoSingleton<MysteryTreeDataManage>.instance.ROOTFRIEND_CS_PICK_FRUIT(data.PosID + 1);
            PlayMagic("ui_3069_5", "@", EffictTsf, Effict => { SetActive(Effict); });
            FunctionPanal3.gameObject.SetActive(false);
        });
        Tsf.Find("FruitName").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.FruitQuality, data.FruitName);

        //基础收益
        Tsf.Find("BasisReward").GetComponent<UILabel>().text = Config.instance.GetTextById(5012);
        Tsf.Find("BasisReward/Value").GetComponent<UILabel>().text = data.BaseReward.ToString();
        Tsf.Find("BasisReward/Icon").GetComponent<UISprite>().spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(data.CurrencyType).ItemIcon;
        //成长收益
        Tsf.Find("GrowReward/Value").GetComponent<UILabel>().text = data.GrowReward.ToString();
        Tsf.Find("GrowReward").GetComponent<UILabel>().text = Config.instance.GetTextById(5013);
        Tsf.Find("GrowReward/Icon").GetComponent<UISprite>().spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(data.CurrencyType).ItemIcon;
        //成长时间
        int GrowthTime = data.AllTime / 60;
        GrowthTime = GrowthTime <= data.FruitStageMaxTime ? GrowthTime : data.FruitStageMaxTime;
        Tsf.Find("GrowthTime").GetComponent<UILabel>().text = Config.instance.GetTextById(5014);
        Tsf.Find("GrowthTime/Value").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5016), GrowthTime);

        //预计果实收益
        int ResultData = data.BaseReward + data.Fertilization_Num * data.FeedAdd + (data.GrowReward - data.BugLoss * (data.FruitIsWorm ? 1 : 0)) * GrowthTime - (data.FruitIsPick > 0 ? data.StealReward : 0);
        Tsf.Find("Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5015);
        Tsf.Find("Content/Value").GetComponent<UILabel>().text = ResultData.ToString();
        Tsf.Find("Content/Gold").GetComponent<UISprite>().spriteName = MonoSingleton<ShopDataManager>.instance.GetItemData(data.CurrencyType).ItemIcon;
        //施肥次数
        Tsf.Find("Feed").GetComponent<UILabel>().text = data.Fertilization_Num.ToString();
        Tsf.Find("Feed/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5018);
        //病虫害驱除
        Tsf.Find("PutBug").GetComponent<UILabel>().text = (data.FruitIsWorm ? 1 : 0).ToString();
        Tsf.Find("PutBug/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5019);
        //催化剂使用
        Tsf.Find("Catalysis").GetComponent<UILabel>().text = data.FruitIsCatalyticNum.ToString();
        Tsf.Find("Catalysis/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5020);
        //窃取次数
        Tsf.Find("Steal").GetComponent<UILabel>().text = (data.FruitIsPick > 0 ? 1 : 0).ToString();
        Tsf.Find("Steal/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(5021);
    }
}
