/*
 * Holds one shop's configuration read from the ShopBaseConfig table and applies VIP-dependent
 * prices and purchase limits to its goods. Either construct with an ID, which calls CreateShop at
 * once, or construct empty and call CreateShop later; until then the fields keep their built-in
 * defaults. ShopGoodsID is a public list that CreateShop does not fill, and SpecialShop only walks
 * whatever IDs are already in it. SpecialShop writes into the ShopItem objects held by
 * ShopDataManager's dictionary, so every holder of those references sees the new price and limit.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The field defaults (type 2, a fixed name and description, and a three-entry currency order) are
/// what callers see whenever CreateShop was never called or found no row.
/// </summary>
public class ShopData
{
    //商店ID，这是表上的ID
    private int shopID = 0;
    //商店类型
    private int shopType = 2;
    //商店商品数量上限
    private int shopGoodsNum = 0;
    //刷新时间
    private int shopRefreshTime = 0;
    //开放时间
    private int shopShowTimeID = 0;
    //商店名称
    private string shopName = "钻石商店";
    //商店描述
    private string shopDescription = "开心购物";
    //商品控制器
    public List<int> ShopGoodsID = new List<int>();
    
    /// Start shopShow configuration variable. 开始商店显示配置变量。
    /// 商店UI类型
    private int shopShowType = 1;
    /// <summary>
    /// 商店货币类型数组
    /// 这个数组用来设置商店货币显示顺序
    /// 从左到右：
    /// 元宝
    /// 荣誉
    /// 声望
    /// </summary>
    private int[] shopShowCurrencyType = { 700005, 700006, 700008 };
    /// <summary>
    /// 悬浮Tips的开关 
    /// </summary>
    private int shopShowTips = 0;
     /// Start property setting method. 开始属性设置方法。
    public ShopData()
    {

    }// END ShopData method.
    /// <summary>
    /// 用ID初始化商店数据
    /// </summary>
    /// <param name="ID"></param>
    public ShopData(int ID)
    {
        // A missing row only logs an error, so the object still exists with default values and
        // ShopID stays 0.
        this.CreateShop(ID);
    }// END ShopData method.

    #region ---Start Attribute setting method. 开始属性设置方法。---

    public int ShopID
    {   // 商店ID
        get { return shopID; }
        private set { shopID = value; }
    }// END ShopID method.

    public int ShopType
    {   // 商店类型
        get { return shopType; }
        private set { shopType = value; }
    }// END ShopType method.

    public int ShopGoodsNum
    {   // 商店商品数量上限
        get { return shopGoodsNum; }
        private set { shopGoodsNum = value; }
    }// END ShopGoodsNum method.

    public int ShopRefreshTime
    {   // 刷新时间
        get { return shopRefreshTime; }
        private set { shopRefreshTime = value; }
    }// END ShopRefreshTime method.

    public int ShopShowTimeID
    {   // 开放时间
        get { return shopShowTimeID; }
        private set { shopShowTimeID = value; }
    }// END ShopShowTimeID method.

    public string ShopName
    {   // 商店名称
        get { return shopName; }
        private set { shopName = value; }
    }// END ShopName method.

    public string ShopDescription
    {   // 商店描述
        get { return shopDescription; }
        private set { shopDescription = value; }
    }// END ShopDescription method.

    public int ShopShowType
    {
        get { return shopShowType; }
        private set { shopShowType = value; }
    }//END ShopShowType method.

    /// <summary>
    /// The getter hands out the array itself, so a caller that changes an element also changes this
    /// shop's currency order.
    /// </summary>
    public int[] ShopShowCurrencyType
    {
        get { return shopShowCurrencyType; }
        private set { shopShowCurrencyType = value; }
    }//END CurrencyType method.

    public int ShopShowTips
    {
        get { return shopShowTips; }
        private set { shopShowTips = value; }
    }//END ShowTips method.
    #endregion

    // 创建一个商店，用来设置商店得基础信息
    public void CreateShop(int ID)
    {

        // 获取到我第一次创建的ID表格
        Property shopProperty = Config.instance.GetRow(Config.Table.ShopBaseConfig, ID); 

        // The row check comes before any assignment, so a bad ID never leaves the shop half-filled
        // from the table.
        if (shopProperty == null)
        {   // 如果得到的说明ID出现错误直接弹出

            Logger.LogError("商店表中不存在商店ID:" + ID);

            // Returning here leaves every current value untouched, including values from an
            // earlier successful CreateShop call, so a later call with a bad ID does not reset the
            // shop.
            return;
        }

        // 唯一ID
        this.ShopID = ID;

        // 商店类型
        this.ShopType = shopProperty.GetProperty<int>(PID.Type);

        // 商店商品数量上限
        this.ShopGoodsNum = shopProperty.GetProperty<int>(PID.GoodsNum);

        // 刷新时间
        this.ShopRefreshTime = shopProperty.GetProperty<int>(PID.RefreshTime);

        // 开放时间
        this.ShopShowTimeID = shopProperty.GetProperty<int>(PID.ShowTimeId);

        // 商店UI类型
        this.ShopShowType = shopProperty.GetProperty<int>(PID.UIType);

        // 商店货币类型
        this.ShopShowCurrencyType = shopProperty.GetProperty<int[]>(PID.CurrencyType);

        // 货币提示Tips
        this.ShopShowTips = shopProperty.GetProperty<int>(PID.Tips);
        
        // 商店名称
        this.ShopName = shopProperty.GetProperty<string>(PID.Name);

        // 商店描述
        this.ShopDescription = shopProperty.GetProperty<string>(PID.Description);
    }

    /// <summary>
    /// Only the diamond shop type does any work; the other listed types, and any type not listed,
    /// leave the goods unchanged. Goods IDs that ShopDataManager's dictionary does not contain are
    /// skipped without a message.
    /// </summary>
    public void SpecialShop(AllShopType Type)
    {
        switch (Type)
        {
            case AllShopType.ShopType_101: // 钻石商店
                for (int i = 0; i < ShopGoodsID.Count; i++)
                {
                    ShopItem tempShopItem = null;
                    if (MonoSingleton<ShopDataManager>.instance.AllShopGoodsDataDictionary.TryGetValue(ShopGoodsID[i], out tempShopItem))
                    {
                        // The price is recomputed from how many the player has already bought
                        // (GoodsSingleLimitedNum), so that count must be current before this runs;
                        // the result replaces the table's discount price.
                        tempShopItem.GoodsDiscountPrice = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopGoodsID[i], tempShopItem.GoodsSingleLimitedNum);
                        // For these goods the personal purchase limit comes from the player's VIP
                        // power rather than the shop table, one field per goods ID; for example
                        // goods 1002 takes VipPower.GoldTimes.
                        switch (ShopGoodsID[i])
                        {
                            case 1001:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.EnergyPurchaseTimes;
                                break;
                            case 1002:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GoldTimes;
                                break;
                            case 1003:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ShopId1003;
                                break;
                            case 1004:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ShopId1004;
                                break;
                            case 1005:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ShopId1005;
                                break;
                            case 1006:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ShopId1006;
                                break;
                            case 1007:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ShopId1007;
                                break;
                            case 1008:
                                tempShopItem.GoodsSingleLimited = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ShopId1008;
                                break;
                            // Any other ID in the diamond shop only logs an error; its price has
                            // already been updated above, but its limit keeps whatever value it
                            // had.
                            default:
                                Logger.LogError("ID为：" + ShopGoodsID[i] + "的商品不属于钻石商店。");
                                break;
                        }
                    }
                }
                break;
            case AllShopType.ShopType_102:
                break;
            case AllShopType.ShopType_103:
                break;
            case AllShopType.ShopType_104:
                break;
            case AllShopType.ShopType_105:
                break;
            case AllShopType.ShopType_106:
                break;
            case AllShopType.ShopType_107:
                break;
            case AllShopType.ShopType_108:
                break;
        }
    }
}
