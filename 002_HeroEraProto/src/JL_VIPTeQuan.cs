/*
 * Shows a VIP privileges window with a wrapping board of per-level cards, a progress bar toward
 * the next level, and left/right buttons that move the centred card. OnInit looks up the child
 * transforms and wires the buttons once. OnOpen subscribes to the reward and VIP-experience
 * events, which OnClose removes, and then calls UpdateExp to fill the bar and start the board. The
 * wrap content calls OnInitializeItem for each card, which passes the matching VIPData from the
 * data manager's list to SetGridData. A card's buy button checks diamonds, level and bought state
 * before asking the data manager to buy; VIPData holds per-level state and sorts by level.
 */
using UnityEngine;
using System.Collections.Generic;

public class JL_VIPTeQuan : UIWin
{
    Transform CloseButton;
    Transform VIPLvTips;
    Transform LeftButton;
    Transform RightButton;
    Transform ExpSlider;
    Transform BuyButton;
    Transform ScrollView;

    ValvaniaWrapContent WrapContent;
    UICenterOnChild CenterOnChild;
    /// <summary>
    /// Written by UpdateExp with the current level, and also overwritten by every SetGridData call.
    /// </summary>
    int NowSelectID;
    protected override void OnInit()
    {
        base.OnInit();
        CloseButton = transform.Find("BG/CloseButton");
        // Closes by this window's own ID, so any listeners added in OnOpen are removed through
        // OnClose.
        UIEventListener.Get(CloseButton.gameObject).onClick = delegate (GameObject obj) { UIManager.Instance().CloseWindow(ID); };

        VIPLvTips = transform.Find("BG/BuyTips");
        LeftButton = transform.Find("BG/LeftButton");
        RightButton = transform.Find("BG/RightButton");
        ExpSlider = transform.Find("BG/EXPSlider");
        BuyButton = transform.Find("BG/BuyButton");
        ScrollView = transform.Find("BG/ScrollView");

        WrapContent = transform.Find("BG/ScrollView/Grid").GetComponent<ValvaniaWrapContent>();
        CenterOnChild = transform.Find("BG/ScrollView/Grid").GetComponent<UICenterOnChild>();
        // Set before UpdateExp calls WrapContent.Init, so every card the wrap content fills goes
        // through OnInitializeItem.
        WrapContent.onInitializeItem = OnInitializeItem;

        UIEventListener.Get(LeftButton.gameObject).onClick = delegate (GameObject obj) { LeftBtn(obj); };
        UIEventListener.Get(RightButton.gameObject).onClick = delegate (GameObject obj) { RightBtn(obj); };

        BuyButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48592);
        UIEventListener.Get(BuyButton.gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.JL_VIPPanal);
        };
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // Both subscriptions use method groups so the matching RemoveEventListener calls in
        // OnClose can find and drop the same handlers; opening twice without a close would add
        // them twice.
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateReceiveReward, UpdatePanal);
        CSystemEventManager.AddEventListener<int>(ESystemEventType.Player_VipLevelEXP, UpdateExp);

        // Fills the bar and the board right away instead of waiting for the first experience
        // event; UpdateExp does not read its argument, so 0 is only a placeholder.
        UpdateExp(0);

        //修复点击BOX外的鼠标信号问题
        int depth = GetComponent<UIPanel>().depth;
        // One above the window's own panel depth, so the scroll view's panel sits above the
        // window's.
        ScrollView.transform.GetComponent<UIPanel>().depth = depth + 1;
        // Turning the object off and on again makes its components run their disable and enable
        // handlers with the new depth in place.
        ScrollView.gameObject.SetActive(false);
        ScrollView.gameObject.SetActive(true);
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateReceiveReward, UpdatePanal);
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.Player_VipLevelEXP, UpdateExp);
    }

    /// <summary>
    /// 更改VIP等级和经验
    /// </summary>
    /// <param name="LastLv"></param>
    void UpdateExp(int LastLv)
    {
        int NowVIPLV = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        // Looks up the config row only to check that the level exists; a missing row logs and
        // returns before any label, slider or board is touched.
        Property cfg = Config.instance.GetTable(Config.Table.VIP)[NowVIPLV];
        if (cfg == null)
        {
            Logger.LogError("VIP表不存在ID:" + NowVIPLV);
            return;
        }

        float NowVIPEXP = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevelEXP;
        float LevelUpVipExp = 0;
        // The last entry of the panel list is treated as the top level, so the list must be
        // ordered by VIP_LV, which VIPData.CompareTo provides when sorted.
        if (NowVIPLV < MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData[MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count - 1].VIP_LV)
        {
            Property nextCfg = Config.instance.GetTable(Config.Table.VipExp)[NowVIPLV + 1];
            // The VipExp row for the next level gives the total experience that level needs; the
            // tip shows the remaining amount, e.g. 400 needed with 150 held shows 250.
            LevelUpVipExp = nextCfg.GetProperty<int>(PID.VipExp, 0);

            //进度条
            VIPLvTips.GetComponent<UILabel>().text = Config.instance.GetTextById(4013);
            VIPLvTips.Find("NowVip").GetComponent<UILabel>().text = "V" + NowVIPLV;
            VIPLvTips.Find("BuyTips1").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4014), LevelUpVipExp - NowVIPEXP);
            VIPLvTips.Find("NextVip").GetComponent<UILabel>().text = "V" + (NowVIPLV + 1);
            VIPLvTips.Find("BuyTips2").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4015), NowVIPLV + 1);
        }
        else
        {
            // At the top level the goal is set equal to the current experience, so the bar reads
            // full (e.g. 900/900 gives 1.0) and the next-level tips are hidden.
            LevelUpVipExp = NowVIPEXP;
            VIPLvTips.Find("BuyTips1").gameObject.SetActive(false);
            VIPLvTips.Find("BuyTips2").gameObject.SetActive(false);
            VIPLvTips.Find("NowVip").gameObject.SetActive(false);
            VIPLvTips.Find("NextVip").gameObject.SetActive(false);
            VIPLvTips.GetComponent<UILabel>().text = Config.instance.GetTextById(4016);
        }

        ExpSlider.Find("Value").GetComponent<UILabel>().text = NowVIPEXP + "/" + LevelUpVipExp;
        // Fraction of the goal, e.g. 150 of 400 gives 0.375; the label above shows "150/400".
        ExpSlider.GetComponent<UISlider>().value = NowVIPEXP / LevelUpVipExp;

        //展板
        NowSelectID = NowVIPLV;
        // Restarts the board from the player's current level, with one card slot per entry in the
        // panel list.
        WrapContent.Init(NowSelectID, MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count);
    }

    void UpdatePanal()
    {
        // Only asks the wrap content to re-run item setup, so the cards' bought state shown by
        // SetGridData is refreshed when rewards change.
        WrapContent.RefreshChildData(false);
    }

    void OnInitializeItem(GameObject Obj, int wrapIndex, int Index)
    {
        // The wrap content may ask for indices outside the list; such cards are left as they were.
        if (Index >= 0 && Index < MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count)
        {
            SetGridData(Obj.transform, MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData[Index]);
        }
    }

    /// <summary>
    /// 设置单个组件的数据
    /// </summary>
    /// <param name="T"></param>
    /// <param name="VIPLV"></param>
    void SetGridData(Transform T, VIPData VIPLV)
    {
        // Used only to check that the level exists; if the row is missing the card keeps whatever
        // it showed before.
        Property cfg = Config.instance.GetTable(Config.Table.VIP)[VIPLV.VIP_LV];
        if (cfg == null)
        {
            Logger.LogError("VIP表不存在ID:" + VIPLV.VIP_LV);
            return;
        }

        //标题
        T.Find("bg/Sprite0/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5154);
        T.Find("bg/Sprite1/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5155);
        UILabel title = T.Find("TitleVIPLV").GetComponent<UILabel>();
        title.text = "V" + VIPLV.VIP_LV;
        NowSelectID = VIPLV.VIP_LV - 1;
        title.MakePixelPerfect();

        //文字描述
        T.Find("ScrollView/Content").GetComponent<UILabel>().text = MonoSingleton<JL_VIPDataManage>.instance.VIP_Content_Dictionary[VIPLV.VipContent_ID];
        T.Find("ScrollView").GetComponent<UIScrollView>().ResetPosition();

        //购买VIP等级
        int buyNum = VIPLV.VIP_LV == 0 ? 0 : Config.instance.GetTable(Config.Table.VipExp)[VIPLV.VIP_LV].GetProperty<int>(PID.VipExp, 0); 
        T.Find("BuyNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48768), buyNum);

        //设置格子
        Transform[] Items = new Transform[6];
        for (int i = 0; i < 6; i++)
        {
            Items[i] = T.Find("Bottom" + (i + 1));
            Items[i].localPosition = new Vector3(Items[i].localPosition.x, i < 3 ? 60 : -110, Items[i].localPosition.z);
            Items[i].gameObject.SetActive(false);
        }

        Property tempProperty = Config.instance.GetTable(Config.Table.VIP_gifts)[VIPLV.VIP_LV];

        // GoodsID and Number are read as parallel arrays indexed together, so Number must be at
        // least as long as GoodsID; gifts beyond the sixth are not shown.
        int[] MatID = tempProperty.GetProperty<int[]>(PID.GoodsID);
        int[] MatNum = tempProperty.GetProperty<int[]>(PID.Number);

        for (int i = 0; i < Items.Length; i++)
        {
            // With more than three gifts the two-row height is kept; otherwise every shown slot
            // moves to y 0, e.g. 2 gifts both sit at 0, while 5 gifts give three at 60 and two at
            // -110.
            float v = MatID.Length > 3 ? Items[i].localPosition.y : 0;
            if (i < MatID.Length)
            {
                // Copied into locals declared inside the loop so each slot's click handler
                // captures its own ID and count, not the loop index.
                int Num = MatNum[i];
                int ID = MatID[i];
                Items[i].GetComponent<UISprite>().spriteName = "DK_WuPin_" + Config.instance.GetTabelInID(ID).GetProperty<int>(PID.Quality, 1);
                Items[i].Find("Icon").GetComponent<UISprite>().spriteName = Config.instance.GetTabelInID(ID).GetProperty<string>(PID.Icon, "null");
                Items[i].localPosition = new Vector3(Items[i].localPosition.x, v, Items[i].localPosition.z);
                Items[i].Find("Num").GetComponent<UILabel>().text = Num.ToString();
                UIEventListener.Get(Items[i].gameObject).onClick =
                    delegate (GameObject obj)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, Num });
                    };
                Items[i].gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }

        //特价
        T.Find("YuanJiaNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5152), tempProperty.GetProperty<int>(PID.Original_Price, 999));
        T.Find("teJiaNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5153), tempProperty.GetProperty<int>(PID.Price, 99));
        
        //按钮
        UILabel BuyButton = T.Find("BuyButton/Label").GetComponent<UILabel>();

        // A Vip_IsBuy of 1, which is also VIPData's default, gives the bought label and sprite;
        // any other value gives the buy label.
        if (VIPLV.Vip_IsBuy == 1)
        {
            BuyButton.text = Config.instance.GetTextById(48549);
            T.Find("BuyButton").GetComponent<UISprite>().spriteName = "BUT_12";
        }
        else
        {
            BuyButton.text = Config.instance.GetTextById(48548);
            T.Find("BuyButton").GetComponent<UISprite>().spriteName = "BUT_02";
        }

        BuyButton.MakePixelPerfect();
        // Assigning onClick replaces the handler from the previous fill. Checks run in order:
        // enough diamonds for the price (99999 if the row lacks one), level reached, not yet
        // bought; only then is the purchase requested.
        UIEventListener.Get(T.Find("BuyButton").gameObject).onClick = delegate (GameObject obj)
        {
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < tempProperty.GetProperty<int>(PID.Price, 99999))
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(9));
            }
            else if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel < VIPLV.VIP_LV)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(37154));
            }
            else if (VIPLV.Vip_IsBuy == 1)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(37155));
            }
            else
            {
                OnClickVipGift(VIPLV.VIP_LV);
            }
        };
    }

    void OnClickVipGift(int NowVIPLV)
    {
        // The level is passed through unchanged to the data manager's request.
        MonoSingleton<JL_VIPDataManage>.instance.AskBeginResearchEnd(NowVIPLV);
    }

    void RightBtn(GameObject go)
    {
        int index = 0;
        // Requires a centred card; m_childDic maps each card transform to the list index it
        // currently shows.
        Transform CenterTransform = CenterOnChild.centeredObject.transform;
        index = WrapContent.m_childDic[CenterTransform];
        WrapContent.m_childDic.TryGetValue(CenterTransform, out index);
        if (index < MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count - 1)
        {
            index = index + 1;
            // Looks for the card holding the next index; if none holds it, CenterTransform stays
            // on the current card, which is centred again.
            foreach (KeyValuePair<Transform, int> kvp in WrapContent.m_childDic)
            {
                if (kvp.Value == index)
                {
                    CenterTransform = kvp.Key;
                    break;
                }
            }
            CenterOnChild.CenterOn(CenterTransform);
        }
        else
        {
            // At the last index the board wraps to index 0 only when the wrap content is endless;
            // otherwise the click does nothing.
            if (WrapContent.m_isEndless)
            {
                index = 0;
                foreach (KeyValuePair<Transform, int> kvp in WrapContent.m_childDic)
                {
                    if (kvp.Value == index)
                    {
                        CenterTransform = kvp.Key;
                        break;
                    }
                }
                CenterOnChild.CenterOn(CenterTransform);
            }
        }
    }

    void LeftBtn(GameObject go)
    {
        int index = 0;
        Transform CenterTransform = CenterOnChild.centeredObject.transform;
        index = WrapContent.m_childDic[CenterTransform];
        WrapContent.m_childDic.TryGetValue(CenterTransform, out index);
        // Mirror of RightBtn: steps to the previous index and, at index 0, wraps to the last entry
        // only when the wrap content is endless.
        if (index > 0)
        {
            index = index - 1;
            foreach (KeyValuePair<Transform, int> kvp in WrapContent.m_childDic)
            {
                if (kvp.Value == index)
                {
                    CenterTransform = kvp.Key;
                    break;
                }
            }
            CenterOnChild.CenterOn(CenterTransform);
        }
        else
        {
            if (WrapContent.m_isEndless)
            {
                index = MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count - 1;
                foreach (KeyValuePair<Transform, int> kvp in WrapContent.m_childDic)
                {
                    if (kvp.Value == index)
                    {
                        CenterTransform = kvp.Key;
                        break;
                    }
                }
                CenterOnChild.CenterOn(CenterTransform);
            }
        }
    }
}

/// <summary>
/// Per-level VIP card state; sorting a list of these orders it by VIP_LV.
/// </summary>
public class VIPData: System.IComparable
{
    private int _VIP_LV;

    public int VIP_LV
    {
        get { return _VIP_LV; }

        set
        {
            _VIP_LV = value;
            // Levels 0 to 18 each set a content ID one higher than the level before (level 3 gives
            // 38371); any other level leaves VipContent_ID as it was.
            switch (_VIP_LV)
            {
                case 0:
                    VipContent_ID = 38368;
                    break;
                case 1:
                    VipContent_ID = 38369;
                    break;
                case 2:
                    VipContent_ID = 38370;
                    break;
                case 3:
                    VipContent_ID = 38371;
                    break;
                case 4:
                    VipContent_ID = 38372;
                    break;
                case 5:
                    VipContent_ID = 38373;
                    break;
                case 6:
                    VipContent_ID = 38374;
                    break;
                case 7:
                    VipContent_ID = 38375;
                    break;
                case 8:
                    VipContent_ID = 38376;
                    break;
                case 9:
                    VipContent_ID = 38377;
                    break;
                case 10:
                    VipContent_ID = 38378;
                    break;
                case 11:
                    VipContent_ID = 38379;
                    break;
                case 12:
                    VipContent_ID = 38380;
                    break;
                case 13:
                    VipContent_ID = 38381;
                    break;
                case 14:
                    VipContent_ID = 38382;
                    break;
                case 15:
                    VipContent_ID = 38383;
                    break;
                case 16:
                    VipContent_ID = 38384;
                    break;
                case 17:
                    VipContent_ID = 38385;
                    break;
                case 18:
                    VipContent_ID = 38386;
                    break;
            }
        }
    }

    private int[] _VipContentID;

    public int[] VipContentID
    {
        get { return _VipContentID; }
        set { _VipContentID = value; }
    }

    private int _VipContent_ID;

    public int VipContent_ID
    {
        get { return _VipContent_ID; }
        set { _VipContent_ID = value; }
    }

    /// <summary>
    /// Starts at 1, which SetGridData and the buy handler read as already bought.
    /// </summary>
    private int _Vip_IsBuy = 1;

    public int Vip_IsBuy
    {
        get { return _Vip_IsBuy; }
        set { _Vip_IsBuy = value; }
    }

    public int CompareTo(object obj)
    {
        VIPData temp = (VIPData)obj;
        // Compares the backing fields, so the order matches the VIP_LV values.
        return this._VIP_LV.CompareTo(temp._VIP_LV);
    }
}
