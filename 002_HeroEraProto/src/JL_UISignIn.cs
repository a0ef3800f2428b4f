/*
 * Runs a daily sign-in window and defines the per-day record it displays. OnInit finds widgets by
 * fixed child paths, wires button handlers, and clones one row from a template for each entry in
 * JL_SignInDataManage.instance.SignInDataList. OnOpen registers event listeners, stacks panel
 * depths, scrolls by server day and calls UpdataGrid, which redraws the rows and then the
 * cumulative-reward strip through SignAccumulative. Clicks go through OnClickSignGrid by
 * DignChange state to a detail window, an in-window prompt or a manager request. Manager events
 * then call back into UpdateAllGridData or UpdateGetGoodsData. SignInData builds its sprite and
 * text fields inside its setters and sorts by SignDay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_UISignIn : UIWin
{
    /// <summary>
    /// Prefix for count labels, so a reward of 5 shows as "[b]x5"; [b] is NGUI bold markup.
    /// </summary>
    private readonly string NUM_X = "[b]x";
    private UILabel SignNum;
    private UILabel SignDay;
    private Transform GetGiftButton;
    private Transform Close_Button;
    /// <summary>
    /// Three slots filled from children BG/BG/Goods_0..2; SignAccumulative fills slot i from
    /// position i of the accrued-sign table's GoodsID and Number arrays.
    /// </summary>
    private Transform[] RewardsGoods = new Transform[3];                     //累计登录奖励

    #region 每日签到
    private GameObject SignInGrid;                                          //每日签到信息模板   
    private UIScrollView _ScrollView;                                       //每日签到滚动窗口
    /// <summary>
    /// Rows are cloned once in OnInit and reused by every UpdataGrid; row i always shows
    /// SignInDataList[i].
    /// </summary>
    private readonly List<Transform> SignInGridList = new List<Transform>();//每日签到信息列表  
    private UIGrid _UIGrid;                                                 //每日签到物品信息列表

    /// <summary>
    /// Day of the most recently clicked row, set at the start of OnClickSignGrid and sent to
    /// RepairSignDay by the make-up prompt's Yes button.
    /// </summary>
    private int BuQianTianShu;
    /// <summary>
    /// Every entry is destroyed and the list is cleared at the start of UpdataGrid; null entries
    /// are skipped.
    /// </summary>
    private List<Transform> EffictList = new List<Transform>();
    #endregion

    #region 提示面板
    /// <summary>
    /// Container for the four prompts and the Mask. A prompt only shows while this container is
    /// active, and OnOpen sets its panel depth two above the window.
    /// </summary>
    private Transform GoodsTips;
    private Transform GetGoodsTips;
    private Transform ShengJiVipTips;
    private Transform BuQianTips;
    #endregion

    protected override void OnInit()
    {
        base.OnInit();
        // Every lookup below uses a fixed child path. Renaming a prefab child makes Find return
        // null and the following GetComponent or gameObject call throw.
        Close_Button = transform.Find("BG/CloseButton");
        UIEventListener.Get(Close_Button.gameObject).onClick = (obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.JL_UISignIn);
        };

        transform.Find("BG/SignBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48554);
        GoodsTips = transform.Find("GoodsTips");
        GetGoodsTips = GoodsTips.Find("GetGoodsTips");
        BuQianTips = GoodsTips.Find("BuQianTips");
        ShengJiVipTips = GoodsTips.Find("TiShengVIPTips");

        SignNum = transform.Find("BG/SignTips").GetComponent<UILabel>();
        SignDay = transform.Find("BG/BG/SignDay").GetComponent<UILabel>();
        for (int i = 0; i < RewardsGoods.Length; i++)
        {
            RewardsGoods[i] = transform.Find("BG/BG/Goods_" + i);
        }
        GetGiftButton = transform.Find("BG/BG/SignButton");
        GetGiftButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);

        _ScrollView = transform.Find("BG/ScrollView").GetComponent<UIScrollView>();
        _UIGrid = _ScrollView.transform.Find("Grid").GetComponent<UIGrid>();

        // The template is loaded from Resources, parented under the window and left inactive, so
        // it never shows itself and serves only as the source for row clones. If it is missing,
        // SignInGrid stays null and OnOpen closes the window.
        GameObject TempUI = Resources.Load("UI/CommonPrefab/SignDay") as GameObject;
        if (TempUI != null)
        {
            SignInGrid = GameObject.Instantiate(TempUI) as GameObject;
            SignInGrid.name = "SignDay";
            SignInGrid.transform.parent = transform;
            SignInGrid.transform.localScale = Vector3.one;
            SignInGrid.transform.localPosition = Vector3.zero;
            SignInGrid.SetActive(false);
        }
        else
        {
            Logger.LogError("签到界面，没有发现预制体‘SignDay’！");
        }

        // Clicking the dim mask behind any prompt hides all prompts.
        UIEventListener.Get(GoodsTips.Find("Mask").gameObject).onClick = (obj) =>
        {
            CloseTips();
        };

        UIEventListener.Get(GetGiftButton.gameObject).onClick = (obj) =>
        {
            Logger.Log("累计签到礼包领取");
            // GetReward returns the next unclaimed milestone. With too few signed days only a
            // three-second tip shows and no request is sent. Example: SignDay 5, reward_3 claimed
            // and reward_7 not gives milestone 7; since 5 < 7, the tip appears.
            if (JL_SignInDataManage.instance.EveryDaySign.SignDay < GetReward())
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(37156), 3.0f);
                return;
            }
            JL_SignInDataManage.instance.AskGetRewarGoods(GetReward());
        };

     
        ShengJiVipTips.Find("YesButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48769);
        UIEventListener.Get(ShengJiVipTips.Find("YesButton").gameObject).onClick = (obj) =>
        {
            Logger.Log("提升VIP");
            // Deactivates this window's object directly, without UIManager.CloseWindow, before the
            // VIP panel opens.
            this.gameObject.SetActive(false);
            UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
            CloseTips();
        };

        BuQianTips.Find("YesButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48770);
        UIEventListener.Get(BuQianTips.Find("YesButton").gameObject).onClick = (obj) =>
        {
            Logger.Log("补签---是");
            // Repairs the day stored by the last OnClickSignGrid call, which is the row that
            // opened this prompt.
            JL_SignInDataManage.instance.RepairSignDay(BuQianTianShu);
            CloseTips();
        };

        BuQianTips.Find("NoButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48771);
        UIEventListener.Get(BuQianTips.Find("NoButton").gameObject).onClick = (obj) =>
        {
            Logger.Log("补签---否");
            CloseTips();
        };

        GetGoodsTips.Find("YesButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        UIEventListener.Get(GetGoodsTips.Find("YesButton").gameObject).onClick = (obj) =>
        {
            Logger.Log("物品领取--确定");
            CloseTips();
        };

        // The data count at init fixes the number of rows. UpdataGrid later hides rows beyond a
        // smaller count but never adds rows.
        SignInGridList.Clear();
        int count = JL_SignInDataManage.instance.SignInDataList.Count;
        if (count>0)
        {
            AddSignInGrid(count);
        }
        GoodsTips.gameObject.SetActive(false);
    }

    protected override void OnOpen(params object[] args)
    {
        // Listeners are added here and removed in OnClose, so each open and close pair keeps a
        // single registration per event.
        base.OnOpen(args);
        AddListenerEvent();
        int depth = transform.GetComponent<UIPanel>().depth;
        // Puts the scroll view one panel depth and the prompts two depths above the window, so the
        // prompts draw over the rows.
        _ScrollView.transform.GetComponent<UIPanel>().depth = depth + 1;
        GoodsTips.GetComponent<UIPanel>().depth = depth + 2;

        var _Date = CGameTimer.Instance().ServerCurDate;
        // Picks the scroll position from the server day of month: days 1 to 15 give 0 (top), 16 to
        // 30 give 0.77, and 31 gives 1. Example: day 20 gives 0.77.
        if (_Date.Day <= 15)//上
        {
            _ScrollView.GetComponent<UISlider>().value = 0.0f;//上        
        }
        else if(CGameTimer.Instance().ServerCurDate.Day<=30)//中
        {
            _ScrollView.GetComponent<UISlider>().value = 0.77f;
        }
        else //下
        {
            _ScrollView.GetComponent<UISlider>().value = 1f;
        }

        // Without a template the window logs, closes itself and skips the refresh.
        if (SignInGrid == null)
        {
            Logger.LogError("签到界面，‘SignInGrid’对象不存在！");
            UIManager.Instance().CloseWindow(WinID.JL_UISignIn);
            return;
        }
        UpdataGrid();
    }

    protected override void OnClose()
    {
        base.OnClose();
        DelListenerEvent();
        // After closing, the main panel is told to refresh its prompts so they reflect any
        // sign-ins made here.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt, null);
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    private void AddListenerEvent()
    {
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateSignData, UpdateAllGridData);
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateSignGetGoodsData, UpdateGetGoodsData);
        CSystemEventManager.AddListener(ESystemEventType.JL_VIP_Lv_Change, UpdateAllGridData);
    }

    /// <summary>
    /// 删除窗口相关事件
    /// </summary>
    private void DelListenerEvent()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateSignData, UpdateAllGridData);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateSignGetGoodsData, UpdateGetGoodsData);
        CSystemEventManager.RemoveListener(ESystemEventType.JL_VIP_Lv_Change, UpdateAllGridData);
    }

    /// <summary>
    /// 更新窗口数据
    /// </summary>
    /// <param name="arg1"></param>
    private void UpdateAllGridData(object arg1)
    {
        // Used for both sign-data and VIP-level changes. Any open prompt is hidden before the rows
        // are redrawn.
        CloseTips();
        UpdataGrid();
    }
    /// <summary>
    /// 刷新获取的物品
    /// </summary>
    /// <param name="arg1"></param>
    private void UpdateGetGoodsData(object arg1)
    {
        // The payload must be a List<SignRewardItem>. Any other type throws InvalidCastException
        // here, and a null payload fails on Count in OpenGetGoodsTips.
        List<HeroEraProto.SignRewardItem> _Data = (List<HeroEraProto.SignRewardItem>)arg1;
        OpenGetGoodsTips(_Data);
    }
    /// <summary>
    /// 添加每日签到控制表格
    /// </summary>
    private void AddSignInGrid(int GridNum)
    {
        UIGrid _UIGrid = _ScrollView.transform.Find("Grid").GetComponent<UIGrid>();
        int i = 0;
        int count = JL_SignInDataManage.instance.SignInDataList.Count;
        for (; i < GridNum; i++)
        {
            // Each clone is parented under the grid with scale and position reset, so the single
            // Reposition call after the loop can lay the rows out.
            GameObject _GridObj = GameObject.Instantiate(SignInGrid) as GameObject;
            _GridObj.SetActive(true);
            Transform _ChooseTR = _GridObj.transform;
            _ChooseTR.parent = _UIGrid.transform;
            _ChooseTR.localScale = Vector3.one;
            _ChooseTR.localPosition = Vector3.zero;

            if (i >= count)
            {
                break;
            }

            var _Data = JL_SignInDataManage.instance.SignInDataList[i];
            _ChooseTR.Find("Bottom/Icon").GetComponent<UISprite>().spriteName = _Data.SignIn_Icon;
            _ChooseTR.Find("Bottom").GetComponent<UISprite>().spriteName = _Data.SignIn_Bottom;
            _ChooseTR.Find("Day").GetComponent<UILabel>().text = _Data.SignDay.ToString();
            _ChooseTR.Find("Num").GetComponent<UILabel>().text = NUM_X + _Data.SignIn_RewardNum.ToString();

            _ChooseTR.Find("VIP").GetComponent<UISprite>().spriteName = _Data.SignIn_VIPIcon;
            _ChooseTR.Find("VIP").gameObject.SetActive(true);
            // The VIP badge is hidden for rows with no VIP requirement (level 0).
            if (_Data.SignIn_VIPLv == 0)
            {
                _ChooseTR.Find("VIP").gameObject.SetActive(false);
            }
            _ChooseTR.GetComponent<UISprite>().spriteName = _Data.SignIn_Bg;
            _ChooseTR.Find("Continue").gameObject.SetActive(false);
            var _IsGetObj = _ChooseTR.Find("IsGet").gameObject;
            _IsGetObj.SetActive(false);

            // At init only the SignIn and ContinueSignIn states show the IsGet mark; UpdataGrid
            // later applies the fuller state display.
            switch (_Data.DignChange)
            {
                case DignInChange.NoSignIn:          //默认状态
                    break;
                case DignInChange.SignIn:            //签到标志
                    _IsGetObj.SetActive(true);
                    break;
                case DignInChange.Recover_SignIn:    //补签状态
                    break;
                case DignInChange.CanSignIn:         //可签状态
                    break;
                case DignInChange.NoCanSignIn:       //不可签状态
                    break;
                case DignInChange.ContinueSignIn:    //继续签到
                    _IsGetObj.SetActive(true);
                    break;
            }

            // The row whose day matches today's server day also takes over the large sign button.
            // _Data is declared inside the loop, so each lambda captures its own row's data.
            if (_Data.SignDay == CGameTimer.Instance().ServerCurDate.Day)
            {
                UIEventListener.Get(transform.Find("BG/SignBtn").gameObject).onClick = (obj) =>
                {
                    OnClickSignGrid(_Data);
                };
            }
            UIEventListener.Get(_GridObj).onClick = (obj) =>
            {
                OnClickSignGrid(_Data);
            };
           
            // Visibility is applied after the handlers are wired, so hidden rows keep their
            // handlers.
            _GridObj.SetActive(_Data.SignIn_IsActive);

            SignInGridList.Add(_ChooseTR);
        }
        _UIGrid.Reposition();
    }
    /// <summary>
    /// 点击事件据类型区分
    /// </summary>
    /// <param name="data"></param>
    private void OnClickSignGrid(SignInData data)
    {
        // The day is recorded before branching so the make-up prompt can use it. The states map as
        // follows: SignIn, NoCanSignIn and NoServerData show item details; CanSignIn and
        // ContinueGetSignGoods request a sign-in; Recover_SignIn needs VIP 1 or higher for the
        // make-up prompt; NoSignIn does nothing.
        BuQianTianShu = data.SignDay;
        switch (data.DignChange)
        {
            case DignInChange.NoServerData:
                ShowTips(data);
                break;
            case DignInChange.NoSignIn:
                break;
            case DignInChange.SignIn:
                ShowTips(data);
                break;
            case DignInChange.Recover_SignIn:
                if (CPlayerDataManger.instance.AttributeData.VipLevel >= 1)
                {
                    OpenBuQianTips();
                }
                else
                {
                    OpenShengJiVipTips(Config.instance.GetTipsTextById(37152));
                }
                break;
            case DignInChange.CanSignIn:
                JL_SignInDataManage.instance.AskSignDay();
                break;
            case DignInChange.NoCanSignIn:
                ShowTips(data);
                break;
            case DignInChange.ContinueSignIn:
                // Example: a row that needs VIP 3 with the player at VIP 2 opens the VIP prompt
                // formatted with 3; at VIP 3 or higher, details show.
                if (CPlayerDataManger.instance.AttributeData.VipLevel >= data.SignIn_VIPLv)
                {
                    ShowTips(data);
                }
                else
                {
                    OpenShengJiVipTips(data.SignIn_VIPLv);
                }
                break;
            case DignInChange.ContinueGetSignGoods:
                // Only UpdataGrid sets this state, on today's ContinueSignIn row when the player's
                // VIP level is enough.
                JL_SignInDataManage.instance.AskSignDay();
                break;
        }
    }
    /// <summary>
    /// 打开物品提示界面
    /// </summary>
    /// <param name="data"></param>
    private void ShowTips(SignInData data)
    {
        // Passes the reward ID and count as window arguments. The cumulative strip also calls this
        // through a temporary SignInData.
        UIManager.Instance().OpenWindow(WinID.Detail, null, data.SignIn_RewardID, data.SignIn_RewardNum);
    }
    /// <summary>
    /// 提升VIP提示界面
    /// </summary>
    /// <param name="Info"></param>
    private void OpenShengJiVipTips(string Info)
    {
        ShengJiVipTips.Find("TipsInfo").GetComponent<UILabel>().text = Info;
        // Both the prompt and its container are activated, because a child under an inactive
        // parent stays hidden.
        ShengJiVipTips.gameObject.SetActive(true);    
        GoodsTips.gameObject.SetActive(true);
    }
    /// <summary>
    /// 打开补签界面
    /// </summary>
    private void OpenBuQianTips()
    {
        // Fills tip 37153 with the value GetBuyPrice returns as argument {0} and AllBuySignNum as
        // {1}.
        BuQianTips.Find("TipsInfo").GetComponent<UILabel>().text = string.Format(Config.instance.GetTipsTextById(37153), ShopUIManage.instance.GetBuyPrice(127, JL_SignInDataManage.instance.AllBuySignNum), JL_SignInDataManage.instance.AllBuySignNum);
        BuQianTips.gameObject.SetActive(true);
        GoodsTips.gameObject.SetActive(true); 
    }
    /// <summary>
    /// 打开VIP补签提示界面
    /// </summary>
    private void OpenShengJiVipTips(int VipLv)
    {
        ShengJiVipTips.Find("TipsInfo").GetComponent<UILabel>().text = string.Format(Config.instance.GetTipsTextById(37151), VipLv);
        ShengJiVipTips.gameObject.SetActive(true);
        GoodsTips.gameObject.SetActive(true);
    }
    /// <summary>
    /// 领取物品界面
    /// </summary>
    /// <param name="_Data"></param>
    private void OpenGetGoodsTips(List<HeroEraProto.SignRewardItem> _Data)
    {
        // Existing children of the prompt's grid serve as reward slots. With enough slots, all are
        // hidden and the first count are filled, since filling activates a slot. Otherwise, child
        // 0 is cloned until the counts match. Either way, at least one child must already exist.
        Transform _UIGrid = GetGoodsTips.Find("Grid").GetComponent<UIGrid>().transform;
        int count = _Data.Count;
        int GridCount = _UIGrid.transform.childCount;
        if (count <= GridCount)//数量够的情况下
        {
            for (int i = 0; i < _UIGrid.transform.childCount; i++)
            {
                _UIGrid.transform.GetChild(i).gameObject.SetActive(false);
            }

            for (int i = 0; i < _Data.Count; i++)
            {
                SetDoodsGridValue(_UIGrid.transform.GetChild(i), _Data[i]);
            }

            // A single reward is placed at the grid origin directly. Several rewards are laid out
            // by Reposition.
            if (count == 1)//只有一个
            {
                _UIGrid.transform.GetChild(0).localPosition = Vector3.zero;
            }
            else
            {
                _UIGrid.GetComponent<UIGrid>().Reposition();
            }
        }
        else//不足的情况下
        {
            // Example: 2 existing slots and 5 rewards make 3 clones, after which children 0 to 4
            // are all filled. Clones start inactive and are activated when filled.
            for (int i = count - GridCount; i > 0; i--)
            {
                GameObject _GridObj = GameObject.Instantiate(_UIGrid.transform.GetChild(0).gameObject) as GameObject;
                _GridObj.transform.parent = _UIGrid.transform;
                _GridObj.transform.localScale = Vector3.one;
                _GridObj.transform.localPosition = Vector3.zero;
                _GridObj.SetActive(false);
            }

            for (int i = 0; i < _Data.Count; i++)
            {
                SetDoodsGridValue(_UIGrid.transform.GetChild(i), _Data[i]);
            }
            _UIGrid.GetComponent<UIGrid>().Reposition();
        }

        GetGoodsTips.gameObject.SetActive(true);
        GoodsTips.gameObject.SetActive(true);
    }

    private void SetDoodsGridValue(Transform T, HeroEraProto.SignRewardItem Data)
    {
        // Example: an item of quality 3 gets frame sprite "DK_WuPin_3". Missing quality falls back
        // to 1, and a missing icon or name falls back to the text "null".
        Property _Table = Config.instance.GetTabelInID(Data.item_id);
        T.GetComponent<UISprite>().spriteName = "DK_WuPin_" + _Table.GetProperty<int>(PID.Quality, 1);
        T.Find("Icon").GetComponent<UISprite>().spriteName = _Table.GetProperty<string>(PID.Icon, "null");
        T.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(_Table.GetProperty<int>(PID.Quality, 1),_Table.GetProperty<string>(PID.Name, "null"));
        T.Find("Num").GetComponent<UILabel>().text = Data.item_num + string.Empty;
        // Activating the slot here is what brings it back after the hide pass in OpenGetGoodsTips.
        T.gameObject.SetActive(true);
    }

    private void SignAccumulative()
    {
        var _Data = JL_SignInDataManage.instance.EveryDaySign;
        var _ID = GetReward();

        // Shows progress toward the next milestone, for example "5/7".
        SignDay.text = _Data.SignDay + "/" + _ID;
        SignNum.text = string.Format("[b]"+Config.instance.GetTextById(38407)+"[/b]", _Data.SignDay);

        // The tint only signals state: black when days are short or reward_28 is claimed, white
        // otherwise. The click handler checks the day count on its own.
        if (_ID - _Data.SignDay > 0 || _Data.reward_28 == true)
        {
            GetGiftButton.GetComponent<UISprite>().color = new Color(0.0f,0.0f,0.0f);
        }
        else
        {
            GetGiftButton.GetComponent<UISprite>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // The accrued-sign table is keyed by the milestone day. A missing key logs and stops
        // before any goods slot is filled.
        if (!Config.instance.GetTable(Config.Table.Accrued_sign).ContainsKey(_ID))
        {
            Logger.LogError("累计签到表中不存在ID:" + _ID);
            return;
        }
        var _Table = Config.instance.GetTable(Config.Table.Accrued_sign)[_ID];
        var _GoodsID = _Table.GetProperty<int[]>(PID.GoodsID);
        var _Num = _Table.GetProperty<int[]>(PID.Number);

        for (int i = 0; i < _GoodsID.Length; i++)
        {
            // Copies of the loop values so each icon's click lambda keeps its own item and count
            // rather than a shared loop variable.
            int _ID2 = _GoodsID[i];
            int _Num2 = _Num[i];
            var _Obj= Config.instance.GetTabelInID(_ID2);
            if (_Obj != null)
            {
                RewardsGoods[i].GetComponent<UISprite>().spriteName = "DK_WuPin_" + _Obj.GetProperty<int>(PID.Quality, 1);
                RewardsGoods[i].Find("NowGoodsNum").GetComponent<UILabel>().text = NUM_X + _Num[i] + string.Empty;
                RewardsGoods[i].Find("Icon").GetComponent<UISprite>().spriteName = _Obj.GetProperty<string>(PID.Icon, "null");
                UIEventListener.Get(RewardsGoods[i].gameObject).onClick = (Obj) =>
                {
                    SignInData _SignInData = new SignInData();
                    _SignInData.SignIn_RewardID = _ID2;
                    _SignInData.SignIn_RewardNum = _Num2;
                    ShowTips(_SignInData);
                };
            }
            else
            {
                Logger.LogError("累计签到界面，道具表不存在道具ID:" + _ID2);
            }
        }
    }
    /// <summary>
    /// 获取当前可以获得的礼包
    /// </summary>
    /// <returns></returns>
    private int GetReward()
    {
        var _Data = JL_SignInDataManage.instance.EveryDaySign;
        // The initial 3 is overwritten on every branch below.
        int _Day = 3;
        // Returns the lowest of 3, 7, 15 and 28 whose flag is unset, checking the flags in that
        // order and capping the result by day bracket: SignDay up to 3 gives at most 7, up to 7
        // gives at most 15, and 8 or more allows 28. reward_28 is not read here. Examples: SignDay
        // 2 with reward_3 set gives 7; SignDay 10 with reward_3 and reward_7 set gives 15.
        if (_Data.SignDay <= 3)
        {
            if (_Data.reward_3 == true)
            {
                _Day = 7;
            }
            else
            {
                _Day = 3;
            }
        }
        else if(_Data.SignDay <= 7)
        {
            if (_Data.reward_3 == true)
            {
                if (_Data.reward_7 == true)
                {
                    _Day = 15;
                }
                else
                {
                    _Day = 7;
                }
            }
            else
            {
                _Day = 3;
            }
        }
        else if (_Data.SignDay <= 15)
        {
            if (_Data.reward_3 == true)
            {
                if (_Data.reward_7 == true)
                {
                    if (_Data.reward_15 == true)
                    {
                        _Day = 28;
                    }
                    else
                    {
                        _Day = 15;
                    }
                }
                else
                {
                    _Day = 7;
                }
            }
            else
            {
                _Day = 3;
            }
        }
        else
        {
            if (_Data.reward_3 == true)
            {
                if (_Data.reward_7 == true)
                {
                    if (_Data.reward_15 == true)
                    {
                        _Day = 28;
                    }
                    else
                    {
                        _Day = 15;
                    }
                }
                else
                {
                    _Day = 7;
                }
            }
            else
            {
                _Day = 3;
            }
        }
        return _Day;
    }
    /// <summary>
    /// 关闭提示界面
    /// </summary>
    private void CloseTips()
    {
        // Hides the container and all four prompts, so each opener shows only the prompt it
        // activates.
        GoodsTips.gameObject.SetActive(false);
        ShengJiVipTips.gameObject.SetActive(false);
        BuQianTips.gameObject.SetActive(false);
        GetGoodsTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// 更新表格数据
    /// </summary>
    private void UpdataGrid()
    {
        // Effects from the previous refresh are destroyed before the rows are redrawn.
        for (int i = 0; i < EffictList.Count; i++)
        {
            if (EffictList[i] != null)
            {
                GameObject.Destroy(EffictList[i].gameObject);
            }
        }
        EffictList.Clear();

        int count = SignInGridList.Count;
        int IsActiveCount = JL_SignInDataManage.instance.SignInDataList.Count;
        for (int i = 0; i < count; i++)
        {
            
            // Rows whose index is past the current data count are deactivated. The redraw path
            // does not reapply SignIn_IsActive.
            if (i < IsActiveCount)
            {     
                Transform _ChooseTR = SignInGridList[i];
                var _Data = JL_SignInDataManage.instance.SignInDataList[i];
                _ChooseTR.Find("Bottom/Icon").GetComponent<UISprite>().spriteName = _Data.SignIn_Icon;
                _ChooseTR.Find("Bottom").GetComponent<UISprite>().spriteName = _Data.SignIn_Bottom;
                _ChooseTR.Find("Day").GetComponent<UILabel>().text = _Data.SignDay.ToString();
                _ChooseTR.Find("Num").GetComponent<UILabel>().text = NUM_X + _Data.SignIn_RewardNum.ToString();

                _ChooseTR.Find("VIP").GetComponent<UISprite>().spriteName = _Data.SignIn_VIPIcon;
                _ChooseTR.Find("VIP").gameObject.SetActive(true);
                if (_Data.SignIn_VIPLv == 0)
                {
                    _ChooseTR.Find("VIP").gameObject.SetActive(false);
                }
                _ChooseTR.GetComponent<UISprite>().spriteName = _Data.SignIn_Bg;
                _ChooseTR.Find("Continue").gameObject.SetActive(false);
                var _IsGetObj = _ChooseTR.Find("IsGet").gameObject;
                _IsGetObj.SetActive(false);
                // The make-up marker is handled only here; AddSignInGrid does not touch it.
                var _AddSigned = _ChooseTR.Find("AddSigned").gameObject;
                _AddSigned.SetActive(false);
                switch (_Data.DignChange)
                {
                    case DignInChange.NoServerData://默认状态-正常控件
                        break;
                    case DignInChange.NoSignIn:    //默认状态
                        break;
                    case DignInChange.SignIn:      //签到标志
                        _IsGetObj.SetActive(true);
                        break;
                    case DignInChange.Recover_SignIn://补签状态
                        _AddSigned.SetActive(true);
                        break;
                    case DignInChange.CanSignIn://可签状态
                        break;
                    case DignInChange.NoCanSignIn://不可签状态
                        break;
                    case DignInChange.ContinueSignIn://继续签到
                        // On today's row with enough VIP level, this shows Continue and changes
                        // the shared data's state to ContinueGetSignGoods, so the next click sends
                        // AskSignDay. The DignChange setter has no case for that state, so the
                        // background is left unchanged.
                        if (CPlayerDataManger.instance.AttributeData.VipLevel >= _Data.SignIn_VIPLv)
                        {
                            if (_Data.SignDay == CGameTimer.Instance().ServerCurDate.Day)
                            {
                                _ChooseTR.Find("Continue").gameObject.SetActive(true);
                                _Data.DignChange = DignInChange.ContinueGetSignGoods;
                            }
                        }
                        _IsGetObj.SetActive(true);
                        break;
                    case DignInChange.ContinueGetSignGoods://继续签到
                        _ChooseTR.Find("Continue").gameObject.SetActive(true);
                        _IsGetObj.SetActive(true);
                        break;
                }
            }
            else
            {
                SignInGridList[i].gameObject.SetActive(false);
            }
        }
        // The cumulative strip is redrawn after the rows, on every refresh.
        SignAccumulative();
    }
}

/// <summary>
/// 每日签到数据
/// </summary>
public class SignInData : IComparable
{
    /// <summary>
    /// Holds one day's entry. Setters for SignIn_RewardID, SignIn_VIPLv and DignChange derive the
    /// display fields, and DignChange reads SignDay, so SignDay must be set before DignChange. The
    /// string fields start empty.
    /// </summary>
    private string _SignIn_Icon = string.Empty;
    private string _SignIn_Bottom = string.Empty;
    private string _SignIn_Bg = string.Empty;
    private string _SignIn_VIPIcon = string.Empty;
    private string _GoodsDescription = string.Empty;//描述
    private string _SignIn_Name = string.Empty;
    private bool _SignIn_IsActive;

    private  int _SignIn_RewardID;//奖励id
    private  int _SignIn_RewardNum;//奖励数量
    private  int _SignIn_VIPReward;//VIP奖励
    private  int _SignIn_VIPLv;//VIP等级

    private  DignInChange _DignChange;
    private int _SignDay;
    private int _PlaySignDay;
    public SignInData()
    {
    }
    // 签到显示控制
    public bool SignIn_IsActive
    {
        get { return _SignIn_IsActive; }
        set { _SignIn_IsActive = value; }
    }
    /// <summary>
    /// 奖励ID
    /// </summary>
    public int SignIn_RewardID
    {
        get { return _SignIn_RewardID; }
        set {
            // Setting the ID looks up the item table and fills the icon, frame ("DK_WuPin_" plus
            // quality, for example 2 gives "DK_WuPin_2"), description and name. When the item is
            // missing, it logs and leaves those fields as they were.
            _SignIn_RewardID = value;
            //道具表数据
            var _Obj = Config.instance.GetTabelInID(_SignIn_RewardID);
            if (_Obj != null)
            {
                SignIn_Icon = _Obj.GetProperty<string>(PID.Icon, string.Empty);
                SignIn_Bottom = "DK_WuPin_"+_Obj.GetProperty<int>(PID.Quality, 1);
                SignIn_Description = _Obj.GetProperty<string>(PID.Description, string.Empty);
                SignIn_Name = _Obj.GetProperty<string>(PID.Name, string.Empty);
            }
            else
            {
                Logger.LogError("每日签到功能，道具表不存在道具ID:" + _SignIn_RewardID);
            }
        }
    }
    /// <summary>
    /// 奖励数量
    /// </summary>
    public int SignIn_RewardNum
    {
        get { return _SignIn_RewardNum; }
        set { _SignIn_RewardNum = value; }
    }
    /// <summary>
    /// VIP奖励（预留）
    /// </summary>
    public int SignIn_VIPReward
    {
        set { _SignIn_VIPReward = value; }
        get { return _SignIn_VIPReward; }
    }
    /// <summary>
    /// 需求VIP
    /// </summary>
    public int SignIn_VIPLv
    {
        set
        {
            _SignIn_VIPLv = value;
            // The icon name appends the level, for example level 2 gives
            // "QianDao_Zhu_Icon_ShuangBei2". Level 0 also gets a name, though the window hides the
            // badge for it.
            SignIn_VIPIcon = "QianDao_Zhu_Icon_ShuangBei" + _SignIn_VIPLv;
        }
        get { return _SignIn_VIPLv; }
        
    }
    /// <summary>
    /// 改变状态
    /// </summary>
    public  DignInChange DignChange
    {
        get
        {
            return _DignChange;
        }
        set
        {
            // Background choice: CanSignIn, and SignIn or ContinueSignIn on today's day, get
            // infoBG2; NoCanSignIn gets infoBG3; the other cased states get infoBG1. NoServerData
            // and ContinueGetSignGoods keep the previous value, which starts empty.
            _DignChange = value;
            switch (_DignChange)
            {
                case DignInChange.NoSignIn:         //默认状态
                    SignIn_Bg = "QianDao_Zhu_infoBG1";//签到框背景
                    break;
                case DignInChange.SignIn:           //签到标志
                    // Compares against SignDay as it stands when the state is set, so a later
                    // SignDay change does not update the background.
                    if (SignDay == CGameTimer.Instance().ServerCurDate.Day)
                    {
                        SignIn_Bg = "QianDao_Zhu_infoBG2";//签到框背景渐亮
                    }
                    else
                    {
                        SignIn_Bg = "QianDao_Zhu_infoBG1";//签到框背景
                    }
                    break;
                case DignInChange.Recover_SignIn:   //补签状态
                    SignIn_Bg = "QianDao_Zhu_infoBG1";//签到框背景
                    break;
                case DignInChange.CanSignIn:        //可签状态
                    SignIn_Bg = "QianDao_Zhu_infoBG2";//签到框背景渐亮
                    break;
                case DignInChange.NoCanSignIn:      //不可签状态
                    SignIn_Bg = "QianDao_Zhu_infoBG3";//签到框背景渐暗
                    break;
                case DignInChange.ContinueSignIn:   //继续签到
                    if (SignDay == CGameTimer.Instance().ServerCurDate.Day)
                    {
                        SignIn_Bg = "QianDao_Zhu_infoBG2";//签到框背景渐亮
                    }
                    else
                    {
                        SignIn_Bg = "QianDao_Zhu_infoBG1";//签到框背景
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// 奖励日期
    /// </summary>
    public int SignDay
    {
        get { return _SignDay; }
        set { _SignDay = value; }
    }
    /// <summary>
    /// 服务器中的签到天数
    /// </summary>
    public int PlaySignDay
    {
        set { _PlaySignDay = value; }
        get { return _PlaySignDay; }
    }
    /// <summary>
    /// 物品icon
    /// </summary>
    public string SignIn_Icon
    {
        set { _SignIn_Icon = value; }
        get { return _SignIn_Icon; }
    }
    /// <summary>
    /// 物品底图
    /// </summary>
    public string SignIn_Bottom
    {
        set { _SignIn_Bottom = value; }
        get { return _SignIn_Bottom; }
    }
    /// <summary>
    /// 背景变化
    /// </summary>
    public string SignIn_Bg
    {
        set { _SignIn_Bg = value; }
        get { return _SignIn_Bg; }
    }
    /// <summary>
    /// vip图标
    /// </summary>
    public string SignIn_VIPIcon
    {
        set { _SignIn_VIPIcon = value; }
        get { return _SignIn_VIPIcon; }
    }
    /// <summary>
    /// 道具描述
    /// </summary>
    public string SignIn_Description
    {
        set { _GoodsDescription = value; }
        get { return _GoodsDescription; }
    }
    /// <summary>
    /// 道具名称
    /// </summary>
    public string SignIn_Name
    {
        set { _SignIn_Name = value; }
        get { return _SignIn_Name; }
    }
    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public int CompareTo(object obj)
    {
		// Sorts ascending by SignDay, and equal days compare as 0. A non-SignInData argument
		// throws InvalidCastException, and null throws on the SignDay read.
		SignInData _Data = (SignInData)obj;
        return SignDay.CompareTo(_Data.SignDay);
    }
}
