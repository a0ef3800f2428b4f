using UnityEngine;

/// <summary>
/// The arena's shop, from the arena window's shop button: the goods the server lists
/// (ShopDataManager.ArenaShopData, mystery_shop rows), each with its count, its price and the buys
/// left (its SingleLimited less the count bought, which RemainNum holds for the arena); a good is
/// bought by its button while one is left and its price is held, the reply redrawing the list.
/// </summary>
public class ArenaShopPanel : UIWin
{
    private ValvaniaWrapContent m_wrapContent;

    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("Layer/Title/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48483);
        m_wrapContent = transform.Find("Layer/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        m_wrapContent.onInitializeItem = OnInitializeItem;
        UIEventListener.Get(transform.Find("Layer/CloseBtn").gameObject).onClick = (go) => { UIManager.Instance().CloseWindow(ID); };
    }

    protected override void OnOpen(params object[] args)
    {
        // The reply to a buy redraws the goods while the panel shows.
        CSystemEventManager.AddEventListener<ShopItemType>(ESystemEventType.Shop_Update, Shop_Update);
        base.OnOpen(args);
        m_wrapContent.Init(0, MonoSingleton<ShopDataManager>.instance.ArenaShopData.Count);
    }

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener<ShopItemType>(ESystemEventType.Shop_Update, Shop_Update);
        base.OnClose();
    }

    private void Shop_Update(ShopItemType type)
    {
        if (type == ShopItemType.Arena)
        {
            m_wrapContent.RefreshChildData(false);
        }
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex < 0 || realIndex >= MonoSingleton<ShopDataManager>.instance.ArenaShopData.Count)
        {
            return;
        }
        ShopItemEntity data = MonoSingleton<ShopDataManager>.instance.ArenaShopData[realIndex];
        Transform item = go.transform;
        int price = data.Discount == 1 ? data.Price * data.DiscountPrice / 100 : data.Price;
        int left = data.MyselfGoodsMaxNum - data.RemainNum;
        item.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(data.ItemEntity.Quality, data.ItemEntity.Name);
        item.Find("Item").GetComponent<UISprite>().spriteName = data.ItemEntity.Icon;
        item.Find("Item/BG").GetComponent<UISprite>().spriteName = data.ItemEntity.Border + data.ItemEntity.Quality;
        item.Find("Item/Label").GetComponent<UILabel>().text = "x" + data.ItemEntity.Count;
        item.Find("RemainTimes").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4012), Mathf.Max(left, 0));
        item.Find("ConfirmBtn/Icon").GetComponent<UISprite>().spriteName = data.CurrencyEntity.Icon;
        item.Find("ConfirmBtn/Label").GetComponent<UILabel>().text = price.ToString();
        // Sold out: the mark instead of the button.
        item.Find("ConfirmBtn").gameObject.SetActive(left > 0);
        item.Find("Sprite").gameObject.SetActive(left <= 0);
        UIEventListener.Get(item.Find("ConfirmBtn").gameObject).onClick = (btn) =>
        {
            if (Utils.CheckCostCondition(data.CurrencyEntity.CurrencyType, price, true))
            {
                MonoSingleton<ShopDataManager>.instance.ROOTSHOP_CS_REQUEST_BUY_ITEM(HeroEraProto.ShopType.PVPARENA_SHOP, data.Id, 1);
            }
        };
        UIEventListener.Get(item.Find("Item").gameObject).onClick = (btn) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, data.ItemEntity.Id, data.ItemEntity.Count);
        };
    }
}
