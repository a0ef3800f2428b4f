/*
 * Routes tip requests to one of three displays: a pool of floating text objects, popup windows
 * opened through UIManager, or scrolling broadcast banners. ID-based calls look the ID up in the
 * Prompt config table, format the text with the caller's arguments, and dispatch on the row's
 * type. Item pickups are queued and released as tween animations by UpdateData at most once per
 * 0.4 seconds. Broadcasts wait on two lanes that Update advances every 0.01 seconds of real time,
 * and only the head entry of each lane is shown. BroadcastData reaches back through the static
 * instance set in Awake to borrow pooled display objects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class UITipManager: MonoBehaviour {
    public static int dialogCount = 0;
    /// <summary>
    /// Size of the floating text pool; GetTextTip destroys and rebuilds the pool whenever its count
    /// differs from this value.
    /// </summary>
    readonly int MaxTextCount = 6;
    /// <summary>
    /// Set in Awake, so Instance() returns null until this component has awakened; a later awakened
    /// copy replaces it.
    /// </summary>
    static UITipManager instance = null;

    private static Dictionary<int, Property> promptConfig;
    /// <summary>
    /// Loads the table lazily on first access. If GetTable returns null, the load is retried on
    /// every access.
    /// </summary>
    public static Dictionary<int, Property> PromptConfig {
        get {
            if(promptConfig == null) {
                promptConfig = Config.instance.GetTable(Config.Table.Prompt);
            }
            return promptConfig;
        }
    }

    public static UITipManager Instance() { return instance; }

    private float previousTime = 0;
    private int previousTipId;
    /// <summary>
    /// Kept between OnGUI calls so the debug window keeps its scroll position from frame to frame.
    /// </summary>
    private Vector2 scrollPos = Vector2.zero;
    private bool isShowDebug = false;
    private bool isShowButton = false;
    /// <summary>
    /// Real-time timestamp of the last broadcast step, compared in Update to throttle
    /// UpdateBroadcast.
    /// </summary>
    public float m_Time;

    /// <summary>
    /// 关闭
    /// </summary>
    public void Close() {
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void UnInit() {
    }

    void Awake() {
        instance = this;
    }

    /// <summary>
    /// 提示类型
    /// </summary>
    private enum TipsType {
        /// <summary>
        /// These values match the Type column of the Prompt table. ConfigData returns the value,
        /// and DoShowPopupsById branches on it.
        /// </summary>
        Prompt   = 1, //纯文本提示（左下角）
        Popups   = 2, //气泡提示（上中心）
        Broadcast_1= 3,  //跑马灯公告
        Broadcast_2= 4,  //跑马灯公告
        PopupsCallback=5, //有二次确认的窗
    }

    /// <summary>
    /// The outs start as Broadcast_2 and an empty string and are overwritten only when the ID is
    /// found. A missing ID logs and returns with those defaults, and args are ignored. Example: a
    /// template "Got {0} gold" with args {50} gives "Got 50 gold". A template naming {1} with a
    /// single argument throws, and the exception is logged while the unformatted template is kept.
    /// </summary>
    private void ConfigData(int tipID, out string contentStr, out int tiptype, params object[] args) {
        tiptype = (int)TipsType.Broadcast_2;
        contentStr = string.Empty;
        Property config;

        if(PromptConfig != null && PromptConfig.TryGetValue(tipID, out config)) {
            tiptype = config.GetProperty<int>(PID.Type, 0);
            contentStr = config.GetProperty<string>(PID.Text, string.Empty);
        } else {
            Logger.LogError(string.Format("Tip:{0} is not configed!", tipID));
            return;
        }

        // A params array is null only when a caller passes null explicitly.
        if(args != null && args.Length > 0) {
            try {
                contentStr = string.Format(contentStr, args);
            } catch(Exception ex) {
                Debug.LogException(ex);
            }
        }
    }

    #region 提示TEXT
    /// <summary>
    /// Pooled floating text objects, parented under this transform; an inactive entry counts as
    /// free.
    /// </summary>
    private List<GameObject> textList = new List<GameObject>();

    /// <summary>
    /// Hides every pooled text without destroying it, so each one becomes free for reuse.
    /// </summary>
    public void CloseTxtTips() {
        for(int i = 0;i < textList.Count;i++) {
            textList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The first call finds an empty list (0 != 6) and builds six hidden texts. It returns the
    /// first inactive one, so a seventh text requested while six are still visible gets null and is
    /// dropped by ShowText.
    /// </summary>
    private UITipText GetTextTip() {
        if(textList.Count != MaxTextCount) {
            //销毁旧的
            for(int i = 0;i < textList.Count;i++) {
                Destroy(textList[i]);
            }
            textList.Clear();

            for(int i = 0;i < MaxTextCount;i++) {
                GameObject text = GetTextUI(WinID.UITipText);
                UITipText textTips = text.GetComponent<UITipText>();
                textTips.OnInit();
                textList.Add(text);
            }
        }
        for(int i = 0;i < textList.Count;i++) {
            if(!textList[i].activeSelf) {
                UITipText textTips = textList[i].GetComponent<UITipText>();
                if(textTips != null) {
                    return textTips;
                }
            }
        }
        return null;

    }

    /// <summary>
    /// Loads the prefab at "UI/" plus the enum name, for example WinID.UITipText gives
    /// "UI/UITipText". It returns null if the prefab is missing. Otherwise it returns a hidden
    /// clone parented under this manager with unit scale and zero local position.
    /// </summary>
    private GameObject GetTextUI(WinID ID) {
        //加载预设
        UnityEngine.Object oj = Resources.Load(string.Format("UI/{0}", ID));
        if(oj == null) {
            Logger.LogError(string.Format("UI/{0} is not exist!", ID));
            return null;
        }
        GameObject target = Instantiate(oj) as GameObject;
        target.name = oj.name;
        Transform tran = target.transform;
        // Assigning parent keeps the world position, so local scale and position are reset on the
        // next lines.
        tran.parent = this.transform;
        tran.localScale = Vector3.one;
        tran.localPosition = Vector3.zero;

        //设置相机和win不一样，要配置一下
        UIAnchor anchor = this.transform.GetComponent<UIAnchor>();
        if(anchor) {
            anchor.runOnlyOnce = true;
            anchor.uiCamera = UICamera.currentCamera;
        }

        // Returned hidden so the text and item pools treat it as free until it is shown.
        target.SetActive(false);
        return target;
    }
    #endregion

    #region 弹出框
    /// <summary>
    /// 弹出框，中文有BeginWith转换ID，表格配置的话先转ID
    /// </summary>
    public void ShowTipByID(int tipID, System.Action confirmCallback = null, string confirmStr = "", string nomoreStr = "", params object[] args) {
        // An empty confirm label falls back to a config text looked up by ID.
        if (confirmStr == string.Empty)
        {
            confirmStr = Config.instance.GetTextById(48657);
        }


        string contentStr = string.Empty;
        int tiptype = (int)TipsType.Popups;
        // The type read from config is ignored here; this path always opens a popup.
        ConfigData(tipID, out contentStr, out tiptype, args);
        PopupsPanel panel = UIManager.Instance().OpenWindow(WinID.PopupsPanel) as PopupsPanel;
        panel.showDialog(contentStr, confirmCallback, confirmStr, nomoreStr);
    }

    /// <summary>
    /// The args parameter is not used; contentStr is shown exactly as passed.
    /// </summary>
    public void ShowTipByStr(string contentStr, System.Action confirmCallback, string confirmStr = "", string nomoreStr = "", params object[] args)
    {
        if (confirmStr == string.Empty)
        {
            confirmStr = Config.instance.GetTextById(48657);
        }

        PopupsPanel panel = UIManager.Instance().OpenWindow(WinID.PopupsPanel) as PopupsPanel;
        panel.showDialog(contentStr, confirmCallback, confirmStr, nomoreStr);
    }

    /// <summary>
    /// 弹出两个按钮的
    /// </summary>
    /// <param name="leftBtnCallback">点击左边按钮的回调（开始游戏）</param>
    /// <param name="rightBtnCallback">点击右边按钮的回调（离开游戏）</param>
    /// <param name="leftBtnStr">左边按钮文字（开始游戏）</param>
    /// <param name="rightBtnStr">右边按钮文字（离开游戏）</param>
    public void ShowTipByID(int tipID, System.Action leftBtnCallback, System.Action rightBtnCallback, string leftBtnStr = "", string rightBtnStr = "", params object[] args) {//中文有BeginWith转换ID，表格配置的话先转ID
        // A call with two callbacks binds to this overload; a call with one callback binds to the
        // single-button overload above. Empty button labels fall back to config texts.
        if (leftBtnStr == string.Empty)
        {
            leftBtnStr = Config.instance.GetTextById(48546);
        }
        if (rightBtnStr == string.Empty)
        {
            rightBtnStr = Config.instance.GetTextById(48545);
        }


        string contentStr = string.Empty;
        int tiptype = (int)TipsType.Popups;
        ConfigData(tipID, out contentStr, out tiptype, args);
        // The content and callbacks go both to OpenWindow and again to showDialog.
        PopupsPanel panel = UIManager.Instance().OpenWindow(WinID.PopupsPanel, null, contentStr, leftBtnCallback, rightBtnCallback) as PopupsPanel;
        panel.showDialog(contentStr, leftBtnCallback, rightBtnCallback, leftBtnStr, rightBtnStr);
    }

    /// <summary>
    /// 弹出DIALOG对话框
    /// </summary>
    /// <param name="nomoreStr">不再提示的ｋｅｙ　ｓｔｒ</param>
    public void ShowPopupsConfirmByID(int tipID, System.Action leftBtnCallback, System.Action rightBtnCallback, string leftBtnStr = "", string rightBtnStr = "", string nomoreStr = "", params object[] args) {
        // nomoreStr is passed through to the confirm dialog as the key for a "don't show again"
        // option.
        if (leftBtnStr == string.Empty)
        {
            leftBtnStr = Config.instance.GetTextById(48546);
        }
        if (rightBtnStr == string.Empty)
        {
            rightBtnStr = Config.instance.GetTextById(48545);
        }

        string contentStr = string.Empty;
        int tiptype = (int)TipsType.Popups;
        ConfigData(tipID, out contentStr, out tiptype, args);
        PopupsPanel panel = UIManager.Instance().OpenWindow(WinID.PopupsPanel) as PopupsPanel;
        panel.showConfirmDialog(contentStr, leftBtnCallback, rightBtnCallback, leftBtnStr, rightBtnStr, nomoreStr);
    }


    /// <summary>
    /// 弹出奖励对话框
    /// </summary>
    public void ShowItemPopupsPanel(List<LuckyPanRewardData> itemList, Action leftCallBack, Action rightCallBack = null, string leftdiamondNum = null, bool isShowTips = false, string ContentStr = null, string LabelStr = null, string leftbtnStr = null, string rightbtnstr = null)
    {


        // Forwards every argument unchanged to the reward panel.
        JL_PopupRewardPanel panel = UIManager.Instance().OpenWindow(WinID.JL_PopupRewardPanel) as JL_PopupRewardPanel;
        panel.showDialog(itemList, leftCallBack, rightCallBack, leftdiamondNum, isShowTips, ContentStr, LabelStr, leftbtnStr, rightbtnstr);
    }

    #endregion

    #region text提示
    /// <summary>
    /// Uses a default duration of 3 seconds; the duration only affects Prompt-type tips.
    /// </summary>
    public void ShowPopupsById(int tipID, params object[] args) {
        DoShowPopupsById(tipID, 3.0f, args);
    }
    public void ShowPopupsById(int tipID, float textDuration, params object[] args) {
        DoShowPopupsById(tipID, textDuration, args);
    }

    /// <summary>
    ///  判断id是否再次显示
    /// </summary>
    public bool IsNoMoreShow(string nomoreStr)
    {
        // Returns false only when the PlayerPrefs flag nomoreStr equals 1 and the key nomoreStr +
        // "Day" holds today's day of the month. Example: flag "Shop" = 1 and "ShopDay" = 12,
        // checked on the 12th, gives false. The comparison uses only DateTime.Now.Day, not the
        // month or year.
        bool isShow = true;
        if (PlayerPrefs.GetInt(nomoreStr, 0) == 1)
        {
            DateTime dt = DateTime.Now;
            int day = dt.Day;
            if (day == PlayerPrefs.GetInt(nomoreStr + "Day", -1))
            {
                isShow = false;
            }
            else
            {
                isShow = true;
            }
        }
        return isShow;
    }


    /// <summary>
    /// Popups and PopupsCallback rows match no case, so nothing is shown for them. A missing ID
    /// leaves the Broadcast_2 default, so an empty text is queued on lane B.
    /// </summary>
    private void DoShowPopupsById(int tipID, float textDuration, params object[] args) {
        string contentStr = string.Empty;
        int tiptype = (int)TipsType.Popups;
        ConfigData(tipID, out contentStr, out tiptype, args);

        switch((TipsType)tiptype) {
            case TipsType.Prompt:
                //生成文字对象，开启浮动文字功能。
                if(args.Length > 1) {
                    contentStr = string.Format(contentStr, args[0], args[1]);
                }
                ShowText(contentStr, textDuration);
                break;
            case TipsType.Broadcast_1:
                // The broadcast type selects the lane: Broadcast_1 uses lane A and Broadcast_2
                // uses lane B.
                PlayBroadcast(contentStr, string.Empty, 0, (int)TipsType.Broadcast_1);
                break;
            case TipsType.Broadcast_2:
                PlayBroadcast(contentStr, string.Empty, 0, (int)TipsType.Broadcast_2);
                break;
        }
    }
    /// <summary>The kinds of floating text the callers name; each shows as a floating text.</summary>
    public enum TipTextType { QuickTalk }
    public enum UITipType { System }
    public enum TIP_CATEGORY { CAT_TOP }
    public enum QuickReturnType { Normal }

    /// <summary>
    /// The kind argument is dropped, and the call forwards with tipID 0.
    /// </summary>
    public void ShowText(string content, float time, Enum kind) {
        ShowText(content, time);
    }

    /// <summary>
    /// 	显示
    /// </summary>
    public void ShowText(string content, float time = 3.0f, int tipID = 0) {
        // Both GetTextTip calls return the same free entry because nothing changes between them.
        // An empty content is replaced by a placeholder message that names tipID.
        if(GetTextTip() != null) {
            if(content.Length < 1) {
                content = "找不到提示ID---" + tipID;
            }
            GetTextTip().ShowText(content, time);
        }
    }

    #endregion

    #region Popups
    //提示框
    public void ShowTip(string content, System.Action confirmCallback = null, System.Action cancelCallback = null) {
        // Chooses the OpenWindow overload by which callbacks are present. A cancelCallback given
        // without a confirmCallback is not passed on.
        if(confirmCallback == null) {
            UIManager.Instance().OpenWindow(WinID.PopupsPanel, null, content);
        } else if(cancelCallback == null) {
            UIManager.Instance().OpenWindow(WinID.PopupsPanel, null, content, confirmCallback);
        } else {
            UIManager.Instance().OpenWindow(WinID.PopupsPanel, null, content, confirmCallback, cancelCallback);
        }
    }

    #endregion

    #region 版本警告
    /// <summary>
    /// Draws a debug overlay only when isShowButton is set. The overlay is a clock and a toggle
    /// button in the bottom 20% of the screen; the toggle opens a window listing
    /// Logger.LogInfoList.
    /// </summary>
    public void OnGUI() {
        if(isShowButton) {
            GUILayout.BeginArea(new Rect(0, Screen.height * 0.8f, 200, Screen.height * 0.2f));
            GUILayout.Label(DateTime.Now.ToString());

            if(GUILayout.Button("调试信息", GUILayout.Width(120), GUILayout.Height(60)))
                {isShowDebug = !isShowDebug;}

            GUILayout.EndArea();

            if(isShowDebug) {
                Rect rect = GUILayout.Window(0, new Rect(Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.8f, Screen.height * 0.6f), (id)=>{
                    scrollPos = GUILayout.BeginScrollView(scrollPos, GUI.skin.scrollView);
                    string loginfo = string.Empty;
                    for(int i = 0;i < Logger.LogInfoList.Count;i++) {
                        // Prepending puts the newest entry first: for [a, b, c] the text becomes
                        // "c\nb\na\n".
                        loginfo = Logger.LogInfoList[i] + "\n" + loginfo;
                    }
                    GUILayout.BeginVertical();
                    GUILayout.Label(loginfo);
                    GUILayout.EndVertical();
                    GUILayout.EndScrollView();
                }, "调试窗口");
            }
        }
    }
    #endregion

    #region 飘窗提示物品
    /// <summary>
    /// 移动物品提示之前先清空数据
    /// </summary>
    public void DelData() {
        // Resets all three flags, hides pooled text and item tips, and empties the pending item
        // queue. Icon tweens are hidden, their onFinished handlers are cleared, and they are
        // removed from ItemTipsList, so later icon tips instantiate new objects. ItemIconList is
        // not cleared.
        CloseTxtTips();
        IsUpdate = false;
        IsIconUpdate = false;
        IsStopUpdate = false;
        for(int i = 0;i < ItemTips.Count;i++) {
            if(ItemTips[i].gameObject != null) {
                ItemTips[i].gameObject.SetActive(false);
            }

        }
        ItemData.Clear();
        for(int i = 0;i < ItemTipsList.Count;i++) {
            ItemTipsList[i].onFinished.Clear();
            if(ItemTipsList[i].gameObject != null) {
                ItemTipsList[i].gameObject.SetActive(false);
            }

        }

        ItemTipsList.Clear();
    }
    //显示物品的提示层级必须改动一下
    /// <summary>
    /// 设置物品提示层级
    /// </summary>
    public void SetItemTipsDepth(int Depth) {
        // Adds Depth to each panel's current depth, so repeated calls add up: two calls with 10
        // add 20. Depth is also stored as the starting depth for icon tips.
        NowMaxDepth = Depth;
        for(int i = 0;i < ItemTips.Count;i++) {
            ItemTips[i].transform.GetComponent<UIPanel>().depth += Depth;
        }
    }
	 /// <summary>
    /// 设置物品图标形式提示层级
    /// </summary>
    public void SetItemIconTipsDepth(int Depth) {
        NowMaxDepth = Depth;
        for (int i = 0; i < ItemTipsList.Count; i++)
        {
            ItemTipsList[i].transform.GetComponent<UIPanel>().depth += Depth;
        }
    }
	
    //文字提示再增加多个物品提示功能 ---新增需求
    /// <summary>
    /// 物品飘窗提示，传多个物品ID
    /// </summary>
    public void ShowItemTips(List<ItemEntity> ItemDataList) {
        // Shows the list through a coroutine at one tip per 0.4 seconds, independent of the
        // ItemData queue that UpdateData drains.
        StartCoroutine(WaitShow(ItemDataList));
    }

    /// <summary>
    /// 物品飘窗提示的延迟时间
    /// </summary>
    private IEnumerator WaitShow(List<ItemEntity> ItemIDList) {
        for(int i = 0;i < ItemIDList.Count;i++) {
            TweenPosition ShowComponent = CreatItemTips();
            if(ShowComponent == null) {
                Logger.LogError("获取物品，飘提示功能错误~！");
            } else {
                // The item tip prefab must have an "Icon" sprite child and a "Num" label child.
                ShowComponent.transform.Find("Icon").GetComponent<UISprite>().spriteName = ItemIDList[i].Icon;
                ShowComponent.transform.Find("Num").GetComponent<UILabel>().text = "x" + ItemIDList[i].Count;
                ShowComponent.ResetToBeginning();
                ShowComponent.Play(true);
            }
            yield return new WaitForSeconds(0.4f);
        }
    }

    /// <summary>
    /// 物品飘窗提示
    /// </summary>
    /// <param name="ItemNum">数量</param>
    public void ShowItemTips(int ItemNum, int ItemID) {

        // Queues the item and turns processing on unless IsStopShowItemTips paused it.
        IsUpdate = !IsStopUpdate;
        ItemData.Add(new ItemEntity(ItemID, ItemNum));

    }

    /// <summary>
    /// 物品图标形式飘窗提示
    /// </summary>
    public void ShowItemIconTips(int ItemID, Vector3 fromlocation, Vector3 tolocation) {
        IsIconUpdate = true;
        ItemIconList.Add(new ItemEntity(ItemID, fromlocation, tolocation));
    }

    /// <summary>
    /// 停止显示飘窗
    /// </summary>
    public void IsStopShowItemTips(bool IsStop = false) {
        // Passing true pauses the ItemData queue; passing false resumes it. Queued items are kept
        // either way.
        IsStopUpdate = IsStop;
        IsUpdate = !IsStopUpdate;
    }

    /// <summary>
    /// 删除某个提示
    /// </summary>
    /// <param name="itemID">itemID</param>
    /// <param name="itemNum">number</param>
    public void DeleteShowItemTips(int itemID, int itemNum, bool IsStop = false) {
        // Removes only the first queued entry matching both id and count, then applies the stop
        // flag.
        for(int i = 0;i < ItemData.Count;i++) {
            ItemEntity itemData = ItemData[i];
            if((itemData.Id == itemID) && (itemData.Count == itemNum)) {
                ItemData.Remove(itemData);
                break;
            }
        }
        IsStopShowItemTips(IsStop);
    }
    /// <summary>
    /// 获取物品和物品图标飘窗数据列表
    /// </summary>
    public void UpdateData() {
        // Each call adds the frame time and releases at most one queued item once 0.4 seconds have
        // built up. For example, at 60 frames per second an item appears about every 24 calls.
        // Processing turns off when the queue is empty and the timer has passed 0.4.
        if(IsUpdate) {

            NowTime += Time.deltaTime;
            if(ItemData.Count > 0 && NowTime >= 0.4f) {
                NowTime = 0;
                TweenPosition ShowComponent = CreatItemTips();
                if(ShowComponent == null) {
                    Logger.LogError("获取物品，飘提示功能错误~！");

                } else {
                    ShowComponent.transform.Find("Icon").GetComponent<UISprite>().spriteName = ItemData[0].Icon;
                    ShowComponent.transform.Find("Num").GetComponent<UILabel>().text = "x" + ItemData[0].Count;
                    ShowComponent.ResetToBeginning();
                    ShowComponent.Play(true);
                }
                ItemData.Remove(ItemData[0]);

            }
            if(ItemData.Count <= 0 && NowTime >= 0.4f) {
                IsUpdate = false;
            }
        }
        //-------------------------------------
        if(IsIconUpdate) {
            NowTimeIcon += Time.deltaTime;
            if(ItemIconList.Count > 0 && NowTimeIcon >= 0.4f) {
                NowTimeIcon = 0;
                TweenPosition ShowComponent = CreatItemIconTips(ItemIconList[0]);
                if(ShowComponent == null) {
                    Logger.LogError("获取物品，物品图标飘窗提示功能错误~！");

                } else {
                    // Each icon tip gets the next depth, so later icons draw above earlier ones.
                    // Starting from 10, they get 10, 11, 12 and so on.
                    ShowComponent.transform.GetComponent<UIPanel>().depth = NowMaxDepth++;
                    // The frame sprite name is built from the item's quality; the nested
                    // "Item/Item" sprite shows the icon.
                    ShowComponent.transform.Find("Item").GetComponent<UISprite>().spriteName = "DK_WuPin_" + ItemIconList[0].Quality;
                    ShowComponent.transform.Find("Item/Item").GetComponent<UISprite>().spriteName = ItemIconList[0].Icon;
                    ShowComponent.ResetToBeginning();
                    ShowComponent.Play(true);
                }
                ItemIconList.Remove(ItemIconList[0]);
            }
            if(ItemIconList.Count <= 0 && NowTime >= 0.4f) {
                IsIconUpdate = false;
            }
        }

    }


    /// <summary>
    /// Reuses the first hidden tween in ItemTips, otherwise instantiates a new one. Setting
    /// onFinished to hide the object returns it to the pool once its animation ends. Every tip
    /// restarts at local position (0, 100, 0).
    /// </summary>
    private TweenPosition CreatItemTips() {
        for(int i = 0;i < ItemTips.Count;i++) {
            if(!ItemTips[i].gameObject.activeSelf) {
                ItemTips[i].gameObject.SetActive(true);
                ItemTips[i].transform.localPosition = new Vector3(0, 100, 0);
                return ItemTips[i];
            }
        }
        GameObject TipShow = GetTextUI(WinID.UITipItemInfo);
        TipShow.gameObject.SetActive(true);
        TipShow.transform.localPosition = new Vector3(0, 100, 0);
        TweenPosition _TweenPosition = TipShow.GetComponent<TweenPosition>();
        if(_TweenPosition != null) {
            EventDelegate.Set(_TweenPosition.onFinished, () => {
                _TweenPosition.gameObject.SetActive(false);
            });
            ItemTips.Add(_TweenPosition);
        }
        return _TweenPosition;
    }

    /// <summary>
    /// Works like CreatItemTips but keeps a separate pool and sets the tween's from and to
    /// positions for each item.
    /// </summary>
    private TweenPosition CreatItemIconTips(ItemEntity itemEntity) {
        for(int i = 0;i < ItemTipsList.Count;i++) {
            if(!ItemTipsList[i].gameObject.activeSelf) {
                ItemTipsList[i].gameObject.SetActive(true);
                ItemTipsList[i].transform.localPosition = itemEntity.FromPosition;
                ItemTipsList[i].from = itemEntity.FromPosition;
                ItemTipsList[i].to = itemEntity.ToPosition;
                return ItemTipsList[i];
            }
        }
        GameObject TipShow = GetTextUI(WinID.UITipItem);
        TipShow.gameObject.SetActive(true);
        TipShow.transform.localPosition = itemEntity.FromPosition;
        TweenPosition _TweenPosition = TipShow.GetComponent<TweenPosition>();
        _TweenPosition.from = itemEntity.FromPosition;
        _TweenPosition.to = itemEntity.ToPosition;
        if(_TweenPosition != null) {
            EventDelegate.Set(_TweenPosition.onFinished, () => {
                _TweenPosition.gameObject.SetActive(false);
            });
            ItemTipsList.Add(_TweenPosition);
        }
        return _TweenPosition;
    }

    /// <summary>
    /// 物品飘窗数据
    /// </summary>
    private List<TweenPosition> ItemTips = new List<TweenPosition>();
    /// <summary>
    /// 物品图标飘窗数据
    /// </summary>
    private List<TweenPosition> ItemTipsList = new List<TweenPosition>();
    /// <summary>
    /// 物品飘窗信息
    /// </summary>
    private List<ItemEntity> ItemData = new List<ItemEntity>();
    /// <summary>
    /// 物品图标飘窗信息
    /// </summary>
    private List<ItemEntity> ItemIconList = new List<ItemEntity>();
    /// <summary>
    /// Time accumulated since the last item tip was released; it resets to 0 on each release.
    /// </summary>
    private float NowTime = 0;
    private float NowTimeIcon = 0;
    private bool IsUpdate = false;
    private bool IsStopUpdate = false;
    private bool IsIconUpdate = false;
    /// <summary>
    /// Next panel depth for icon tips; it increments per tip and is reset by the Set*Depth methods.
    /// </summary>
    private int NowMaxDepth = 0;
    #endregion
  #region 新飘窗系统
    /// <summary>
    /// 飘窗类型
    /// </summary>
    private List<BroadcastObj> m_BroadcastShowList = new List<BroadcastObj>(); 
    /// <summary>
    /// Lane A holds Broadcast_1 entries and lane B holds Broadcast_2 entries. Only the head of each
    /// lane is on screen, so a lane plays its entries one after another while the two lanes run
    /// side by side.
    /// </summary>
    private List<BroadcastData> m_BroadcastA = new List<BroadcastData>();    //跑道A
    private List<BroadcastData> m_BroadcastB = new List<BroadcastData>();    //跑道B
    void Update()
    {
        // Uses real time, so the throttle ignores Time.timeScale. Each step moves the label by a
        // fixed amount, so scroll speed follows the step rate, which is capped at about 100 steps
        // per second.
        if (Time.realtimeSinceStartup - m_Time >= 0.01f)
        {
            m_Time = Time.realtimeSinceStartup;
           UpdateBroadcast();
        }
    }
    

    public void StopBroadcast()
    {
        SetBrodcastActive(false);
    }


    /// <summary>
    /// Only the head entry of each lane is affected. A hidden head keeps moving in UpdateData, so
    /// it still finishes and is removed on schedule.
    /// </summary>
    private void SetBrodcastActive(bool IsActive)
    {
        if (m_BroadcastA.Count>0&&m_BroadcastA[0].ShowData != null)
        {
            m_BroadcastA[0].ShowData.T.gameObject.SetActive(IsActive);
        }
        if (m_BroadcastB.Count > 0 && m_BroadcastB[0].ShowData != null)
        {
            m_BroadcastB[0].ShowData.T.gameObject.SetActive(IsActive);
        }
    }

    /// <summary>
    /// 打开全服广播
    /// </summary>
    public void OpenBroadcast()
    {
        SetBrodcastActive(true);
    }
    
    /// <summary>
    /// 初始化广播物体
    /// </summary>
    public void InitBrodcast()
    {
        // Hides every pooled banner and drops entries whose Transform is gone; the i-- keeps the
        // loop from skipping the next entry after RemoveAt. If the pool ends up empty, one banner
        // is created under UIManager at panel depth 666. GetChatObj clones this banner when it
        // needs more.
        GameObject DropOut = null;
        for (int i = 0; i < m_BroadcastShowList.Count; i++)
        {
            if (m_BroadcastShowList[i].T != null)
            {
                m_BroadcastShowList[i].T.gameObject.SetActive(false);
            }
            else
            {
                m_BroadcastShowList.RemoveAt(i);
                i--;
                continue;
            }
        }
        if (m_BroadcastShowList.Count <= 0)
        {
            BroadcastObj BroadPos = new BroadcastObj();
            DropOut = Instantiate(Resources.Load<GameObject>("UI/CommonPrefab/Broadcast"), UIManager.Instance().transform, false) as GameObject;
            DropOut.SetActive(false);
            DropOut.GetComponent<UIPanel>().depth = 666;
            BroadPos.T = DropOut.transform;
            BroadPos.IsUse = false;
            m_BroadcastShowList.Add(BroadPos);
        }

    }
    /// <summary>
    /// 增加一条广播 
    /// </summary>
    public void PlayBroadcast(string text,string sequence ="", int weight =9 ,int type =2)
    {
        // The type is stored in the times field. The default type of 2 matches neither lane, so a
        // call with the default is not queued.
        BroadcastData BroadP = new BroadcastData( text,  sequence,  weight,  type);
        if (type == (int)TipsType.Broadcast_1)
        {
            m_BroadcastA.Add(BroadP);
        }
        else if (type == (int)TipsType.Broadcast_2)
        {
            m_BroadcastB.Add(BroadP);
        }
    }

   


    /// <summary>
    /// 滚动广播信息
    /// </summary>
    private void UpdateBroadcast()
    {
        // The head entry is bound to a display object on first use. If GetChatObj returns null
        // because the pool is empty, binding is retried on the next step. Finished entries are
        // removed so the next one starts on the following step.
        if (m_BroadcastA.Count > 0)
        {

            if (m_BroadcastA[0].ShowData == null)
            {
                m_BroadcastA[0].SetData((int)TipsType.Broadcast_1);
            }
            m_BroadcastA[0].UpdateData();
            if (m_BroadcastA[0].IsDel == true)
            {
                m_BroadcastA.RemoveAt(0);
            }
        }
        if (m_BroadcastB.Count > 0)
        {
            if (m_BroadcastB[0].ShowData == null)
            {
                m_BroadcastB[0].SetData((int)TipsType.Broadcast_2);
            }
            m_BroadcastB[0].UpdateData();
            if (m_BroadcastB[0].IsDel == true)
            {
                m_BroadcastB.RemoveAt(0);
            }
        }
    }



    /// <summary>
    /// 获取空闲的文字显示
    /// </summary>
    public BroadcastObj GetChatObj()
    {
        // Returns the first free banner and marks it used. When none is free, it clones the first
        // pool entry, even if that entry is showing, and adds the clone to the pool. It returns
        // null only when the pool is empty, meaning InitBrodcast has not created a template.
        BroadcastObj BroadCast = null;
        for (int i = 0; i < m_BroadcastShowList.Count; i++)
        {
            if (m_BroadcastShowList[i].IsUse == false)
            {
                BroadCast = m_BroadcastShowList[i];
                m_BroadcastShowList[i].IsUse = true;
                break;
            }
        }
        if (BroadCast == null&&m_BroadcastShowList.Count > 0)
        {
            BroadCast = new BroadcastObj();
            BroadCast.IsUse = true;
            GameObject DropOut  = Instantiate(m_BroadcastShowList[0].T.gameObject, UIManager.Instance().transform, false) as GameObject;
            BroadCast.T = DropOut.transform;
            m_BroadcastShowList.Add(BroadCast);
        }
        if (BroadCast != null)
        {
            return BroadCast;
        }
        else
        {
            return null;
        }
    }
    #endregion
}
/// <summary>
/// One pooled banner. T is its root, which has a "Label" child, and IsUse is true while a
/// BroadcastData holds it.
/// </summary>
public class BroadcastObj
{
    public Transform T;
    public bool IsUse;
}


/// <summary>
/// One queued broadcast message. SetData binds it to a banner, UpdateData scrolls it, and IsDel
/// tells the lane to drop it.
/// </summary>
public class BroadcastData
{
    public string sequence;
    public string text;
    public int times;
    public int weight;
    public bool IsDel;
    public BroadcastObj ShowData;
    /// <summary>
    /// Distance past local x = 0 that the label must travel before the message counts as finished:
    /// the printed width plus 700.
    /// </summary>
    private float BroadEndPos;
    private float BroadFirstPos;
    public BroadcastData(string text = "", string sequence = "", int weight = 0, int times = 0)
    {
        this.text = text;
        this.sequence = sequence;
        this.weight = weight;
        this.times = times;
        IsDel = false;
        ShowData = null;
    }

    /// <summary>
    /// Moves the label 0.012 units left in its own space on each call and pauses while
    /// ElfGameLoad.IsLoad is true. Example: a label 300 wide finishes once its local x reaches
    /// -1000. At that point the banner is hidden and returned to the pool, and the message is
    /// marked for deletion.
    /// </summary>
    public void UpdateData()
    {
        if (ShowData != null&&ElfGameLoad.IsLoad==false)
        {
            ShowData.T.Find("Label").Translate(-0.012f, 0f, 0f);
            if (ShowData.T.Find("Label").localPosition.x <= -BroadEndPos)
            {
                ShowData.T.gameObject.SetActive(false);
                ShowData.IsUse = false;
                IsDel = true;
            }
        };

    }
    /// <summary>
    /// SetData starts the label at half the panel's view width, the right edge, and places the lane
    /// at y 300 for type 3 and 400 otherwise. It leaves ShowData null when no banner is available,
    /// so UpdateBroadcast calls it again.
    /// </summary>
    public void SetData(int Type)
    {
        ShowData = UITipManager.Instance().GetChatObj();
        if (ShowData != null)
        {
            UILabel ChatItem = ShowData.T.transform.Find("Label").GetComponent<UILabel>();
            ChatItem.text = text;
            BroadEndPos = ChatItem.printedSize.x + 700f;
            ShowData.T.Find("Label").localPosition = new Vector3(ShowData.T.GetComponent<UIPanel>().GetViewSize().x / 2, 0, 0);
            ShowData.T.localPosition = new Vector3(0, Type == 3 ? 300 : 400, -3000);
            ShowData.T.gameObject.SetActive(true);
        }
    }





}

public class TipTextInfo {
    public string text;
    public float duration;
}
