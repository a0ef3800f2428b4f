/*
 * Drives a shop window with three toggle tabs. The diamond tab uses its own goods grid, while the
 * material and mystery tabs share one scroll-view grid, and each grid row shows two entries from
 * lists held by ShopDataManager. OnInit builds pooled rows and wires the tabs, refresh buttons and
 * close button. OnOpen subscribes to shop events, sets the refresh labels and timers, then picks a
 * tab from args[0]; OnClose unsubscribes and clears the purchase counter. The wrap contents call
 * OnInitializeItem or OnInitializeItem_ShopGoods per visible row, whose cells send buy requests
 * through ShopDataManager, and server events redraw the affected grid in place.
 */
using System.Collections.Generic;
using UnityEngine;

public class JL_Shop : UIWin
{
    Transform closeBtn;

    Transform m_diamondBtn;
    Transform m_diamondState;
    Transform m_materiaBtn;
    Transform m_materialState;
    Transform m_mysteryBtn;
    Transform m_mysteryState;
    Transform m_scrollView;
    Transform m_wrapContent;

    GameObject shopItemPrefab;

    Transform m_discountLabel;
    Transform m_limitLabel;
    /// <summary>
    /// NGUI bold tag plus a multiplication sign, prefixed to every quantity and price label, so a
    /// count of 3 renders as bold "x3".
    /// </summary>
    private readonly string NUM_X = "[b]x";
    /// <summary>
    /// Field initializer, so the text is fetched once when the component is constructed;
    /// Config.instance must already be available at that point.
    /// </summary>
    private readonly string REMAINTIMES = Config.instance.GetTextById(4124);

    /// <summary>
    /// Entries for the material or mystery scroll-view grid, two per row, replaced by ShowTab and
    /// Shop_Update.
    /// </summary>
    private List<ShopItemEntity> showItemList = new List<ShopItemEntity>();

    Transform m_ShowShopGoods;              // 商店商品界面
    /// <summary>
    /// Goods for the diamond tab's grid, fetched in ShowTab and indexed two per row by
    /// OnInitializeItem_ShopGoods.
    /// </summary>
    List<ShopItem> ShowShopGoodsList = new List<ShopItem>();
    ValvaniaWrapContent WrapContentShopGoods; // 商店商品 ValvaniaWrapContent
    AllShopType NowShopType = AllShopType.ShopType_101; // 现在显示的商店
    /// <summary>
    /// Shared by every cell of the goods grid, so clicking a different item restarts the counter in
    /// maxNum.
    /// </summary>
    int buyID = 0;      // 正在购买的ID
    int maxNum = 0;     // 可以购买的数量

    protected override void OnInit()
    {
        base.OnInit();

        closeBtn = transform.Find("Layer/CloseBtn");

        m_scrollView = transform.Find("Layer/ScrollView");
        m_wrapContent = transform.Find("Layer/ScrollView/WrapContent");
        m_ShowShopGoods = transform.Find("Layer/ShopGoods");
        // The goods grid gets its own row callback, separate from the scroll-view grid wired
        // further down.
        WrapContentShopGoods = m_ShowShopGoods.Find("WrapContent").GetComponent<ValvaniaWrapContent>();
        WrapContentShopGoods.onInitializeItem = this.OnInitializeItem_ShopGoods;

        m_mysteryState = transform.Find("Layer/MysteryState");
        m_mysteryState.Find("RefreshTime/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4127);
        m_materialState = transform.Find("Layer/MaterialState");
        m_materialState.Find("RefreshTime/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4127);

        m_materialState.Find("RefreshBtn/FreeChange").GetComponent<UILabel>().text = Config.instance.GetTextById(48449);
        m_mysteryState.Find("RefreshBtn/FreeChange").GetComponent<UILabel>().text = Config.instance.GetTextById(48449);

        m_materialState.Find("RefreshBtn/Label/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(48528);
        m_mysteryState.Find("RefreshBtn/Label/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(48528);

        m_diamondState = transform.Find("Layer/DiamondState");
        m_diamondState.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4126);

        m_diamondBtn = transform.Find("Layer/DiamondBtn");
        m_diamondBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48446);
        m_mysteryBtn = transform.Find("Layer/MysteryBtn");
        m_mysteryBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48448);
        m_materiaBtn = transform.Find("Layer/MaterialBtn");
        m_materiaBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48447);

        // The prefab is loaded once and cloned five times per grid; the wrap contents recycle
        // these five rows while scrolling instead of creating one object per entry.
        shopItemPrefab = Resources.Load("UI/CommonPrefab/ShopItem") as GameObject;
        for (int i = 0; i < 5; i++)
        {
            GameObject go = GameObject.Instantiate(shopItemPrefab);
            go.name = go.name + i;
            go.transform.SetParent(m_wrapContent, false);
        }
        for (int i = 0; i < 5; i++)
        {
            GameObject go = GameObject.Instantiate(shopItemPrefab);
            go.name = go.name + i;
            go.transform.SetParent(WrapContentShopGoods.transform, false);
        }
        // Only the scroll-view grid takes its item size from the prefab width; the goods grid
        // keeps its own setting.
        ValvaniaWrapContent wrapContent = m_wrapContent.GetComponent<ValvaniaWrapContent>();
        wrapContent.m_itemSize = shopItemPrefab.GetComponent<UIWidget>().width;
        wrapContent.onInitializeItem = this.OnInitializeItem;

        m_discountLabel = transform.Find("Layer/DiscountLabel");
        m_limitLabel = transform.Find("Layer/LimitLabel");

        // Each toggle fires onChange both when it turns on and when it turns off, so ShowTab
        // filters on UIToggle.current.value.
        EventDelegate.Set(m_diamondBtn.GetComponent<UIToggle>().onChange, () => { ShowTab(ShopItemType.Diamond); });
        EventDelegate.Set(m_mysteryBtn.GetComponent<UIToggle>().onChange, () => { ShowTab(ShopItemType.Mystery); });
        EventDelegate.Set(m_materiaBtn.GetComponent<UIToggle>().onChange, () => { ShowTab(ShopItemType.Material); });


        // The price depends on how many refreshes have already happened; the refresh is only
        // requested while the VIP allowance exceeds that count and the diamond cost check passes,
        // otherwise a tip is shown with a callback that opens the VIP window.
        UIEventListener.Get(m_materialState.Find("RefreshBtn").gameObject).onClick =
            (go) =>
            {
                int num = ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes);
                if (CPlayerDataManger.instance.AttributeData.VipPower.MaterialShopTimes > ShopDataManager.instance.MaterialRefreshTimes)
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, num, true))
                    {
                        ShopDataManager.instance.ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP();
                    }
                }
                else
                {
                    System.Action openVip = () =>
                    {
                        UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan, null);
                    };
                    System.Action cancel = null;
                    UITipManager.Instance().ShowTipByID(37173, cancel, openVip, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769));
                }
            };

        // Same flow as the material refresh button, using the mystery refresh count and allowance.
        UIEventListener.Get(m_mysteryState.Find("RefreshBtn").gameObject).onClick =
            (go) =>
            {
                int num = ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes);
                if (CPlayerDataManger.instance.AttributeData.VipPower.MysteryShopTimes > ShopDataManager.instance.MysteryRefreshTimes)
                {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, num, true))
                    {
                        ShopDataManager.instance.ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP();
                    }
                }
                else
                {
                    System.Action openVip = () =>
                    {
                        UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan, null);
                    };
                    System.Action cancel = null;
                    UITipManager.Instance().ShowTipByID(37173, cancel, openVip, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769));
                }
            };

        UIEventListener.Get(closeBtn.gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.JL_Shop);
        };

        // The currency bar is instantiated once per window, under this transform, showing gold,
        // diamond and general currency.
        GameObject currencyLayerGO = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;

        List<CurrencyData> data = new List<CurrencyData>();
        data.Add(new CurrencyData(CurrencyType.Gold));
        data.Add(new CurrencyData(CurrencyType.Diamond));
        data.Add(new CurrencyData(CurrencyType.GeneralCurrency));

        GameObject currencyLayer = GameObject.Instantiate(currencyLayerGO);
        currencyLayer.transform.SetParent(transform, false);
        currencyLayer.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(11068), data);
    }

    protected override void OnOpen(params object[] args)
    {
        // Filled by GetActiveState and reused as the target time for the limit and discount
        // schedulers below.
        double serverTime = 0;
        System.Action endAction = null;

        // Each active state gets its own log action for when the timer ends; any other state
        // leaves endAction null.
        switch (CGameTimer.instance.GetActiveState(NormalActiveType.ActiveType_101, out serverTime))
        {
            case CGameTimer.EActiveState.ActiveNoShow:
                endAction = delegate { Logger.Log("活动开始显示"); };
                break;
            case CGameTimer.EActiveState.ActiveNoStart:
                endAction = delegate { Logger.Log("活动开始进行"); };
                break;
            case CGameTimer.EActiveState.ActiveStarting:
                endAction = delegate { Logger.Log("活动结束"); };
                break;
        }

        // Listeners are added on every open and removed in OnClose, so events only reach this
        // window while it is open.
        CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateAllShopData, new CSystemEventManager.EventCallBack(this.UpdateShopData));
        CSystemEventManager.AddEventListener(ESystemEventType.ROOTSHOP_SC_RET_BUYGOODS, new CSystemEventManager.EventCallBack(this.ROOTSHOP_SC_RET_BUYGOODS));
        CSystemEventManager.AddEventListener<int>(ESystemEventType.ROOTSHOP_SC_UPDATE_LIMITNUM, new CSystemEventManager.EventCallBack<int>(this.ROOTSHOP_SC_UPDATE_LIMITNUM));
        CSystemEventManager.AddEventListener<ShopItemType>(ESystemEventType.Shop_Update, this.Shop_Update);
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_VipLevel, this.Player_VipLevel);
        CSystemEventManager.AddEventListener<ModuleEntity>(ESystemEventType.ModuleOpen, this.ModuleOpen);
        //改变检索面板的层级
        m_scrollView.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 1;

        // 神秘商人刷新按钮,显示文字,根据次数来判断要显示哪个
        m_mysteryState.Find("RefreshBtn/Label").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes) != 0);
        // The price label and the free label are driven by the same price test, so exactly one is
        // visible: a price of 0 shows the free label.
        m_mysteryState.Find("RefreshBtn/FreeChange").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes) == 0);
        // Shows refreshes used against the VIP allowance, for example "(2/5)"; the refresh
        // button's click handler compares the same two values.
        m_mysteryState.Find("RefreshTimes").GetComponent<UILabel>().text = "(" + ShopDataManager.instance.MysteryRefreshTimes + "/" + CPlayerDataManger.instance.AttributeData.VipPower.MysteryShopTimes + ")";
        m_mysteryState.Find("RefreshBtn/Label").GetComponent<UILabel>().text = "[F1EB47]x" + ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes) + "[-]";

        // 材料商人刷新按钮,显示文字,根据次数来判断要显示哪个
        m_materialState.Find("RefreshBtn/Label").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes) != 0);
        m_materialState.Find("RefreshBtn/FreeChange").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes) == 0);
        m_materialState.Find("RefreshTimes").GetComponent<UILabel>().text = "(" + ShopDataManager.instance.MaterialRefreshTimes + "/" + CPlayerDataManger.instance.AttributeData.VipPower.MaterialShopTimes + ")";
        m_materialState.Find("RefreshBtn/Label").GetComponent<UILabel>().text = "[F1EB47]x" + ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes) + "[-]";

        // A negative ID means no scheduler exists yet; the IDs live on the ShopDataManager
        // singleton, so later opens reuse the running timers instead of adding new ones.
        if (ShopDataManager.instance.m_limitSchedulerID < 0)
        {
            ShopDataManager.instance.m_limitSchedulerID = CGameTimer.instance.AddTimeScheduler(serverTime, endAction);
        }
        if (ShopDataManager.instance.m_discountSchedulerID < 0)
        {
            ShopDataManager.instance.m_discountSchedulerID = CGameTimer.instance.AddTimeScheduler(serverTime, endAction);
        }

        // Binds each countdown label to its scheduler ID; the mystery and material IDs are only
        // read here, not created.
        CGameTimer.instance.AddSchedulerLabel(m_mysteryState.Find("RefreshTime"), ShopDataManager.instance.m_mysterySchedulerID, 0);
        CGameTimer.instance.AddSchedulerLabel(m_materialState.Find("RefreshTime"), ShopDataManager.instance.m_materialSchedulerID, 0);
        CGameTimer.instance.AddSchedulerLabel(m_discountLabel, ShopDataManager.instance.m_discountSchedulerID, 1);
        CGameTimer.instance.AddSchedulerLabel(m_limitLabel, ShopDataManager.instance.m_limitSchedulerID, 2);

        // The base open runs after labels and listeners are ready but before a tab is chosen.
        base.OnOpen(args);
        try
        {
            // args[0] is cast straight to int, so an empty args array or a non-int value throws;
            // the catch then selects the diamond tab, so the window still shows a tab and the
            // open completes normally.
            int openType = (int)args[0];
            // Any int other than 1, 2 or 3 sets no toggle, so no ShowTab call comes from this
            // block; ShowTab stores the same 1/2/3 codes in UIWinArgs[0].
            if (openType == 1)
            {
                m_diamondBtn.GetComponent<UIToggle>().value = true;
            }
            else if (openType == 2)
            {
                m_materiaBtn.GetComponent<UIToggle>().value = true;
            }
            else if (openType == 3)
            {
                m_mysteryBtn.GetComponent<UIToggle>().value = true;
            }
        }
        catch (System.Exception)
        {
            // Setting the toggle fires its onChange, which calls ShowTab, so the diamond grid is
            // filled.
            m_diamondBtn.GetComponent<UIToggle>().value = true;
        }
    }

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateAllShopData, new CSystemEventManager.EventCallBack(this.UpdateShopData));
        CSystemEventManager.RemoveEventListener(ESystemEventType.ROOTSHOP_SC_RET_BUYGOODS, new CSystemEventManager.EventCallBack(this.ROOTSHOP_SC_RET_BUYGOODS));
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.ROOTSHOP_SC_UPDATE_LIMITNUM, new CSystemEventManager.EventCallBack<int>(this.ROOTSHOP_SC_UPDATE_LIMITNUM));
        CSystemEventManager.RemoveEventListener<ShopItemType>(ESystemEventType.Shop_Update, this.Shop_Update);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_VipLevel, this.Player_VipLevel);
        CSystemEventManager.RemoveEventListener<ModuleEntity>(ESystemEventType.ModuleOpen, this.ModuleOpen);
        base.OnClose();
        // Clears the purchase counter so the next open starts with no remembered item.
        buyID = 0;
        maxNum = 0;
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Negative indexes are only logged; otherwise row r shows entries 2r on top and 2r+1 on
        // the bottom.
        if (realIndex >= 0 && showItemList != null)
        {
            Transform topItem = go.transform.Find("TopItem");
            Transform bottomItem = go.transform.Find("BottomItem");
            topItem.gameObject.SetActive(true);
            bottomItem.gameObject.SetActive(true);
            // With 5 entries, row 1 fills both halves from entries 2 and 3, while row 2 has only
            // entry 4 and hides its bottom half.
            if (realIndex * 2 + 1 < showItemList.Count)
            {
                InitItem(bottomItem, showItemList[realIndex * 2 + 1]);
                InitItem(topItem, showItemList[realIndex * 2]);
            }
            else if (realIndex * 2 < showItemList.Count)
            {
                InitItem(topItem, showItemList[realIndex * 2]);
                bottomItem.gameObject.SetActive(false);
            }
        }
        else
        {
            Logger.Log("realIndex : " + realIndex);
        }
    }

    /// <summary>
    /// Fills one half-row from a ShopItemEntity and replaces its click handlers; the buy handler
    /// captures this data and finalPrice, so a recycled cell sends the entry it was last filled
    /// with.
    /// </summary>
    void InitItem(Transform item, ShopItemEntity data)
    {
        if (item != null && data != null)
        {
            // 打折显示
            if (data.Discount == 1)
            {
                item.Find("Discount").gameObject.SetActive(true);
                // The badge sprite uses the discount in tens, so a DiscountPrice of 80 selects
                // "Shop_icon_8Z".
                item.Find("Discount").GetComponent<UISprite>().spriteName = "Shop_icon_" + (data.DiscountPrice / 10) + "Z";
            }
            else
            {
                item.Find("Discount").gameObject.SetActive(false);
            }

            // 总价格
            int finalPrice = 0;
            // Multiplying before dividing keeps integer precision: Price 200 at DiscountPrice 80
            // gives 200 * 80 / 100 = 160, and Price 15 gives 1200 / 100 = 12.
            if (data.Discount == 1)
            {
                finalPrice = data.Price * data.DiscountPrice / 100;
            }
            else
            {
                finalPrice = data.Price;
            }

            item.Find("ConfirmBtn/Label").GetComponent<UILabel>().text = NUM_X + finalPrice;
            item.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.ItemEntity.Quality, data.ItemEntity.Name);
            item.Find("Item/Label").GetComponent<UILabel>().text = NUM_X + data.ItemEntity.Count;
            item.Find("Item").GetComponent<UISprite>().spriteName = data.ItemEntity.Icon;
            item.Find("Item/BG").GetComponent<UISprite>().spriteName = data.ItemEntity.Border + data.ItemEntity.Quality;
            item.Find("Timelimit").gameObject.SetActive(data.IsLimite);
            item.Find("RemainTimes").GetComponent<UILabel>().text = REMAINTIMES + data.RemainNum;
            item.Find("ConfirmBtn/Icon").GetComponent<UISprite>().spriteName = data.CurrencyEntity.Icon;
            // With nothing left to buy, the confirm button is hidden and the "Sprite" overlay
            // shown instead.
            if (data.RemainNum > 0)
            {
                item.Find("ConfirmBtn").gameObject.SetActive(true);
                item.Find("Sprite").gameObject.SetActive(false);
                // Assigning onClick replaces the handler left by the previous entry on this
                // recycled cell rather than stacking another.
                UIEventListener.Get(item.Find("ConfirmBtn").gameObject).onClick = (go) =>
                {
                    if (Utils.CheckCostCondition(data.CurrencyEntity.CurrencyType, finalPrice, true))
                    {

                        // Diamond entries go through the buy-goods request; the other three types
                        // go through the buy-item request tagged with the matching protocol shop
                        // type, and any other type only shows a tip.
                        switch (data.ShopType)
                        {
                            case ShopItemType.Diamond:
                                ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUYGOODS(data.Id, 1);
                                break;
                            case ShopItemType.Mystery:
                                ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUY_ITEM(HeroEraProto.ShopType.MYSTERY_SHOP, data.Id, 1);
                                break;
                            case ShopItemType.Material:
                                ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUY_ITEM(HeroEraProto.ShopType.MATERIAL_SHOP, data.Id, 1);
                                break;
                            case ShopItemType.Stairs:
                                ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUY_ITEM(HeroEraProto.ShopType.PVP_SHOP, data.Id, 1);
                                break;
                            default:
                                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40197), 3f, 0);
                                break;
                        }


                    }
                };
            }
            else
            {
                item.Find("ConfirmBtn").gameObject.SetActive(false);
                item.Find("Sprite").gameObject.SetActive(true);
            }

            // The detail window receives the item ID and the stack count shown on the cell.
            UIEventListener.Get(item.Find("Item").gameObject).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, data.ItemEntity.Id, data.ItemEntity.Count);
            };
        }
    }

    /// <summary>
    /// Runs only for the toggle being switched on. It hides both grids, shows the state panel and
    /// grid for the chosen tab, records the tab code in UIWinArgs[0], and resets the grid to row 0
    /// with one row per two entries.
    /// </summary>
    void ShowTab(ShopItemType type)
    {
        if (UIToggle.current.value)
        {
            m_scrollView.gameObject.SetActive(false);
            m_ShowShopGoods.gameObject.SetActive(false);
            switch (type)
            {
                case ShopItemType.Diamond:
                    UIWinArgs[0] = 1;
                    m_materialState.gameObject.SetActive(false);
                    m_mysteryState.gameObject.SetActive(false);
                    m_diamondState.gameObject.SetActive(true);

                    m_ShowShopGoods.gameObject.SetActive(true);
                    ShowShopGoodsList = ShopDataManager.instance.GetShopGoodsByShopID(AllShopType.ShopType_101);

                    // Integer halving plus the remainder rounds up, so 5 goods give 5 / 2 + 1 = 3
                    // rows and 4 goods give 2.
                    WrapContentShopGoods.Init(0, ShowShopGoodsList.Count / 2 + ShowShopGoodsList.Count % 2);

                    break;
                case ShopItemType.Material:
                    UIWinArgs[0] = 2;
                    m_materialState.gameObject.SetActive(true);
                    m_mysteryState.gameObject.SetActive(false);
                    m_diamondState.gameObject.SetActive(false);

                    m_scrollView.gameObject.SetActive(true);
                    showItemList = ShopDataManager.instance.MaterialShopData;
                    break;
                case ShopItemType.Mystery:
                    UIWinArgs[0] = 3;
                    m_materialState.gameObject.SetActive(false);
                    m_mysteryState.gameObject.SetActive(true);
                    m_diamondState.gameObject.SetActive(false);

                    m_scrollView.gameObject.SetActive(true);
                    showItemList = ShopDataManager.instance.MysteryShopData;
                    break;
            }
            // Material and mystery share the scroll-view grid, so its row count is set here after
            // showItemList was chosen above.
            if (type == ShopItemType.Mystery || type == ShopItemType.Material)
            {
                if (showItemList == null)
                {
                    // A missing list empties the grid instead of failing on Count.
                    m_wrapContent.GetComponent<ValvaniaWrapContent>().Init(0, 0);
                }
                else
                {
                    // Same rounding as the diamond grid: 7 entries give CeilToInt(3.5) = 4 rows.
                    m_wrapContent.GetComponent<ValvaniaWrapContent>().Init(0, Mathf.CeilToInt(showItemList.Count / 2f));
                }
            }
        }
    }

    /// <summary>
    /// 渲染 ShopGoods
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    void OnInitializeItem_ShopGoods(GameObject go, int wrapIndex, int realIndex)
    {
        // Uses the same two-per-row layout as OnInitializeItem, reading from ShowShopGoodsList.
        if (realIndex >= 0 && realIndex < ShowShopGoodsList.Count)
        {
            Transform topItem = go.transform.Find("TopItem");
            Transform bottomItem = go.transform.Find("BottomItem");
            topItem.gameObject.SetActive(true);
            bottomItem.gameObject.SetActive(true);
            if (realIndex * 2 + 1 < ShowShopGoodsList.Count)
            {
                SetShopGoodsGridData(bottomItem, ShowShopGoodsList[realIndex * 2 + 1]);
                SetShopGoodsGridData(topItem, ShowShopGoodsList[realIndex * 2]);
            }
            else if (realIndex * 2 < ShowShopGoodsList.Count)
            {
                SetShopGoodsGridData(topItem, ShowShopGoodsList[realIndex * 2]);
                bottomItem.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Fills one half-row from a ShopItem. It computes how many may still be bought, sets the
    /// sold-out and disabled states, the discount badge and the price, and attaches a buy handler
    /// that caps repeated requests through buyID and maxNum.
    /// </summary>
    private void SetShopGoodsGridData(Transform item, ShopItem data)
    {
        // A missing item definition is logged, and the rest of the cell is still filled from the
        // ShopItem itself.
        BaseItem MyitemData = ShopDataManager.instance.GetItemData(data.GoodsItemID);
        if (MyitemData != null)
        {
            item.Find("Name").GetComponent<UILabel>().text = MyitemData.ItemName(true);
            item.Find("Item").GetComponent<UISprite>().spriteName = MyitemData.ItemIcon;
            item.Find("Item/BG").GetComponent<UISprite>().spriteName = MyitemData.ItemBottom + MyitemData.ItemQuality;
        }
        else
        {
            Logger.LogError("界面JL_Shop，ID为：" + data.GoodsItemID + "的道具不存在。");
        }

        item.Find("Item/Label").GetComponent<UILabel>().text = NUM_X + data.GoodsQuantity;

        UILabel Text_BuyPermissionDescription = item.Find("RemainTimes").GetComponent<UILabel>();
        Transform btnTransform = item.Find("ConfirmBtn");
        // Visibility is reset first because the cell is recycled and may still carry the previous
        // entry's sold-out state.
        item.Find("Sprite").gameObject.SetActive(false);
        item.Find("Timelimit").gameObject.SetActive(data.GoodsServerLimited != 0); // Timelimit == 限购
        btnTransform.gameObject.SetActive(true);

        int TempValue = 0;

        // 购买权限
        if (data.GoodsBuyPermission)
        {
            // A server-wide limit of 0 means the per-player limit is used; otherwise the
            // server-wide count decides.
            if (data.GoodsServerLimited == 0)
            {
                // For example, a per-player limit of 5 with 2 bought leaves 3.
                TempValue = data.GoodsSingleLimited - data.GoodsSingleLimitedNum;
            }
            else
            {
                TempValue = data.GoodsServerLimited - data.GoodsServerLimitedNum;
            }

            // The displayed count is clamped at 0, so a limit of 5 with 7 bought shows 0 rather
            // than -2.
            Text_BuyPermissionDescription.text = string.Format(Config.instance.GetTextById(4012), ((TempValue >= 0) ? TempValue : 0));
            Utils.GreyObject(btnTransform, false, true, true, true);

            // With nothing left, the sold-out sprite replaces the buy button.
            if (TempValue <= 0)
            {
                item.Find("Sprite").gameObject.SetActive(true);
                btnTransform.gameObject.SetActive(false);
            }
        }
        else
        {
            // Without buy permission the button stays visible, the reason is shown in red, and
            // GreyObject receives the opposite first two flags from the permitted branch.
            Text_BuyPermissionDescription.text = "[FF0000]" + data.GoodsBuyPermissionDescription + "[-]";
            Utils.GreyObject(btnTransform, true, false, true, true);
        }

        // A GoodsDiscount of 100 hides the badge; any other value is used directly in the sprite
        // name, so 80 selects "Shop_icon_80Z".
        Transform Discount = item.Find("Discount");

        // 折扣
        if (data.GoodsDiscount == 100)
        {
            Discount.gameObject.SetActive(false);
        }
        else
        {
            Discount.gameObject.SetActive(true);
            Discount.GetComponent<UISprite>().spriteName = "Shop_icon_" + data.GoodsDiscount + "Z";
        }

        // 价钱
        btnTransform.Find("Icon").GetComponent<UISprite>().spriteName = data.GoodsBuyCurrencyData.ItemIcon;
        // The label shows GoodsDiscountPrice as given; nothing here derives it from a base price.
        btnTransform.Find("Label").GetComponent<UILabel>().text = data.GoodsDiscountPrice.ToString();

        // Captures TempValue as computed when the cell was filled, so maxNum starts from the count
        // shown on screen.
        UIEventListener.Get(btnTransform.gameObject).onClick = (obj) =>
        {
            // 如果购买的物品ID不同，就重置maxNum
            if (buyID != data.GoodsItemID)
            {
                maxNum = TempValue;
            }
            // For example, with TempValue 2, clicking the same item sends a request at maxNum 1
            // and 0, then stops at -1 until another item is clicked or the window closes.
            buyID = data.GoodsItemID;

            // A limit of 0 skips this check; these tests read the counts stored on data, which
            // change only when the cell is filled again.
            if (data.GoodsSingleLimited != 0 && data.GoodsSingleLimited - data.GoodsSingleLimitedNum <= 0)
            {
                UITipManager.Instance().ShowPopupsById(3124);
                return;
            }

            if (data.GoodsServerLimited != 0 && data.GoodsServerLimited - data.GoodsServerLimitedNum <= 0)
            {
                UITipManager.Instance().ShowPopupsById(3125);
                return;
            }

            if (Utils.CheckCostCondition(data.GoodsBuyCurrencyData.CurrencyType, data.GoodsDiscountPrice, true))
            {
                // The counter drops before the check, so a blocked click still leaves it below
                // zero.
                maxNum--;
                if (maxNum < 0) return;
                ShopDataManager.instance.ROOTSHOP_CS_REQUEST_BUYGOODS(data.GoodsID, 1);
            }
            return;
        };

        UIEventListener.Get(item.Find("Item").gameObject).onClick = (obj) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, data.GoodsItemID, data.GoodsQuantity);
            return;
        };
    }

    /// <summary>
    /// Calls SpecialShop on the ShopData for NowShopType, if there is one, then redraws the goods
    /// grid in place; ShowShopGoodsList is not fetched again here, so the redraw uses the list set
    /// in ShowTab.
    /// </summary>
    void UpdateShopData()
    {
        ShopData shopData = null;
        if (ShopDataManager.instance.AllShopDataDictionary.TryGetValue(NowShopType, out shopData))
        {
            shopData.SpecialShop(NowShopType);
        }
        WrapContentShopGoods.RefreshChildData(false);
        return;
    }

    // 收到购买物品的消息
    void ROOTSHOP_SC_RET_BUYGOODS()
    {
        // Buy results redraw the scroll-view grid's visible rows from showItemList without
        // resetting the scroll position.
        ValvaniaWrapContent wrapContent = m_wrapContent.GetComponent<ValvaniaWrapContent>();
        wrapContent.RefreshChildData(false);
    }

    void ROOTSHOP_SC_UPDATE_LIMITNUM(int shopid)
    {
        // A limit update redraws the same scroll-view grid; the shop ID is not used to pick a
        // grid.
        ValvaniaWrapContent wrapContent = m_wrapContent.GetComponent<ValvaniaWrapContent>();
        wrapContent.RefreshChildData(false);
    }

    void Player_VipLevel(int arg1, int arg2)
    {
    }

    void Shop_Update(ShopItemType shopType)
    {
        // Swaps showItemList for the updated shop type; mystery and material also refresh their
        // refresh-button labels and countdown label, using the same rules as OnOpen.
        switch (shopType)
        {
            case ShopItemType.Diamond:
                showItemList = ShopDataManager.instance.DiamondShopData;
                break;
            case ShopItemType.Mystery:
                showItemList = ShopDataManager.instance.MysteryShopData;
                m_mysteryState.Find("RefreshBtn/Label").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes) != 0);
                m_mysteryState.Find("RefreshBtn/FreeChange").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes) == 0);
                m_mysteryState.Find("RefreshTimes").GetComponent<UILabel>().text = "(" + ShopDataManager.instance.MysteryRefreshTimes + "/" + CPlayerDataManger.instance.AttributeData.VipPower.MysteryShopTimes + ")";
                m_mysteryState.Find("RefreshBtn/Label").GetComponent<UILabel>().text = "[F1EB47]x" + ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MysteryRefresh, ShopDataManager.instance.MysteryRefreshTimes) + "[-]";
                CGameTimer.instance.AddSchedulerLabel(m_mysteryState.Find("RefreshTime"), ShopDataManager.instance.m_mysterySchedulerID, 0);
                break;
            case ShopItemType.Material:
                showItemList = ShopDataManager.instance.MaterialShopData;
                m_materialState.Find("RefreshBtn/Label").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes) != 0);
                m_materialState.Find("RefreshBtn/FreeChange").gameObject.SetActive(ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes) == 0);
                m_materialState.Find("RefreshTimes").GetComponent<UILabel>().text = "(" + ShopDataManager.instance.MaterialRefreshTimes + "/" + CPlayerDataManger.instance.AttributeData.VipPower.MaterialShopTimes + ")";
                m_materialState.Find("RefreshBtn/Label").GetComponent<UILabel>().text = "[F1EB47]x" + ShopUIManage.instance.GetBuyPrice(ShopCurrencyType.MaterialRefresh, ShopDataManager.instance.MaterialRefreshTimes) + "[-]";
                CGameTimer.instance.AddSchedulerLabel(m_materialState.Find("RefreshTime"), ShopDataManager.instance.m_materialSchedulerID, 0);
                break;
            case ShopItemType.Stairs:
                break;
            default:
                break;
        }
        // All types end with a redraw of the scroll-view grid; the goods grid is not touched here.
        m_wrapContent.GetComponent<ValvaniaWrapContent>().RefreshChildData(false);
        return;
    }

    void ModuleOpen(ModuleEntity module)
    {
        // Only the material and mystery tab buttons react; the flags passed to GreyObject flip
        // with the module's open state.
        if (module.Type == ModuleType.MaterialShop)
        {
            Utils.GreyObject(m_materiaBtn, !module.IsOpen, module.IsOpen, true, true);
        }
        else if (module.Type == ModuleType.MysteryShop)
        {
            Utils.GreyObject(m_mysteryBtn, !module.IsOpen, module.IsOpen, true, true);
        }
        return;
    }

}
