/*
 * Wraps one shop table row for display and purchase checks. The constructor reads every table
 * field once from the Property, turning GoodsID and Quantity into an ItemEntity and CostType into
 * a CurrencyEntity, and keeps the shop kind the caller built it for. After that, all table values
 * are read-only. Only RemainNum and IsLimite can be written; they hold 0 and false until something
 * sets them.
 */
using com.zalvevex.conquer.model.helper;
/// <summary>
/// One good of a shop built from its table row (shop, mystery_shop, stair_shop, arena and league
/// shops): what it gives (ItemEntity), what it costs (CurrencyEntity, Price, with DiscountPrice a
/// percentage when Discount is 1) and its limits. RemainNum and IsLimite are set by
/// ShopDataManager from the server's counts.
/// </summary>
public class ShopItemEntity
{
    private int m_Id;
    private ShopItemType m_ShopType;
    private ItemEntity m_ItemEntity;
    private CurrencyEntity m_CurrencyEntity;
    private int m_Price;
    private int m_Discount;
    private int m_DiscountPrice;
    private int m_VipLevel;
    private int m_Level;
    private int m_BuyLevel;
    private int m_LeagueLevel;
    private int m_ArenaPrestige;
    private int m_MyselfGoodsMaxNum;
    /// <summary>
    /// Starts at 0, so a good whose count has not been set yet reads as having none left.
    /// </summary>
    private int m_RemainNum;
    private bool m_IsLimite;

    public ShopItemEntity(Property data, ShopItemType type)
    {
        // The shop kind comes from the caller, not from the row, so one row layout can serve
        // several shops.
        m_ShopType = type;
        m_Id = data.GetProperty<int>(PID.Id);
        m_ItemEntity = new ItemEntity(data.GetProperty<int>(PID.GoodsID), data.GetProperty<int>(PID.Quantity));
        m_CurrencyEntity = new CurrencyEntity(data.GetProperty<int>(PID.CostType));
        m_Price = data.GetProperty<int>(PID.Price);
        // Discount and DiscountPrice are both read whatever the Discount value is; the row alone
        // decides them.
        m_Discount = data.GetProperty<int>(PID.Discount);
        m_DiscountPrice = data.GetProperty<int>(PID.DiscountPrice);
        m_VipLevel = data.GetProperty<int>(PID.VIPLevel);
        m_Level = data.GetProperty<int>(PID.Level);
        // BuyLevel is filled from the OpenLevel column, and LeagueLevel on the next line from Lv,
        // so the property names do not match the table columns.
        m_BuyLevel = data.GetProperty<int>(PID.OpenLevel);
        m_LeagueLevel = data.GetProperty<int>(PID.Lv);
        m_ArenaPrestige = data.GetProperty<int>(PID.Arena);
        // MyselfGoodsMaxNum is filled from the SingleLimited column.
        m_MyselfGoodsMaxNum = data.GetProperty<int>(PID.SingleLimited);
    }

    public int Id
    {
        get { return m_Id; }
    }

    public ShopItemType ShopType
    {
        get { return m_ShopType; }
    }

    public ItemEntity ItemEntity
    {
        get { return m_ItemEntity; }
    }

    public CurrencyEntity CurrencyEntity
    {
        get { return m_CurrencyEntity; }
    }

    public int Price
    {
        get { return m_Price; }
    }

    public int Discount
    {
        get { return m_Discount; }
    }

    public int DiscountPrice
    {
        get { return m_DiscountPrice; }
    }

    public int VipLevel
    {
        get { return m_VipLevel; }
    }

    public int Level
    {
        get { return m_Level; }
    }

    public int BuyLevel
    {
        get { return m_BuyLevel; }
    }

    public int LeagueLevel
    {
        get { return m_LeagueLevel; }
    }

    public int ArenaPrestige
    {
        get { return m_ArenaPrestige; }
    }

    public int MyselfGoodsMaxNum
    {
        get { return m_MyselfGoodsMaxNum; }
    }

    public int RemainNum
    {
        get { return m_RemainNum; }
        set { m_RemainNum = value; }
    }

    public bool IsLimite
    {
        get { return m_IsLimite; }
        set { m_IsLimite = value; }
    }
}
