/*
 * Quantity-picker window for buying a shop item. OnOpen reads args as {item, max quantity, kind}:
 * kind 1 casts the item to ShopItem, kind 2 to ShopItemEntity, and any other kind closes the
 * window. The matching SetUserPanalValue fills in the icon, name, owned count and unit price, then
 * wires the slider, the add and sub buttons and the confirm button around the shared NowSellNum.
 * The slider's onChange handler is where the quantity is derived and the price labels are
 * refreshed. Confirm sends the purchase request with the current quantity and closes the window.
 */
using UnityEngine;

/// <summary>
/// 用来购买 和 卖出商品的面板(商店用但不限于商店当前只有商店使用)
/// </summary>
public class BuyPanal : UIWin {                                                                    
    #region 模型数据
    private UILabel SellLabel;      //售卖价格
    private UILabel UserLabel;      //购买数量
    private UISlider GoodsNumSlider;//拖动条
    /// <summary>
    /// Current purchase quantity, kept between 1 and MaxGoodsNum; OnClose resets it to 1 so each
    /// opening starts at one unit.
    /// </summary>
    private int NowSellNum = 1;     //售卖数量
    private int MaxGoodsNum;        //最大数量 
    #endregion 
    #region 系统函数
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("BG/CloseButton").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().CloseWindow(WinID.BuyPanal);
        };

        //多语言文字初始化
        transform.Find("BG/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48899);
        transform.Find("BG/SellPrice/title").GetComponent<UILabel>().text = Config.instance.GetTextById(48901);
        transform.Find("BG/ConfirmButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48548);


        SellLabel = transform.Find("BG/SellPrice").GetComponent<UILabel>();
        UserLabel = transform.Find("BG/UserNum").GetComponent<UILabel>();
        GoodsNumSlider = transform.Find("BG/SliderBg/Background").GetComponent<UISlider>();

        // A slider value of 0 ends up as a quantity of 1, because the onChange handler clamps it.
        GoodsNumSlider.value = 0;
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // args[1] must be an int; it caps both the slider mapping and the add button.
        MaxGoodsNum = (int)args[1];
        transform.Find("BG/MaxNum").GetComponent<UILabel>().text = MaxGoodsNum.ToString();
        if ((int)args[2] == 1)
        {
            SetUserPanalValue((ShopItem)args[0]);
        }
        else if ((int)args[2] == 2)
        {
            SetUserPanalValue((ShopItemEntity)args[0]);
        }
        else
        {
            UIManager.Instance().CloseWindow(WinID.BuyPanal);
        }
    }
    protected override void OnClose()
    {
        base.OnClose();
        GoodsNumSlider.value = 0;
        NowSellNum = 1;
        EventDelegate.Remove(GoodsNumSlider.onChange, () =>
        {
            return;
        });
    }
    #endregion
    #region 自定义函数
    /// <summary>
    /// 设置UI数值
    /// </summary>
    /// <param name="shopData">商品数据 </param>
    private void SetUserPanalValue(ShopItem shopData)//类型1  通用商品
    {
        //UISprite And Label
        BaseItem UseitemData = MonoSingleton<ShopDataManager>.instance.GetItemData(shopData.GoodsItemID);
        // An unknown item closes the window before any handler is attached.
        if (UseitemData == null)
        {
            UIManager.Instance().CloseWindow(WinID.BuyPanal);
            return;
        }
        transform.Find("BG/GoodsIcon").GetComponent<UISprite>().spriteName = UseitemData.ItemIcon;
        transform.Find("BG/GoodsIcon/Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + UseitemData.ItemQuality;
        transform.Find("BG/GoodsName").GetComponent<UILabel>().text = UseitemData.ItemName(true);
        transform.Find("BG/GoodsNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48742), MonoSingleton<BagDataManager>.instance.GetPropNum(shopData.GoodsItemID));
        transform.Find("BG/SellPrice/Icon").GetComponent<UISprite>().spriteName = shopData.GoodsBuyCurrencyData.ItemIcon;
        // Initial price for NowSellNum units, which is 1 right after opening, so it shows the unit
        // discount price.
        SellLabel.text = (NowSellNum * shopData.GoodsDiscountPrice).ToString();
        UserLabel.text = string.Format("{0}{1}", Config.instance.GetTextById(48900), NowSellNum);

        // The lambda captures this opening's shopData, so the price it shows matches the item on
        // screen.
        EventDelegate.Add(GoodsNumSlider.onChange, () =>
        {
            // Quantity is floor(max × slider). With max 10 and slider 0.35 this gives 3. Slider
            // values of 0 and 0.05 both clamp up to 1, and 1.0 gives exactly 10.
            NowSellNum = (int)Mathf.Floor(MaxGoodsNum * GoodsNumSlider.value);
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            else if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            SellLabel.text = (NowSellNum * shopData.GoodsDiscountPrice).ToString();
            UserLabel.text = string.Format("{0}{1}", Config.instance.GetTextById(48900), NowSellNum);
        });

        UIEventListener.Get(transform.Find("BG/SliderBg/AddButton").gameObject).onClick = delegate (GameObject obj) {
            // The add button only changes NowSellNum and moves the slider. Setting the slider
            // value fires onChange, which recomputes the quantity and the labels. For example, 3
            // of 10 becomes 4 with slider 0.4, and the floor maps back to 4.
            NowSellNum += 1;
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            GoodsNumSlider.value = (float)NowSellNum / MaxGoodsNum;
        };

        UIEventListener.Get(transform.Find("BG/SliderBg/SubButton").gameObject).onClick = delegate (GameObject obj) {
            // Mirrors the add button but stops at 1.
            NowSellNum -= 1;
            if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            GoodsNumSlider.value = (float)NowSellNum / MaxGoodsNum;
        };
        UIEventListener.Get(transform.Find("BG/ConfirmButton").gameObject).onClick = delegate (GameObject obj)
        {
            // Sends the shop goods id, not the item id, with the chosen quantity.
            MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_BUYGOODS(shopData.GoodsID, NowSellNum);
            UIManager.Instance().CloseWindow(WinID.BuyPanal);            
        };
    }

    /// <summary>
    /// 取就ShopItemEntity
    /// </summary>
    /// <param name="shopData"></param>
    private void SetUserPanalValue(ShopItemEntity shopData)  //类型2  战斗副本购买体力
    {
        // Same layout as the ShopItem version, but the item id, currency icon and price come from
        // the entity objects, and confirm sends the exchange request instead.
        BaseItem UseitemData = MonoSingleton<ShopDataManager>.instance.GetItemData(shopData.ItemEntity.Id);
        if (UseitemData == null)
        {
            UIManager.Instance().CloseWindow(WinID.BuyPanal);
            return;
        }

        transform.Find("BG/GoodsIcon").GetComponent<UISprite>().spriteName = UseitemData.ItemIcon;
        transform.Find("BG/GoodsIcon/Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + UseitemData.ItemQuality;
        transform.Find("BG/GoodsName").GetComponent<UILabel>().text = UseitemData.ItemName(true);
        transform.Find("BG/GoodsNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48742), MonoSingleton<BagDataManager>.instance.GetPropNum(shopData.ItemEntity.Id));
        transform.Find("BG/SellPrice/Icon").GetComponent<UISprite>().spriteName = shopData.CurrencyEntity.Icon;
        SellLabel.text = (NowSellNum * shopData.Price).ToString();
        UserLabel.text = string.Format("{0}{1}", Config.instance.GetTextById(48900), NowSellNum);

        EventDelegate.Add(GoodsNumSlider.onChange, () =>
        {
            NowSellNum = (int)Mathf.Floor(MaxGoodsNum * GoodsNumSlider.value);
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            else if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            // Total is the quantity times the entity's unit Price.
            SellLabel.text = (NowSellNum * shopData.Price).ToString();
            UserLabel.text = string.Format("{0}{1}", Config.instance.GetTextById(48900), NowSellNum);
        });
        UIEventListener.Get(transform.Find("BG/SliderBg/AddButton").gameObject).onClick = delegate (GameObject obj) {
            NowSellNum += 1;
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            GoodsNumSlider.value = (float)NowSellNum / MaxGoodsNum;

        };

        UIEventListener.Get(transform.Find("BG/SliderBg/SubButton").gameObject).onClick = delegate (GameObject obj) {
            NowSellNum -= 1;
            if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            GoodsNumSlider.value = (float)NowSellNum / MaxGoodsNum;
        };
        UIEventListener.Get(transform.Find("BG/ConfirmButton").gameObject).onClick = delegate (GameObject obj)
        {
            // The exchange request is keyed by the entity's own Id with the chosen quantity.
            MonoSingleton<ShopDataManager>.instance.ROOTSYSTEM_CS_FACTION_SHOP_EXCHANGE(shopData.Id, NowSellNum);
            UIManager.Instance().CloseWindow(WinID.BuyPanal);        
        };
    }
    #endregion
}
