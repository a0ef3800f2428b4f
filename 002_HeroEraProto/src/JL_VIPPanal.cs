/*
 * Draws the VIP recharge window: the player's VIP level and experience progress, a scrolling list
 * of recharge offers two per row, and a currency bar. OnInit wires the buttons and the wrap
 * content; OnOpen subscribes to experience and first-double events and calls UpdateExp, which also
 * asks JL_VIPDataManage for the first-double state. When that reply arrives the manager fires
 * Player_VipLevelIsFrist, and the window redraws its rows from the shared VIPDataList. Clicking an
 * offer hands its VipGridData to ShopDataManager.AskPay, while PayAiBei posts an order request and
 * opens the returned payment page.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using JsonData = LitJson.JsonData;
using JsonMapper = LitJson.JsonMapper;

public class JL_VIPPanal : UIWin
{
    Transform CloseButton;
    Transform TeQuanButton;
    Transform VIPLvTips;
    Transform ExpSlider;
    Transform ScrollView;
  
    ValvaniaWrapContent WrapContent;
    
    /// <summary>
    /// Set while the event listeners are registered, so reopening without a close does not add them
    /// twice; OnClose clears it.
    /// </summary>
    bool IsClose;

    protected override void OnInit()
    {
        base.OnInit();
        CloseButton = transform.Find("BG/CloseButton");
        UIEventListener.Get(CloseButton.gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(ID);
        };
        TeQuanButton = transform.Find("BG/TeQuanButton");
        VIPLvTips = transform.Find("BG/BuyTips");
        ExpSlider = transform.Find("BG/EXPSlider");
        ScrollView = transform.Find("BG/ScrollView");
        TeQuanButton.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48547);
        WrapContent = ScrollView.Find("Warp").GetComponent<ValvaniaWrapContent>();
        WrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(OnInitializeItem);
        // Rows hold two offers each, so the row count rounds up: 5 offers give 5/2 + 5%2 = 3 rows.
        // It is computed here from the list size at init.
        int Vip_ItemLength = MonoSingleton<JL_VIPDataManage>.instance.VIPDataList.Count / 2 + (MonoSingleton<JL_VIPDataManage>.instance.VIPDataList.Count % 2);
        WrapContent.Init(0, Vip_ItemLength);
        UIEventListener.Get(TeQuanButton.gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
        };

        // Adds a currency bar showing gold, diamond and energy, parented without keeping world
        // position so it follows the window's layout.
        GameObject pre = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> currencies = new List<CurrencyData>();
        currencies.Add(new CurrencyData(CurrencyType.Gold));
        currencies.Add(new CurrencyData(CurrencyType.Diamond));
        currencies.Add(new CurrencyData(CurrencyType.Energy));
        GameObject currencyObj = GameObject.Instantiate(pre);
        currencyObj.transform.SetParent(transform,false);

        currencyObj.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48592), currencies, null);
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        if (!IsClose)
        {
            CSystemEventManager.AddEventListener<int>(ESystemEventType.Player_VipLevelEXP, UpdateExp);
             CSystemEventManager.AddEventListener(ESystemEventType.Player_VipLevelIsFrist, Player_VipLevelIsFrist);
            IsClose = true;
        }

        // UpdateExp does not read its argument; this call fills the level labels and sends the
        // first-double request.
        UpdateExp(0);
        // The scroll view panel is placed one depth above the window panel so its rows draw over
        // the window.
        int _depth = this.transform.GetComponent<UIPanel>().depth;
        ScrollView.transform.GetComponent<UIPanel>().depth = _depth + 1;
    }
    protected override void OnClose()
    {
        base.OnClose();
        IsClose = false;
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.Player_VipLevelEXP, UpdateExp);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Player_VipLevelIsFrist, Player_VipLevelIsFrist);
    }

    void UpdateExp(int LastLv)
    {
        // Looks up the player's level row in the VIP table; a null row logs an error and leaves
        // the labels as they were.
        int _level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        Property _prop = Config.instance.GetTable(Config.Table.VIP)[_level];
        if(_prop==null)
        {
            Logger.LogError("VIP表不存在ID:" + _level);
            return;
        }
        float _GetExp = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevelEXP;
        float _NeedExp = 0;
        // Levels below the last VIP_PanalData level show progress toward the next level. For
        // example, level 2 with 150 exp and a next-level VipExp of 300 shows 150 remaining,
        // "150/300", and a slider at 0.5.
        if(_level<MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData[MonoSingleton<JL_VIPDataManage>.instance.VIP_PanalData.Count-1].VIP_LV)
        {
            Property _NextProp = Config.instance.GetTable(Config.Table.VipExp)[_level + 1];
            // The next level's VipExp is treated as the total needed to reach it, and is 0 when
            // the column has no value.
            _NeedExp = _NextProp.GetProperty<int>(PID.VipExp,0);
            VIPLvTips.GetComponent<UILabel>().text = Config.instance.GetTextById(4013);
            VIPLvTips.Find("NowVip").GetComponent<UILabel>().text = "V" + _level;
            VIPLvTips.Find("BuyTips1").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4014), _NeedExp - _GetExp);
            VIPLvTips.Find("NextVip").GetComponent<UILabel>().text = "V" + (_level + 1);
            VIPLvTips.Find("BuyTips2").GetComponent<UILabel>().text = Config.instance.GetTextById(4015);
        }
        else
        {
            // At the top level the needed amount equals the current amount, so the bar reads full
            // and the next-level tips are hidden.
            _NeedExp = _GetExp;
            
            VIPLvTips.Find("BuyTips1").gameObject.SetActive(false);
            VIPLvTips.Find("BuyTips2").gameObject.SetActive(false);
            VIPLvTips.Find("NowVip").gameObject.SetActive(false);
            VIPLvTips.Find("NextVip").gameObject.SetActive(false);
            VIPLvTips.GetComponent<UILabel>().text = Config.instance.GetTextById(4016);
         
        }
        ExpSlider.Find("Value").GetComponent<UILabel>().text = _GetExp + "/" + _NeedExp;
        ExpSlider.GetComponent<UISlider>().value = _GetExp/_NeedExp;

        // Each refresh asks the server which first-purchase bonuses are used; the reply leads to
        // Player_VipLevelIsFrist and a row redraw.
        MonoSingleton<JL_VIPDataManage>.instance.ROOTSYSTEM_CS_REQ_FIRST_DOUBLE();
       
    }
    void Player_VipLevelIsFrist()
    {
        // Redraws the visible rows from VIPDataList, picking up changed IsFrist flags.
        WrapContent.RefreshChildData(false);
    }
    void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // realIndex is a row number; row r shows offers 2r and 2r+1.
        if (realIndex >=0 && realIndex < MonoSingleton<JL_VIPDataManage>.instance.VIPDataList.Count)
        {
            
            Transform VipObj1 = go.transform.Find("VIPChongZhi_1");
            Transform VipObj2 = go.transform.Find("VIPChongZhi_2");

            // Both slots are reactivated because rows are recycled, and a row that last held the
            // odd final offer had its second slot hidden.
            VipObj1.gameObject.SetActive(true);
            VipObj2.gameObject.SetActive(true);
            if ((realIndex * 2 + 1) < MonoSingleton<JL_VIPDataManage>.instance.VIPDataList.Count)
            {
                InitItem(VipObj2, MonoSingleton<JL_VIPDataManage>.instance.VIPDataList[realIndex * 2 + 1]);
                InitItem(VipObj1, MonoSingleton<JL_VIPDataManage>.instance.VIPDataList[realIndex*2]);
            }
            else if ((realIndex * 2) < MonoSingleton<JL_VIPDataManage>.instance.VIPDataList.Count)
            {
                // With 5 offers, row 2 finds 2*2+1 = 5 out of range, so offer 4 fills the first
                // slot and the second is hidden.
                InitItem(VipObj1, MonoSingleton<JL_VIPDataManage>.instance.VIPDataList[realIndex * 2]);
                VipObj2.gameObject.SetActive(false);
            }
        }
    }
    void InitItem(Transform T,VipGridData data)
    {
        // Cells are reused, so every label, sprite and click handler is reassigned here rather
        // than kept from the cell's previous offer.
        T.Find("RMBNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4018),data.VipPrice);
        T.Find("GemNum").GetComponent<UILabel>().text = data.VipName;
        string is_chuang = string.Empty;
        string _Descript = string.Empty;
        UILabel desLabel = T.Find("Description").GetComponent<UILabel>();
        // The description is re-enabled first, since some type-3 branches below hide it.
        desLabel.gameObject.SetActive(true);
        // Types 1 and 2 show the hot-sale badge when VipMark is 1; type 3 picks between the
        // first-purchase double badge and the regular mark depending on IsFrist; other types get
        // no badge and keep the previous description text.
        switch (data.VipType)
        {
            case 1:// 单次赠送
                is_chuang = (data.VipMark == 1) ? "ChongZhi_icon_ReMai" : string.Empty;
                desLabel.text = Config.instance.GetTextById(4300);
                break;
            case 2:// 多次赠送
                is_chuang = (data.VipMark == 1) ? "ChongZhi_icon_ReMai" : string.Empty;
                desLabel.text = Config.instance.GetTextById(4301);
                break;
            case 3:// VIP 
                try
                {
                    // Before first purchase, a positive VipFirstPresent shows the double badge and
                    // formats text 4302 with that amount; otherwise there is no badge and no
                    // description.
                    if (data.IsFrist)
                    {
                        if (data.VipFirstPresent > 0)
                        {
                            is_chuang = "ChongZhi_icon_ShuangBei";
                            _Descript = string.Format(Config.instance.GetTextById(4302), data.VipFirstPresent);
                            desLabel.text = _Descript;
                        }
                        else
                        {
                            is_chuang = string.Empty;
                            desLabel.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        // After first purchase, any positive VipMark shows the hot-sale badge, and
                        // a positive VipPresent fills text 4303 with the bonus amount.
                        is_chuang = data.VipMark > 0 ? "ChongZhi_icon_ReMai" : string.Empty;
                        if (data.VipPresent > 0)
                        {
                            _Descript = string.Format(Config.instance.GetTextById(4303), data.VipPresent);
                            desLabel.text = _Descript;
                        }
                        else
                        {
                            desLabel.gameObject.SetActive(false);
                        }
                    }
                }
                catch { Logger.LogError("VIP充值界面,字符转换出错。"); }
                break;
            default:
                break;
        }
       
        UISprite RMB_Icon = T.Find("Icon").GetComponent<UISprite>();
        RMB_Icon.spriteName = data.VipIcon;

        RMB_Icon = T.Find("Is").GetComponent<UISprite>();
        // The badge sprite is shown only when a badge name was chosen above.
        RMB_Icon.gameObject.SetActive(is_chuang != string.Empty);
        RMB_Icon.spriteName = is_chuang;
        // Assigning onClick replaces the handler from the cell's previous offer, so a click pays
        // for the offer now shown.
        UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj)
        {
            ShopDataManager.Instance().AskPay(data);
        };

    }

    /// <summary>
    /// Requests an order id from the payment service for one unit of this offer and opens the
    /// payment page for that order.
    /// </summary>
    public void PayAiBei(VipGridData data)
    {
       string str_loginid = MonoSingleton<LoginDataManager>.instance.accountEntity.Id.ToString();
        string server_id = MonoSingleton<ServerManager>.instance.LastServer.ID.ToString();
        string user_name = MonoSingleton<LoginDataManager>.instance.accountEntity.UserName;
        // CreateJsonData takes alternating names and values; the item id and price come from the
        // offer, the account and server from the login and server managers.
        string JsonInput = LoginDataManager.CreateJsonData(new object[] { "game_id", "1", "server_id", server_id, "user_id", str_loginid, "user_name", user_name, "ItemID", data.VipID.ToString(), "ItemNum", "1", "PlatID", PlatformPlugin.Instance.platformID.ToString(), "AccountID", MonoSingleton<LoginDataManager>.instance.account.name, "RMB", data.VipPrice.ToString() });
        // The post completes before the wait event below is fired, and its returned text is parsed
        // as JSON.
        string outJson = MonoSingleton<LoginDataManager>.instance.PostJsonData("http://pay.example:8888/H5GetOrderID", JsonInput, 3000);
        CSystemEventManager.Trigger(ESystemEventType.JL_ShowWait);
        try
        {
            JsonData GetJD = JsonMapper.ToObject(outJson);
            string ret = GetJD["ret"].ToString();
            // A ret of "1" means an order was created; its transid is placed into the payment page
            // address.
            if (ret == "1")
            {
                string TradeString = "http://web.example/home.php/Abpay/sign?tid=" + GetJD["transid"].ToString() + "&total_fee=11&wjname=SnjwzPayXML";
                // In the Windows editor the page opens in the system browser; on other platforms
                // it opens inside the PayIosAiBei window.
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    Application.OpenURL(TradeString);
                }
                else
                {
                    UIManager.Instance().OpenWindow(WinID.PayIosAiBei, null, TradeString);
                }
            }
            else
            {
                // Any other ret value shows tip 40159.
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40159), 3f);
            }
        }
        catch
        {
            // Output that fails to parse, or lacks a read field, lands here and shows tip 40160.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40160), 3f);
        }
    }
}
