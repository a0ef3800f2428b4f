using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a shop window holds while ShopUIManage builds and fills it: its ShopUIConfig row, the shop
/// panel made in it, its currency bar and goods list, the goods shown and the shop they come from.
/// </summary>
public partial class UIWin
{
    public ShopUIData ShopData;
    public Transform ShopModelPanal;
    public CurrencyLayer ShopTitlePanal;
    public ValvaniaWrapContent ShopWrapContent;
    public List<ShopItem> ShowShopGoodsList = new List<ShopItem>();
    public AllShopType allShopType = AllShopType.ShopType_No;
}
