/*
 * Describes one shop item. GreateShopItem copies one row of the ShopGoods table into fields.
 * Purchase permission is recomputed on every read of GoodsBuyPermission, which re-reads the same
 * row and compares its requirement columns with live player, level, research, guild and ladder
 * state. Requirements are checked in PIDArr order; the first one the player fails stops the check
 * and leaves a formatted explanation in GoodsBuyPermissionDescription. GetStairByScore turns the
 * player's ladder rank into a tier ID for the ladder requirement. Price, bought counts and
 * personal limit have public setters, so other managers can overwrite them after loading.
 */
using UnityEngine;

/// <summary>
/// Until GreateShopItem finds a row, the fields keep their defaults: discount 100, discount price
/// 999, maximum buy count 1, and currency ID 700006 paired with a Diamond-typed CurrencyData.
/// </summary>
public class ShopItem
{
    //需要读取配置文件=====================================
    #region 需要读取配置文件类
    // 商品ID 这个是表上设置的唯一ID
    private int goodsID = 0;
    // 商品的实际ID
    private int goodsItemID = 0;
    // 商店类型
    private AllShopType goodsShopType = AllShopType.ShopType_101;
    /// <summary>
    /// 商品类型
    /// 1、道具
    /// 2、比如友情点，卡牌，装备
    /// </summary>
    private int goodsType = 0;
    // 商品价格
    private int goodsPrice = 0;
    // 商品折扣
    private int goodsDiscount = 100;
    // 商品折扣后价格
    private int goodsDiscountPrice = 999;
    // 商品数量
    private int goodsQuantity = 0;
    // 商品个人限购数量
    private int goodsSingleLimited = 0;
    // 已购买商品个人限购数量
    private int goodsSingleLimitedNum = 0;
    // 商品服务器限购数量
    private int goodsServerLimited = 0;
    // 已购买商品服务器限购数量
    private int goodsServerLimitedNum = 0;
    // 商品最大购买次数
    private int goodsBuyMaxNum = 1;
    // 商品显示ID
    private int goodsShowTimeID = 1;

    #endregion
    //需要读取类
    // 购买消耗货币ID
    private int goodsBuyCurrencyID = 700006;
    // 购买消耗货币类
    private CurrencyData goodsBuyCurrencyData = new CurrencyData(CurrencyType.Diamond);
    // 是否能购买
    private bool goodsBuyPermission = true;
    // 如果没有权限购买的说明
    private string goodsBuyPermissionDescription = "主角达到88级";
    //下标
    private PID[] PIDArr = {
                              PID.VipLevel,
                              PID.Level,
                              PID.Chapter,
                              PID.Institute,
                              PID.Fame_limit,
                              PID.UnionLevel,
                              PID.Stair_grading,
                              PID.Wild_map_limit,
                              PID.Pay_limit

                          };
    //TIP
    private int[] TipsIDArr = {

                                  4102,
                                  4101,
                                  4103,
                                  4208,
                                  4105,
                                  4207,
                                  4209,
                                  4104,
                                  4206
                              };

    #region  私有属性方法
    public ShopItem()
    {
        // 初始化
    }
    /// <summary>
    /// Loading runs right away; with an unknown ID an error is logged and GoodsID stays 0, so later
    /// permission checks query the table with ID 0.
    /// </summary>
    public ShopItem(int GoodsID)
    {
        // 初始化
        this.GreateShopItem(GoodsID);
    }
    public int GoodsID
    {   // 商品ID
        get { return goodsID; }
        private set { goodsID = value; }
    }
    /// <summary>
    /// 商品的实际ID，
    /// 货币商店是货币ID
    /// 钻石商店是刷新一个模型
    /// 道具、装备是道具模型的ID
    /// </summary>
	public int GoodsItemID
    {
        get { return goodsItemID; }
        private set { goodsItemID = value; }
    }
    public AllShopType GoodsShopType
    {   // 商店类型
        get { return goodsShopType; }
        private set { goodsShopType = value; }
    }
    public int GoodsType
    {   // 商品类型
        get { return goodsType; }
        private set { goodsType = value; }
    }
    public int GoodsPrice
    {   // 商品价格
        get { return goodsPrice; }
        private set { goodsPrice = value; }
    }
    public int GoodsDiscount
    {   // 商品折扣
        // The stored discount is read back divided by 10 unless it equals 100: a table value of 80
        // reads as 8, 75 reads as 7 through integer division, and 100 stays 100.
        get { return (goodsDiscount!=100) ? goodsDiscount / 10 : goodsDiscount; }
        private set { goodsDiscount = value; }
    }
	//只是提供一个折扣之后的价格
	public int GoodsDiscountPrice
    {
        get { return goodsDiscountPrice; }
        // Public setter: ShopData.SpecialShop overwrites this with a price computed from the
        // player's purchase count, replacing the DiscountPrice column loaded from the table.
        set { goodsDiscountPrice = value; }
    }
    public int GoodsQuantity
    {   // 商品数量
        get { return goodsQuantity; }
        private set { goodsQuantity = value; }
    }
    public int GoodsSingleLimited
    {   // 商品个人限购数量
        get { return goodsSingleLimited; }
        // Also set from outside by ShopData.SpecialShop for diamond-shop goods, where the limit
        // comes from VIP power instead of the table.
        set { goodsSingleLimited = value; }
    }
	//已购买商品个人限购数量
	public int GoodsSingleLimitedNum
    {
        get { return goodsSingleLimitedNum; }
        set { goodsSingleLimitedNum = value; }
    }
    public int GoodsServerLimited
    {   // 商品服务器限购数量
        get { return goodsServerLimited; }
        private set { goodsServerLimited = value; }
    }
	//已购买商品服务器限购数量
	public int GoodsServerLimitedNum
    {
        get { return goodsServerLimitedNum; }
        set { goodsServerLimitedNum = value; }
    }
    public int GoodsBuyMaxNum
    {   // 商品最大购买次数
        get { return goodsBuyMaxNum; }
        private set { goodsBuyMaxNum = value; }
    }
    public int GoodsShowTimeID
    {   // 商品显示时间ID
        get { return goodsShowTimeID; }
        private set { goodsShowTimeID = value; }
    }
    public int GoodsBuyCurrencyID
    {   // 购买消耗货币ID
        get { return goodsBuyCurrencyID; }
        private set
        {
            // Setting the ID also rebuilds the CurrencyData from that ID, so the two stay in step
            // after loading. The field default is built from the Diamond enum instead.
            goodsBuyCurrencyID = value;
            GoodsBuyCurrencyData = new CurrencyData(goodsBuyCurrencyID);
        }
    }

    public CurrencyData GoodsBuyCurrencyData
    {   // 购买消耗货币类
        get { return goodsBuyCurrencyData; }
        private set { goodsBuyCurrencyData = value; }
    }

    public bool GoodsBuyPermission
    {   // 是否能购买
        // Each read reruns FunctionsPermission, which does table lookups and string formatting, so
        // repeated reads repeat that work. The description reflects the most recent failing check
        // and keeps older text when a check passes.
        get { FunctionsPermission(); return goodsBuyPermission; }
        private set { goodsBuyPermission = value; }
    }
    public string GoodsBuyPermissionDescription
    {   // 如果没有权限购买的说明
        get { return goodsBuyPermissionDescription; }
        private set { goodsBuyPermissionDescription = value; }
    }
    #endregion

    #region   创建商品ID生成商品类
    public void GreateShopItem(int ID)
    {
        Property ShopProperty = Config.instance.GetRow(Config.Table.ShopGoods, ID);
        // xml 的参数设置
        if (ShopProperty == null)
        {
            // 如果读表的时候没有这个对应的商品。输出错误
            Logger.LogError("商品表中不存在商品ID:" + ID);

            // Returning before any assignment leaves every field at its previous value.
            return;
        }

        // 设置初始参数
        // 商品的唯一编号
        this.GoodsID = ID;

        // 商店ID
        this.GoodsShopType = (AllShopType)ShopProperty.GetProperty<int>(PID.Shop_Id);

        // 商品ID
        this.GoodsItemID = ShopProperty.GetProperty<int>(PID.GoodsID);

        // 类型
        this.GoodsType = ShopProperty.GetProperty<int>(PID.Type);

        // 价格
        this.GoodsPrice = ShopProperty.GetProperty<int>(PID.Price);
        // The raw table discount is stored; the scaling to a single digit happens only in the
        // GoodsDiscount getter.
        GoodsDiscount = ShopProperty.GetProperty<int>(PID.Discount);
        GoodsDiscountPrice = ShopProperty.GetProperty<int>(PID.DiscountPrice);
        // 数量
        this.GoodsQuantity = ShopProperty.GetProperty<int>(PID.Quantity);
        // 限制
        this.GoodsSingleLimited = ShopProperty.GetProperty<int>(PID.SingleLimited);
        // 限购
        this.GoodsServerLimited = ShopProperty.GetProperty<int>(PID.ServerLimited);
        // 最大购买次数
        this.GoodsBuyMaxNum = ShopProperty.GetProperty<int>(PID.MaxBuyNum);
        // 时间ID
        this.GoodsShowTimeID = ShopProperty.GetProperty<int>(PID.TimeId);

        // 消耗货币ID
        this.GoodsBuyCurrencyID = ShopProperty.GetProperty<int>(PID.CostType);

    }
    #endregion

    #region 功能权限设置

    /// <summary>
    /// PIDArr and TipsIDArr are parallel: index i pairs a requirement column with the text ID used
    /// to explain it, so both arrays must keep the same length and order. Permission is reset to
    /// true at the start of each iteration, and the first failing requirement returns with it
    /// false. If every requirement passes, it ends true. If the row is missing, the previous value
    /// is kept.
    /// </summary>
    private void FunctionsPermission()
    {
        //功能需要设置
        Property ShopProperty = Config.instance.GetRow(Config.Table.ShopGoods, GoodsID);

        int[] tempStairValue = new int[2];
        if (ShopProperty != null)
        {
            for (int i = 0; i < PIDArr.Length; i++)
            {

                int PIDValue = ShopProperty.GetProperty<int>(PIDArr[i]);
                GoodsBuyPermission = true;
                switch (PIDArr[i])
                {
                    case PID.Chapter://主角指定章节
                        // When the current max level ID is below the required one, the check ends
                        // here; permission turns false only if the required level is found in
                        // LevelConfigList, whose name fills the message.
                        if (MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId < PIDValue)
                        {
                            Property checkPointProperty = null;
                            if (MonoSingleton<LevelDataManager>.instance.LevelConfigList.TryGetValue(PIDValue, out checkPointProperty))
                            {
                                GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), checkPointProperty.GetProperty<string>(PID.Name));
                                GoodsBuyPermission = false;
                            }
                            return;
                        }
                        break;
                    case PID.Institute://指定研究所等级
                        ResearchData checkResearchData = null;
                        // The value packs two numbers: the research key is PIDValue / 100 and the
                        // required level is PIDValue % 100, so 1203 means research 12 at level 3.
                        // Once the research entry is found, the loop ends whether or not the level
                        // is met, so requirements after it in PIDArr are not checked for this
                        // item.
                        if (MonoSingleton<ResearchDataManage>.instance.WaitResearchDictionary.TryGetValue(PIDValue / 100, out checkResearchData))
                        {
                            if (checkResearchData.ResearchLv < PIDValue % 100)
                            {
                                GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), checkResearchData.ResearchName, PIDValue % 100);
                                GoodsBuyPermission = false;
                            }
                            return;
                        }
                        break;
                    case PID.Fame_limit://主角指定声望等级
                        // This and the threshold cases below fail only when the player's value is
                        // strictly below the column value: prestige 40 against a requirement of 50
                        // fails with 50 in the message, while 50 passes.
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige < PIDValue)
                        {
                            GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), PIDValue);
                            GoodsBuyPermission = false;
                            return;
                        }
                        break;
                    case PID.Wild_map_limit://主角指定野外地图等级
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId < PIDValue)
                        {
                            // A map ID with no wildmap row lets the requirement pass and the loop
                            // continue; otherwise the map name, or the given fallback text, fills
                            // the message.
                            Property wildMapName = Config.instance.GetRow(Config.Table.wildmap, PIDValue);
                            if (wildMapName != null)
                            {
                                GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), wildMapName.GetProperty<string>(PID.Name, "黄巾前传"));
                                GoodsBuyPermission = false;
                                return;
                            }
                            else
                            {
                                break;
                            }
                        }
                        break;
                    case PID.Pay_limit://主角指定累计充值额度达到
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.CumulativeDiamond < PIDValue)
                        {
                            GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), PIDValue);
                            GoodsBuyPermission = false;
                            return;
                        }
                        break;
                    case PID.VipLevel://等级越过VIP氪金（钻石）商店
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel < PIDValue)
                        {
                            GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), PIDValue);
                            GoodsBuyPermission = false;
                            return;
                        }
                        break;
                    case PID.Level://等级玩家等级越过升级商品
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < PIDValue)
                        {
                            GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), PIDValue);
                            GoodsBuyPermission = false;
                            return;
                        }
                        break;
                    case PID.UnionLevel://工会等级越过对应购买道具
                        if (MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueLv < PIDValue)
                        {
                            GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), PIDValue);
                            GoodsBuyPermission = false;
                            return;
                        }
                        break;
                    case PID.Stair_grading://天梯越过对应商品
                        Property stairProperty = null;
                        Property nameProperty = null;
                        Property ScoreProperty = null;
                        // The message is prepared before the comparison, from the ladder row named
                        // by the requirement, so it can be set even when the item ends up allowed.
                        // The player's tier comes from their ladder score via
                        // Utils.GetStairByScore, and the rank-based tier replaces it when larger.
                        // For example, a score tier of 12 with rank 2 (tier 15) gives 15, which
                        // passes a requirement of 14.
                        ScoreProperty = Config.instance.GetRow(Config.Table.Stair, PIDValue);
                        if (ScoreProperty != null)
                        {
                            GoodsBuyPermissionDescription = string.Format(Config.instance.GetTextById(TipsIDArr[i]), (ScoreProperty.GetProperty<string>(PID.Stair_grading)));
                        }
                        Utils.GetStairByScore(MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsScore, out stairProperty, out nameProperty);
                        // If no tier matches the player's score, this requirement is skipped and
                        // the loop continues.
                        if (stairProperty != null)
                        {
                            /*当天梯道具分值非0是，还需要根据战绩排名，获取最高的可购买档位*/
                            int id = stairProperty.GetProperty<int>(PID.Id);
                            int tempCompareID = GetStairByScore(PIDValue);
                            if (tempCompareID > 0)
                            {
                                id = id > tempCompareID ? id : GetStairByScore(PIDValue);
                            }
                            if (id < PIDValue)
                            {
                                GoodsBuyPermission = false;
                                return;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 当天梯道具分值非0是，还需要根据战绩排名，获取最高的可购买档位
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public int GetStairByScore(int ID)
    {
        // An unranked player (rank 0 or less) with a score below 90 gets 0, which the caller
        // treats as no rank tier. Ranks map to tiers: 31–50 → 11, 11–30 → 12, 4–10 → 13, 3 → 14, 2
        // → 15, 1 → 16. Every other case returns 10, including ranks above 50 and an unranked
        // player with a score of 90 or more. For example, rank 20 gives 12.
        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank <= 0 && MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsScore < 90)
        {
            return 0;
        }
        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank >= 31 && MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank <= 50)
        {
            return 11;
        }

        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank >= 11 && MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank <= 30)
        {
            return 12;
        }
        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank >= 4 && MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank <= 10)
        {
            return 13;
        }
        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank == 3)
        {
            return 14;
        }
        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank == 2)
        {
            return 15;
        }
        if (MonoSingleton<PvpDataManager>.instance.NowPlayeTianTiRank == 1)
        {
            return 16;
        }
        return 10;
    }

    #endregion
}
