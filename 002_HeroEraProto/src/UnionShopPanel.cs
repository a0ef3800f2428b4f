/*
 * Shows the union shop: three tab toggles each pick one of ShopDataManager's league item lists,
 * and a wrap-content list draws that list two items per row through OnInitializeItem and
 * ShowItemData. ShowItemData fills one item node with price, discount, stock, level gates and
 * owned-hero state, and binds its exchange and detail buttons to closures over that entry. OnOpen
 * selects the starting tab from args[0] and subscribes to LeagueShop_Update, which redraws the
 * rows. OnClose unsubscribes and raises JL_UnionShopPrompt. OnInit adds a currency bar showing
 * gold, diamond and faction activity.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 联盟商店界面
/// </summary>
public class UnionShopPanel : UIWin
{

    /// <summary>
    /// 商品列表视图
    /// </summary>
    private ValvaniaWrapContent m_wrapContent;

    /// <summary>
    /// 商店按钮
    /// </summary>
    private Transform m_ShopBtn;

    /// <summary>
    /// 奖励商店按钮
    /// </summary>
    private Transform m_RewardBtn;

    /// <summary>
    /// 限时物品商店按钮
    /// </summary>
    private Transform m_LimitBtn;

    /// <summary>
    /// number x 文本缓存
    /// </summary>
    private readonly string NUM_X = "[b]x";
    /// <summary>
    /// "剩余可兑换次数"
    /// </summary>
    readonly string REMAINTIMES = Config.instance.GetTextById(4124);
    /// <summary>
    /// 联盟等级
    /// </summary>
    readonly string LEAGUELV = Config.instance.GetTextById(4125);

    /// <summary>
    /// 当前展示的道具列表
    /// </summary>
    private List<ShopItemEntity> showItemList = new List<ShopItemEntity>();

    /// <summary>
    /// Binds the controls: close button, tab captions, toggle handlers, the list callback and the
    /// currency bar. OnOpen relies on m_ShopBtn, m_RewardBtn and m_LimitBtn being found here.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("MainContainer/BtnClose").gameObject).onClick = delegate (GameObject go) {
            UIManager.Instance().CloseWindow(WinID.UnionShopPanel);
        };
        // The goods and reward tabs get their captions from config text; the limit tab's caption
        // is not set here.
        m_ShopBtn = transform.Find("MainContainer/TabTop/TabGoods");
        m_ShopBtn.Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48460);
        m_RewardBtn = transform.Find("MainContainer/TabTop/TabAward");
        m_RewardBtn.Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        m_LimitBtn = transform.Find("MainContainer/TabTop/TabLimit");
        // EventDelegate.Set replaces any existing onChange handlers, so each toggle has just this
        // callback. It runs both when a toggle turns on and when it turns off, and ShowTab filters
        // that.
        EventDelegate.Set(m_ShopBtn.GetComponent<UIToggle>().onChange, delegate () {
            ShowTab(ShopItemType.LeagueGoods);
        });
        EventDelegate.Set(m_RewardBtn.GetComponent<UIToggle>().onChange, delegate() {
            ShowTab(ShopItemType.LeagueReward);
        });
        EventDelegate.Set(m_LimitBtn.GetComponent<UIToggle>().onChange, delegate () {
            ShowTab(ShopItemType.LeagueLimit);
        });
        m_wrapContent = transform.Find("MainContainer/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        // Each wrap row holds a pair of items, so the callback receives a row index, not an item
        // index.
        m_wrapContent.onInitializeItem = OnInitializeItem;

        // The currency prefab is instantiated once under the panel. SetParent with false keeps its
        // local layout. The bar lists gold, diamond and faction activity in that order, under
        // config text 4101.
        GameObject go = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> dataList = new List<CurrencyData>();
        dataList.Add(new CurrencyData(CurrencyType.Gold));
        dataList.Add(new CurrencyData(CurrencyType.Diamond));
        dataList.Add(new CurrencyData(CurrencyType.FactionActive));
        GameObject ShowcurrencyData = GameObject.Instantiate(go);
        ShowcurrencyData.transform.SetParent(transform, false);
        ShowcurrencyData.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(4101), dataList);
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        try
        {
            // args[0] picks the tab: 1 is goods, 2 is reward and 3 is limit; any other int selects
            // nothing. If args is empty or args[0] is not a boxed int, the index or cast throws
            // and the catch selects the goods tab. Setting a toggle's value fires its onChange,
            // which calls ShowTab and builds the list.
            int tab = (int)args[0];
            if (tab == 1)
            {
                m_ShopBtn.GetComponent<UIToggle>().value = true;
            }
            else if (tab == 2)
            {
                m_RewardBtn.GetComponent<UIToggle>().value = true;
            }
            else if (tab == 3)
            {
                m_LimitBtn.GetComponent<UIToggle>().value = true;
            }
        }
        catch
        {
            m_ShopBtn.GetComponent<UIToggle>().value = true;
        }

        // Opening the shop clears the league prompt flag held by LeagueDataManage.
        MonoSingleton<LeagueDataManage>.instance.IsLeaguePrompt = false;
        // Subscribed here and removed in OnClose, so refreshes reach the panel only between open
        // and close.
        CSystemEventManager.AddEventListener(ESystemEventType.LeagueShop_Update, Shop_Update);
    }

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.LeagueShop_Update, Shop_Update);
        // Raised on every close, after the listener has been removed.
        CSystemEventManager.Trigger(ESystemEventType.JL_UnionShopPrompt);
    }

    private void Shop_Update()
    {
        // Only RefreshChildData is called, not Init, so the row count stays the one ShowTab last
        // set.
        m_wrapContent.RefreshChildData();
    }

    /// <summary>
    /// 切换标签页
    /// </summary>
    /// <param name="type">类型</param>
    void ShowTab(ShopItemType type)
    {
        // UIToggle.current is the toggle whose onChange is running. The tab that just turned off
        // also calls in, and this check lets only the newly checked tab rebuild the list.
        if (UIToggle.current.value)
        {
            switch (type)
            {
                case ShopItemType.LeagueGoods:
                    // The goods tab shows the DiamondState node and the reward tab hides it. The
                    // limit tab leaves it as the previous tab set it.
                    transform.Find("MainContainer/DiamondState").gameObject.SetActive(true);
                    // showItemList holds a reference to the manager's list, not a copy.
                    showItemList = MonoSingleton<ShopDataManager>.instance.LeagueShopData;
                    break;
                case ShopItemType.LeagueReward:
                    transform.Find("MainContainer/DiamondState").gameObject.SetActive(false);
                    showItemList = MonoSingleton<ShopDataManager>.instance.LeagueRewardShopData;
                    break;
                case ShopItemType.LeagueLimit:
                    showItemList = MonoSingleton<ShopDataManager>.instance.LeagueLimitShopData;
                    break;
                default:
                    break;
            }

            // Two items per row, rounded up: 7 items give Mathf.CeilToInt(3.5) = 4 rows, and the
            // last row holds one item.
            m_wrapContent.Init(0, Mathf.CeilToInt(showItemList.Count / 2f));
        }
    }

    /// <summary>
    /// 商品列表初始化
    /// </summary>
    /// <param name="go"></param>
    /// <param name="wrapIndex"></param>
    /// <param name="realIndex"></param>
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        //展示翻页箭头
        if (showItemList.Count > 2 * 4)
        {
            // Page arrows appear only with more than 8 items. Right is hidden on the last row: 9
            // items give rows 0–4 and 9 / 2 = 4, while 10 items also give rows 0–4, so the even
            // case uses 10 / 2 - 1 = 4. Left is hidden when realIndex is 0 or 4. The arrows follow
            // whichever row was initialized last.
            if ((showItemList.Count) % 2 != 0)
                transform.Find("MainContainer/Right").gameObject.SetActive(realIndex != (showItemList.Count / 2));
            else
                transform.Find("MainContainer/Right").gameObject.SetActive(realIndex != (showItemList.Count / 2) - 1);

            transform.Find("MainContainer/Left").gameObject.SetActive(realIndex != 4 && realIndex != 0);
        }
        else
        {
            // With 8 items or fewer, both arrows are hidden.
            transform.Find("MainContainer/Right").gameObject.SetActive(false);
            transform.Find("MainContainer/Left").gameObject.SetActive(false);
        }

        //初始化商品列表数据
        if (realIndex >= 0 && showItemList != null)
        {
            Transform itemTop = go.transform.Find("TopItem");
            Transform itemBottom = go.transform.Find("BottomItem");

            // Both halves are turned on first, because a previous pass may have hidden the bottom
            // one.
            itemTop.gameObject.SetActive(true);
            itemBottom.gameObject.SetActive(true);

            // Row r shows item 2r on top and item 2r+1 on the bottom. For 7 items, row 3 gives
            // 2*3+1 = 7, which is not below 7, so only item 6 is drawn on top and the bottom half
            // is hidden.
            if (realIndex * 2 + 1 < showItemList.Count)
            {
                ShowItemData(itemBottom, showItemList[realIndex * 2 + 1]);
                ShowItemData(itemTop, showItemList[realIndex * 2]);
            }
            else if (realIndex * 2 < showItemList.Count)
            {
                ShowItemData(itemTop, showItemList[realIndex * 2]);
                itemBottom.gameObject.SetActive(false);
            }

        }
        else
        {
            // Reached when realIndex is negative or the list is null; it only logs.
            Logger.Log("realIndex : " + realIndex);
        }
    }

    /// <summary>
    /// 刷新商品展示数据
    /// </summary>
    /// <param name="item">商品父节点</param>
    /// <param name="data">商品数据</param>
    private void ShowItemData(Transform item, ShopItemEntity data)
    {
        // Fills one item node from data and rebinds its buttons; a null node or entry leaves the
        // node untouched.
        if (item != null && data != null)
        {
            //折扣标签
            if (data.Discount == 1)
            {
                item.Find("Discount").gameObject.SetActive(true);
                // Discount == 1 marks a discounted entry. DiscountPrice acts as a percentage, and
                // its tens digit picks the badge sprite: 80 gives 80 / 10 = 8 and "Shop_icon_8Z".
                item.Find("Discount").GetComponent<UISprite>().spriteName = "Shop_icon_" + data.DiscountPrice / 10 + "Z";
            }
            else
            {
                item.Find("Discount").gameObject.SetActive(false);
            }

            //商品价格
            int finalPrice = 0;
            if (data.Discount == 1)
            {                
                // Integer math truncates: Price 250 at 80 gives 250 * 80 / 100 = 200, and Price 99
                // at 85 gives 8415 / 100 = 84. The exchange click below uses this same finalPrice.
                finalPrice = data.Price * data.DiscountPrice / 100;
            }
            else
            {                
                finalPrice = data.Price;
            }
            item.Find("ConfirmBtn/Label").GetComponent<UILabel>().text = NUM_X + finalPrice;

            //道具名称
            item.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.ItemEntity.Quality,data.ItemEntity.Name);
            //道具数量
            item.Find("Item/Label").GetComponent<UILabel>().text = NUM_X + data.ItemEntity.Count;
            //道具图标
            item.Find("Item").GetComponent<UISprite>().spriteName = data.ItemEntity.Icon;
            //道具边框
            item.Find("Item/BG").GetComponent<UISprite>().spriteName = data.ItemEntity.Border + data.ItemEntity.Quality;
            //限时时间
            item.Find("Timelimit").gameObject.SetActive(data.IsLimite);

            //显示商品剩余兑换次数
            string RemainTimes = string.Empty;
            UILabel RemainTimesUI = item.Find("RemainTimes").GetComponent<UILabel>();
            Transform ConfirmBtn = item.Find("ConfirmBtn");
            Transform Sold = item.Find("Sprite");
            // The node is reset to its normal look before the per-type branches, because those
            // branches only set the restricted state: the button is un-greyed, the remaining-times
            // label turns white, and the tips label is hidden and set to red.
            Utils.GreyObject(item.Find("ConfirmBtn"), false, true, true);
            RemainTimesUI.color = new Color(1,1,1);

            UILabel Tips = item.Find("Tips").GetComponent<UILabel>();
            Tips.gameObject.SetActive(false);
            Tips.color = new Color(1, 0, 0);
            //展示“已兑换”或标签
            switch (data.ShopType)
            {
                case ShopItemType.LeagueGoods:
                    // Goods entries show remaining exchanges. With stock left, the button shows
                    // unless a gate hides it. The VIP level is checked first, then the league
                    // level, so only one tip appears, with the required level filled into the
                    // config text.
                    RemainTimes = REMAINTIMES + data.RemainNum;
                    if (data.RemainNum > 0)
                    {
                        ConfirmBtn.gameObject.SetActive(true);
                        Sold.gameObject.SetActive(false);
                        if(MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel < data.VipLevel)
                        {
                            Utils.GreyObject(item.Find("ConfirmBtn"), true, false, true);
                            ConfirmBtn.gameObject.SetActive(false);
                            Tips.gameObject.SetActive(true);
                            Tips.text = string.Format(Config.instance.GetTextById(5178), data.VipLevel);
                        }
                        else if(MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv < data.LeagueLevel)
                        {
                            Utils.GreyObject(item.Find("ConfirmBtn"), true, false, true);
                            ConfirmBtn.gameObject.SetActive(false);
                            Tips.gameObject.SetActive(true);
                            Tips.text = string.Format(Config.instance.GetTextById(5179), data.LeagueLevel);
                        }

                    }
                    else
                    {
                        // With no stock left, the button is hidden and the Sold node is shown.
                        ConfirmBtn.gameObject.SetActive(false);
                        Sold.gameObject.SetActive(true);
                    }
                    break;
                case ShopItemType.LeagueReward:
                    // Reward entries show the required league level instead. When the league is
                    // below it, the label turns red and the button is greyed but not hidden.
                    RemainTimes = LEAGUELV + data.LeagueLevel;
                    if (data.RemainNum > 0)
                    {
                        ConfirmBtn.gameObject.SetActive(true);
                        Sold.gameObject.SetActive(false);
                        if (data.LeagueLevel > MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv)
                        {
                            RemainTimesUI.color = new Color(1, 0, 0);
                            Utils.GreyObject(item.Find("ConfirmBtn"), true, false, true);
                        }
                    }
                    else
                    {
                        ConfirmBtn.gameObject.SetActive(false);
                        Sold.gameObject.SetActive(true);
                    }
                    break;
                // Limit entries change no button or Sold state here, and their remaining-times
                // label is set to empty.
                case ShopItemType.LeagueLimit:
                    break;
                default:
                    break;
            }
            RemainTimesUI.text = RemainTimes;

            //根据货币type更改购买按钮上的货币icon
            item.Find("ConfirmBtn/Icon").GetComponent<UISprite>().spriteName = data.CurrencyEntity.Icon;


            // Item ids 100000–199999 (id / 100000 == 1) are looked up as heroes. An owned hero
            // (Hero_IsGet == 1) gets the "Icon_YiHuoDe" sprite on the Sold node and a hidden
            // button, whatever its stock. Other items set the Sold sprite to "Shop_icon_ShouQin".
            if (data.ItemEntity.Id / 100000 == 1)
            {
                JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(data.ItemEntity.Id);
                if (hero != null && hero.Hero_IsGet == 1)
                {
                    Sold.gameObject.SetActive(true);
                    Sold.GetComponent<UISprite>().spriteName = "Icon_YiHuoDe";
                    item.Find("ConfirmBtn").gameObject.SetActive(false);
                }
            }
            else
            {
                Sold.GetComponent<UISprite>().spriteName = "Shop_icon_ShouQin";
            }

            //兑换按钮
            UIEventListener.Get(item.Find("ConfirmBtn").gameObject).onClick = delegate (GameObject go) {
                // The closure captures data and finalPrice from this call, so each click uses the
                // entry and discounted price drawn on this node. Nothing happens if
                // CheckCostCondition fails.
                if (Utils.CheckCostCondition(data.CurrencyEntity.CurrencyType, finalPrice))
                {
                    switch (data.ShopType)
                    {
                        case ShopItemType.LeagueGoods:
                            // Works out how many the player can afford, starting from the
                            // remaining stock and stepping down to a floor of 1. For example, with
                            // stock 5, price 200 and 650 held, 1000 and 800 exceed 650 but 600
                            // fits, so max is 3.
                            int max = data.RemainNum;
                            int myNum = MonoSingleton<BagDataManager>.instance.GetPropNum(data.CurrencyEntity.Id);
                            while (max > 1)
                            {
                                if (max * finalPrice <= myNum)
                                {
                                    break;
                                }
                                max--;
                            }
                            // The quantity window opens (with data, max and 2) only when more than
                            // 3 are affordable. Otherwise exactly one is exchanged directly, so
                            // max 3 from the example above sends a single exchange.
                            if(max > 3)
                            {
                                UIManager.Instance().OpenWindow(WinID.BuyPanal, null, data, max, 2);
                            }
                            else
                            {
                                MonoSingleton<ShopDataManager>.instance.ROOTSYSTEM_CS_FACTION_SHOP_EXCHANGE(data.Id, 1);
                            }
                            break;
                        case ShopItemType.LeagueReward:
                            // Reward entries are bought one at a time through the faction shop
                            // request.
                            MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_BUY_ITEM(HeroEraProto.ShopType.FACTION_SHOP, data.Id, 1);
                            break;
                        case ShopItemType.LeagueLimit:
                            break;
                        default:
                            // Types other than the three league types show a tip; limit entries do
                            // nothing on click.
                            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40197));
                            break;
                    }
                }
            };
            //物品详情
            UIEventListener.Get(item.Find("Item").gameObject).onClick = delegate (GameObject go){

                // Opens the item detail window with the item's id and count.
                UIManager.Instance().OpenWindow(WinID.Detail, null, data.ItemEntity.Id, data.ItemEntity.Count);
            };
        }
    }
}
