/*
 * Keeps one window instance per WinID slot in an array and tracks the opened windows in a linked
 * list whose last node is the topmost. Slots are filled at Init from child objects whose UIWin
 * class name matches a WinID member, or later from Resources prefabs. Opening a window moves it to
 * the top of the list and applies its closeType to the window that was on top. It then restacks
 * every listed window's z offset and panel depths in list order before calling Show. Closing
 * unlinks, closes and deactivates the window, then applies its closeType to the window now on top.
 * Escape or Home opens a quit popup.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Step between stacked windows along z: the window at list position n (zero-based) sits at z =
    /// -300 * n, so the third window is at -600.
    /// </summary>
    private readonly int zInterval = 300;

    /// <summary>
    /// Set in Awake; the static accessors dereference it, so they need Awake to have run first.
    /// </summary>
    private static UIManager instance;
    public UIFont defFont;

    /// <summary>
    /// Stacking order of shown windows: First is the bottom, Last is the top. DoOpenWindow removes
    /// a window before re-adding it, so each window appears at most once.
    /// </summary>
    private LinkedList<UIWin> openWins = new LinkedList<UIWin>();

    /// <summary>
    /// Indexed by (int)WinID. A null slot means the window was never created or has been destroyed,
    /// and GetUIWin will load it again.
    /// </summary>
    private UIWin[] UIInstances = new UIWin[(int)WinID.MAX_WINDOW + 1];

    /// <summary>
    /// Requests for windows to open in the main scene; this class only appends to it and clears it.
    /// </summary>
    private List<OpanWin_OutFight> m_OutFightOpanWinList = new List<OpanWin_OutFight>();

    public List<OpanWin_OutFight> OutFightOpanWinList
    {
        get
        {
            return m_OutFightOpanWinList;
        }
        set
        {
            m_OutFightOpanWinList = value;
        }
    }

    /// <summary>
    /// One past the highest panel depth given out by the last restack in DoOpenWindow; handed to
    /// UITipManager so tips stack above the windows.
    /// </summary>
    public int NowMaxDepth = 0;
    // 获取UIManager实例
    public static UIManager Instance()
    {
        // Every call resets the manager's local transform to the parent origin with unit scale and
        // no rotation. Returns null until Awake has run.
        if (instance != null)
        {
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localRotation = Quaternion.Euler(0, 0, 0);
            instance.transform.localScale = Vector3.one;
        }
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    //初始化UIManager
    public void Init()
    {
        // The two tip components are added only when missing, so calling Init again does not
        // duplicate them. An exception is logged and not rethrown, so any steps after the failing
        // one are skipped.
        try
        {
            if (GetComponent<UITipManager>() == null)
            {
                gameObject.AddComponent<UITipManager>();
            }
            if (GetComponent<UITipBroadcast>() == null)
            {
                gameObject.AddComponent<UITipBroadcast>();
            }
            InitItem();
            InitEvent();
            openWins.Clear();
            OutFightOpanWinList.Clear();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Each registered window is closed and its GameObject destroyed at once, and then every slot
    /// is cleared so later opens reload prefabs.
    /// </summary>
    public void UnInit()
    {
        foreach (UIWin win in UIInstances)
        {
            if (win)
            {
                win.Close();
                DestroyImmediate(win.gameObject);
            }
        }
        Destroy(WinID.UIHome);
        Array.Clear(UIInstances, 0, UIInstances.Length);
    }


    //初始化ID和面板的对应关系
    void InitItem()
    {	//根据名字与枚举数值,初始化对应界面到数组中
        // A child whose UIWin subclass is named X is stored in slot (int)WinID.X, tagged with that
        // ID and deactivated until it is opened.
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            UIWin win = child.GetComponent<UIWin>();
            if (win != null)
            {
                try
                {
                    // Enum.Parse throws when no WinID member has the class name. The catch below
                    // logs this, and the child stays active and unregistered.
                    WinID id = (WinID)Enum.Parse(typeof(WinID), win.GetType().ToString());
                    UIInstances[(int)id] = win;
                    win.ID = id;
                    child.gameObject.SetActive(false);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            }
        }
    }

    //初始化事件
    void InitEvent()
    {
        // Paired with the removal in OnDestroy so the handler does not outlive this manager.
        CSystemEventManager.AddEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UILoadPackage.Load);
    }

    void OnDestroy()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE, UILoadPackage.Load);
    }

    /// <summary>
    /// Only records the request. args stays unset when objArr is null.
    /// </summary>
    public void OpenWindInMainScene(WinID winID, object[] objArr = null)
    {
        OpanWin_OutFight newWin = new OpanWin_OutFight();
        newWin.NextOpenWin = winID;
        if (objArr != null)
        {
            newWin.args = objArr;
        }
        OutFightOpanWinList.Add(newWin);
    }

    /// <summary>
    /// True only if every open window's ID is in MainNormalIDs and MainPanel is open. With no
    /// windows open the loop passes, but the MainPanel check then returns false.
    /// </summary>
    public bool CheckIsOnlyMainNormalWindows(LinkedList<WinID> MainNormalIDs)
    {
        for (LinkedListNode<UIWin> cur = openWins.Last; cur != null; cur = cur.Previous)
        {
            var win = cur.Value;
            WinID ID = win.ID;
            if (!MainNormalIDs.Contains(ID))
            {
                return false;
            }
        }
        if (!IsOpen(WinID.MainPanel))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 指定窗口是不是最上层的窗口
    /// </summary>
    /// <param name="activeID"></param>
    /// <returns></returns>
    public bool CheckIsWindowOpen(WinID activeID)
    {
        // True only when activeID is open and is the topmost window. IDs at or past MAX_WINDOW and
        // negative IDs are rejected before any lookup.
        if (openWins.Count <= 0)
        {
            return false;
        }
        if ((int)activeID >= (int)WinID.MAX_WINDOW || (int)activeID < 0)
        {
            return false;
        }
        if (!IsOpen(activeID))
        {
            return false;
        }
        var lastWin = openWins.Last.Value;
        if (lastWin.ID != activeID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 窗口是否打开
    /// </summary>
    /// <param name="winId"></param>
    /// <returns></returns>
    public bool IsOpen(WinID winId)
    {
        // GetUI returns null for out-of-range or uncreated IDs. Contains is a linear walk of the
        // open list.
        var win = GetUI(winId);
        return win != null && openWins.Contains(win);
    }

    /// <summary>
    /// 打开窗口接口
    /// </summary>
    /// <param name="winID">对应UIWindow类名</param>
    /// <param name="args">可变参数,对应OnOpen调用可变参数</param>
    public UIWin OpenWindow(WinID winID, Action<object> onCallback = null, params object[] args)
    {
        try
        {
            // IDs at or past MAX_WINDOW show popup 11102 and return null without creating
            // anything.
            if (winID >= WinID.MAX_WINDOW)
            {
                UITipManager.Instance().ShowPopupsById(11102);
                return null;
            }
            // May instantiate the window's prefab on first use.
            UIWin win = GetUIWin(winID);
            // For IDs 1 through 15 the callback gets the window before it is opened, even when it
            // is null. The same callback is also handed to Show through DoOpenWindow.
            if ((int)winID <= 15 && (int)winID >= 1 && onCallback != null)
            {
                onCallback(win);
            }
            if (win != null)
            {
                DoOpenWindow(win, onCallback, args);
                // The guide check runs only after a window was actually opened.
                MonoSingleton<NewGuideManager>.instance.TriggerNewGuide();
            }
            return win;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// The order matters. The closeType is applied to the old top first, the window is then
    /// relinked and created, all windows are restacked, and Show runs last.
    /// </summary>
    private void DoOpenWindow(UIWin win, Action<object> onCallback, params object[] args)
    {

        //判断上一面板类型 Last便是last node
        if (null != openWins.Last)
        {
            // The Detail window picks its closeType from its argument count. Three or more args
            // give ClosePrev6, otherwise ClosePrev1; a call with no extra args passes an empty
            // array, so Length is 0.
            if (win.ID == WinID.Detail)
            {
                win.closeType = (args.Length > 2) ? (eCloseType.ClosePrev6) : (eCloseType.ClosePrev1);
            }
            // When win is already the top window, it is passed as both the new and the previous
            // window.
            OpenWondIsDestroy(win, openWins.Last.Value);
        }



        //如果打开的窗口已经存在于当前窗口列表里，则移除
        if (openWins.Contains(win))
        {
            // Removing first turns a reopen into a move to the top instead of a second entry.
            openWins.Remove(win);
        }
        //这老逻辑咯
        if (win.ID == WinID.JL_UIMainEvent)
        {
            // JL_UIMainEvent always goes to the bottom of the stack, so it gets z 0 and the lowest
            // depths.
            openWins.AddFirst(win);
        }
        else
        {
            openWins.AddLast(win);
        }

        win.Create();

        // Each window gets a contiguous block of depths, with one unused depth before the next
        // window. Example: a first window with 3 panels gets depths 0, 1 and 2 at z 0. A second
        // window with 2 panels then gets 4 and 5 at z -300, and NowMaxDepth ends at 6.
        int depth = 0;
        int interval = 0;
        foreach (var win_ in openWins)
        {
            if (win_ == null)
            {
                continue;
            }

            //如果打开的窗口是摇塔的窗口，那么需要把替代摇塔的窗口（打开的第一个窗口）的panel的depth提到最高

            if (openWins.Last.Value.ID != WinID.RoleUpgrade && win_.ID == WinID.RoleUpgrade)
            {
                continue;
            }

            win_.transform.localPosition = new Vector3(win_.transform.localPosition.x, win_.transform.localPosition.y, interval * -(zInterval)); //新打开窗口往前移动

            var panels = win_.GetComponentsInChildren<UIPanel>(true);
            //排序后赋depth值 子节点的depth也根据相对父节点的层级不同而变化
            List<UIPanel> childrenPanel = new List<UIPanel>();
            for (int i = 0; i < panels.Length; i++)
            {
                childrenPanel.Add(panels[i]);
            }
            // Sorting by the current depth keeps the panels' relative order inside the window
            // before renumbering. List.Sort is not stable, so panels with equal depths may swap.
            childrenPanel.Sort((UIPanel a, UIPanel b) => { return a.depth.CompareTo(b.depth); });
            for (int i = 0; i < childrenPanel.Count; i++)
            {
                childrenPanel[i].depth = depth + i;
                // Rewritten for every panel, so after the loop it reflects the last window that
                // has panels.
                NowMaxDepth = childrenPanel[i].depth + 1;
            }
            depth += childrenPanel.Count + 1;
            interval++;
        }

        // When RoleUpgrade is on top, its panels are lifted to start two above NowMaxDepth; for
        // example, with NowMaxDepth 6 they get 8, 9 and so on. NowMaxDepth itself is not raised,
        // so the tip depth below uses the earlier value.
        if (openWins.Last.Value.ID == WinID.RoleUpgrade)
        {
            var panels = openWins.Last.Value.GetComponentsInChildren<UIPanel>(true);
            List<UIPanel> childrenPanel = new List<UIPanel>();
            for (int i = 0; i < panels.Length; i++)
            {
                childrenPanel.Add(panels[i]);
            }
            childrenPanel.Sort((UIPanel a, UIPanel b) => { return a.depth.CompareTo(b.depth); });
            for (int i = 0; i < childrenPanel.Count; i++)
            {
                childrenPanel[i].depth = NowMaxDepth + 2 + i;
            }
        }

        // Tips and the HUD are re-layered only after all window depths are final.
        UITipManager.Instance().SetItemTipsDepth(NowMaxDepth);
        CSystemEventManager.Trigger(ESystemEventType.JL_HUDSetDepth);

        win.Show(onCallback, args);		//打开window界面
    }

    /// <summary>
    /// Each DoClose unlinks the top window and applies that window's closeType to the one below, so
    /// the loop ends once the list is empty. Unless closeMain is set, the three main windows are
    /// then reopened in this order, which leaves MainPanel on top.
    /// </summary>
    public void CloseAll(bool closeMain = false)
    {
        try
        {
            LinkedListNode<UIWin> cur = null;

            //逐个关闭显示的面板
            while (openWins.Count > 0)
            {
                cur = openWins.Last;
                if (cur == null)
                {
                    openWins.RemoveLast();
                    continue;
                }
                UIWin win = cur.Value;
                if (win == null)
                {
                    openWins.RemoveLast();
                }
                else
                {
                    DoClose(win);
                }
            }

            if (!closeMain)
            {
                OpenWindow(WinID.JL_UIMainEvent);
                OpenWindow(WinID.EventUIPanel_JL);
                OpenWindow(WinID.MainPanel);//在主界面上打开
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }


    /// <summary>
    /// Runs once per window counted at entry. The UILoading window is only unlinked, not closed or
    /// deactivated, so it is left active. Null entries are also unlinked, without calling DoClose.
    /// </summary>
    public void CloseAllForLoading()
    {
        try
        {
            LinkedListNode<UIWin> cur = null;

            int openWinsCount = openWins.Count;
            //逐个关闭显示的面板
            for (int openWinIndex = 0; openWinIndex < openWinsCount; openWinIndex++)
            {
                cur = openWins.Last;
                if (cur == null)
                {
                    openWins.RemoveLast();
                    continue;
                }
                UIWin win = cur.Value;
                if (win == null)
                {
                    openWins.RemoveLast();
                }
                else
                {
                    if (win.ID != WinID.UILoading)
                    {
                        DoClose(win);
                    }
                    else
                    {
                        openWins.RemoveLast();
                    }

                }
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    // 关闭窗口接口
    public void CloseWindow(WinID winID, object message = null)
    {
        try
        {
            // Skips IDs whose slot is empty. An ID outside the array throws, and the catch below
            // logs it.
            if (!UIInstances[(int)winID])
            {
                return;
            }
            UIWin win = GetUI(winID);
            if (win != null && IsOpen(winID))
            {
                DoClose(win, message);
                MonoSingleton<NewGuideManager>.instance.TriggerNewGuide();
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 关闭窗口并且从OpenWin窗口中剔除该窗口
    /// </summary>
    /// <param name="win"></param>
    void DoClose(UIWin win, object message = null)
    {
        if (win != null)
        {
            //关闭窗口

            openWins.Remove(win);
            // The window is unlinked first, so the lastUIWin read below is the window that is now
            // underneath.
            win.Close(message);
            win.gameObject.SetActive(false); //必须显示的设置下，因为界面设置为activeSelf = true不会自动设置为false


            UIWin lastUIWin = null;
            if (null != openWins.Last)
            {
                lastUIWin = openWins.Last.Value;
            }

            CloseWondIsDestroy(win, lastUIWin);
        }

    }

    /// <summary>
    /// 关闭窗口销毁
    /// </summary>
    /// <param name="winID"></param>
    void CloseWondIsDestroy(UIWin nowWin, UIWin lastWin)
    {
        //判断该窗口是不是显示状态
        if (nowWin != null)
        {
            // Undoes on close what OpenWondIsDestroy did to the window below. ClosePrev1 and
            // ClosePrev2 reactivate it, and ClosePrev2 also refreshes it; both skip the three main
            // windows. ClosePrev3, ClosePrev5 and ClosePrev6 destroy the closing window, so its
            // next open reloads the prefab. ClosePrev4 reopens the main windows.
            switch (nowWin.closeType)
            {
                case eCloseType.CloseNothing:
                    //啥都不干...
                    break;
                case eCloseType.ClosePrev1:
                    if (lastWin == null || lastWin.ID == WinID.MainPanel || lastWin.ID == WinID.JL_UIMainEvent || lastWin.ID == WinID.EventUIPanel_JL)
                    {
                        return;
                    }
                    lastWin.gameObject.SetActive(true);
                    break;
                case eCloseType.ClosePrev2:
                    if (lastWin == null || lastWin.ID == WinID.MainPanel || lastWin.ID == WinID.JL_UIMainEvent || lastWin.ID == WinID.EventUIPanel_JL)
                    {
                        return;
                    }
                    lastWin.gameObject.SetActive(true);
                    lastWin.Refresh();
                    break;
                case eCloseType.ClosePrev3:
                    Destroy(nowWin.ID);
                    break;
                case eCloseType.ClosePrev4:
                    OpenWindow(WinID.JL_UIMainEvent);
                    OpenWindow(WinID.EventUIPanel_JL);
                    OpenWindow(WinID.MainPanel);//在主界面上打开
                    break;
                case eCloseType.ClosePrev5:
                    // Unlike ClosePrev1, this case reactivates the window below even when it is
                    // one of the main windows.
                    if (lastWin != null)
                    {
                        lastWin.gameObject.SetActive(true);
                    }
                    Destroy(nowWin.ID);
                    break;
                case eCloseType.ClosePrev6:
                    // The previous window, if any, is shown and refreshed before this one is destroyed.
                    if (lastWin != null)
                    {
                        lastWin.gameObject.SetActive(true);
                        lastWin.Refresh();
                    }
                    Destroy(nowWin.ID);
                    break;
                case eCloseType.CloseOthers:
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 打开窗口销毁
    /// </summary>
    /// <param name="winID"></param>
    void OpenWondIsDestroy(UIWin nowWin, UIWin lastWin)
    {
        //判断该窗口是不是显示状态
        if (nowWin != null)
        {
            // Applied before the opening window is relinked. ClosePrev1 and ClosePrev5 hide the
            // window below, and ClosePrev2 and ClosePrev6 call its Close while leaving it in
            // openWins; all four skip the three main windows. ClosePrev4 and CloseOthers empty the
            // list through CloseAll, and CloseOthers also reopens the main windows. The new window
            // then lands above them.
            switch (nowWin.closeType)
            {
                case eCloseType.CloseNothing:
                    //啥都不干...
                    break;
                case eCloseType.ClosePrev1:
                    if (lastWin == null || lastWin.ID == WinID.MainPanel || lastWin.ID == WinID.JL_UIMainEvent || lastWin.ID == WinID.EventUIPanel_JL)
                    {
                        return;
                    }
                    lastWin.gameObject.SetActive(false);
                    break;
                case eCloseType.ClosePrev2:
                    if (lastWin == null || lastWin.ID == WinID.MainPanel || lastWin.ID == WinID.JL_UIMainEvent || lastWin.ID == WinID.EventUIPanel_JL)
                    {
                        return;
                    }
                    lastWin.Close();
                    break;
                case eCloseType.ClosePrev3:
                    break;
                case eCloseType.ClosePrev4:
                    CloseAll(true);
                    break;
                case eCloseType.ClosePrev5:
                    if (lastWin == null || lastWin.ID == WinID.MainPanel || lastWin.ID == WinID.JL_UIMainEvent || lastWin.ID == WinID.EventUIPanel_JL)
                    {
                        return;
                    }
                    lastWin.gameObject.SetActive(false);
                    break;
                case eCloseType.ClosePrev6:
                    if (lastWin == null || lastWin.ID == WinID.MainPanel || lastWin.ID == WinID.JL_UIMainEvent || lastWin.ID == WinID.EventUIPanel_JL)
                    {
                        return;
                    }
                    lastWin.Close();
                    break;
                case eCloseType.CloseOthers:
                    CloseAll();
                    break;
                default:
                    break;
            }
        }
    }

    //销毁【单个窗口】
    public void Destroy(WinID ID)
    {
        // Closes the window if it is open, destroys its GameObject and clears the slot, so the
        // next GetUIWin loads a fresh prefab. Uncreated IDs do nothing.
        UIWin win = UIInstances[(int)ID];
        if (win)
        {
            if (openWins.Contains(win))
            {
                openWins.Remove(win);
                win.Close();
            }
            NGUITools.Destroy(win.gameObject);
            UIInstances[(int)ID] = null;
        }
    }

	//单个窗口删除多个窗口
    public void DestroyWindows(IEnumerable<WinID> IDs)
    {
        foreach (var ID in IDs)
        {
            Destroy(ID);
        }
    }

	/// <summary>
	/// 给这个接口传window,判断该窗口是否存在
	/// </summary>
	/// <param name="winId"></param>
	/// <returns></returns>
    public static UIWin GetUI(WinID winId)
    {
        // Returns only the existing instance and never loads one; IDs at or past MAX_WINDOW and
        // negative IDs give null.
        if ((int)winId >= (int)WinID.MAX_WINDOW || (int)winId < 0)
        {
            return null;
        }
        return instance.UIInstances[(int)winId];
    }

    /// <summary>
    /// Returns the registered instance, or loads "UI/" plus the enum name; for example, MainPanel
    /// loads "UI/MainPanel". A new instance is parented with worldPositionStays false, has its
    /// transform reset, is registered and left inactive. If the prefab has no UIWin component, the
    /// slot stays empty and null is returned.
    /// </summary>
    private UIWin GetUIWin(WinID ID)
    {
        UIWin win = null;
        try
        {
            if ((int)ID >= (int)WinID.MAX_WINDOW)
            {
                return null;
            }
            win = UIInstances[(int)ID];
			//如果存在直接返回,否则在场景中移动到正确的位置;
            if (win == null)
            {
                var prefab = Resources.Load(string.Format("UI/{0}", ID));
                if (prefab != null)
                {
					//设置父节点位置和状态
                    GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
                    obj.name = prefab.name;
                    win = obj.GetComponent<UIWin>();
                    if (win == null)
                    {
                        Logger.LogError(string.Format("UI:{0}界面缺少组件:UIWin", ID));
                        return win;
                    }
                    Transform tf = obj.transform;
                    tf.SetParent(transform, false);
                    tf.localScale = Vector3.one;
                    tf.localRotation = Quaternion.identity;
                    tf.localPosition = Vector3.zero;

                    UIInstances[(int)ID] = win;
                    win.ID = ID;
                    obj.SetActive(false);

                }
                else
                {
                    Logger.LogError(string.Format("界面创建失败，请检查资源路径：UI/{0}", ID));
                }
            }
            return win;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
    }

    // 获得某个窗口实例
    public static T GetUI<T>() where T : UIWin
    {
        try
        {
            // The type's full name is used, which for these global classes is the plain class
            // name, so T must share its name with a WinID member. No prefab is loaded here.
            WinID winID = (WinID)Enum.Parse(typeof(WinID), typeof(T).ToString());
            return instance.UIInstances[(int)winID] as T;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return null;
        }
    }

    // 获得某个窗口实例
    public static T SafeGetUI<T>() where T : UIWin
    {
        try
        {
            // Uses the same name mapping but goes through GetUIWin, so the window is created if
            // needed; it is not opened.
            WinID winID = (WinID)Enum.Parse(typeof(WinID), typeof(T).ToString());
            return Instance().GetUIWin(winID) as T;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return null;
        }
    }

    void LateUpdate()
    {
        if (CheckEscape())
        {
            OnEscape();
        }
    }

    public static bool CheckEscape()
    {
        // True only on the frame Escape or Home is released.
        return Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Home);
    }

    /// <summary>
    /// On Android, two SDK types return before the popup, one of them after calling Main's two exit
    /// methods. Other types and platforms open PopupsPanel with text 48544, a null and GameOver as
    /// its arguments.
    /// </summary>
    void OnEscape()
    {
        System.Action onConfirm = Main.instance.GameOver;
        if (Application.platform == RuntimePlatform.Android)
        {
            switch (Main.instance.SDK_Type)
            {
                case SDKType.SDK_Android_VelvaTor:
                    break;
                case SDKType.SDK_Line:
                    break;
                case SDKType.SDK_YouKaHWSdk:
                    break;
                case SDKType.SDK_Ayou:
                    Main.instance.LansanoSetRoleInfo();
                    Main.instance.AyouExitGame();
                    return;
                case SDKType.SDK_QuickSDK:
                    return;
            }
        }
        onConfirm = Main.instance.GameOver;

        OpenWindow(WinID.PopupsPanel, null, Config.instance.GetTextById(48544), null, onConfirm);

    }
}
