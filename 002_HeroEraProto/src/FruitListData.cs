/*
 * Describes one purchasable fruit entry built from a FruitList config row. The ID constructor
 * reads the name, big icon, price row ID and currency ID. The FruitPrice setter turns the price
 * row ID into an actual price and a CurrencyData. Any value whose row is missing keeps its field
 * default, such as the placeholder name and diamond currency.
 */
using UnityEngine;

/// <summary>
/// 果实列表Model
/// </summary>
public class FruitListData
{
    #region 成员变量

    /// <summary>果实ID</summary>
    private int fruitID = 0;

    /// <summary>果实价格</summary>
    private int fruitPrice = 0;

    /// <summary>果实名</summary>
    private string fruitName = "将魂果实";

    /// <summary>果实大图标</summary>
    private string fruitBigIcon = "ShenMiShu_Icom_GuoShi4";

    /// <summary>果实购买货币类型ID</summary>
    private int goodsBuyCurrencyID = 700006;

    /// <summary>果实购买货币数据</summary>
    private CurrencyData goodsBuyCurrencyData = new CurrencyData(CurrencyType.Diamond);

    #endregion

    #region 代码

    /// <summary>
    /// Keeps every default, including price 0 and diamond currency data.
    /// </summary>
    public FruitListData() { }

    /// <summary>
    /// 构造
    /// </summary>
    public FruitListData(int _ID)
    {
        // FruitID is stored first because the FruitList lookup on the next line reads the field.
        FruitID = _ID;
        Property FruitListData = Config.instance.GetRow(Config.Table.FruitList, this.fruitID);
        if (FruitListData != null)
        {
            FruitName = FruitListData.GetProperty<string>(PID.Name);
            FruitBigIcon = FruitListData.GetProperty<string>(PID.Big_Icon);
            // The value read here is a Price table key, not a price. The setter looks it up and
            // stores only the resolved price, so the key itself is not kept.
            FruitPrice = FruitListData.GetProperty<int>(PID.PriceID);
            // The currency ID is read from the row's Icon column.
            GoodsBuyCurrencyID = FruitListData.GetProperty<int>(PID.Icon);
        }
    }

    #region 属性

    /// <summary>
    /// 果实ID
    /// </summary>
    public int FruitID
    {
        get { return fruitID; }
        private set { fruitID = value; }
    }

    /// <summary>
    /// 果实价格
    /// </summary>
    public int FruitPrice
    {
        get { return fruitPrice; }
        private set
        {
            // The Price row is keyed by the given ID and 0. When it is missing, fruitPrice and
            // GoodsBuyCurrencyData keep their current values.
            Property currency = Config.Instance.GetRow(Config.Table.Price, value, 0);
            if (currency != null)
            {
                fruitPrice = currency.GetProperty<int>(PID.Price);
                GoodsBuyCurrencyData = new CurrencyData(currency.GetProperty<int>(PID.Type));
            }
        }
    }

    /// <summary>
    /// 果实名
    /// </summary>
    public string FruitName
    {
        get { return fruitName; }
        private set { fruitName = value; }
    }

    /// <summary>
    /// 果实大图标
    /// </summary>
    public string FruitBigIcon
    {
        get { return fruitBigIcon; }
        private set { fruitBigIcon = value; }
    }

    /// <summary>
    /// 购买货币类型ID
    /// </summary>
    public int GoodsBuyCurrencyID
    {
        get { return goodsBuyCurrencyID; }
        private set { goodsBuyCurrencyID = value; }
    }

    /// <summary>
    /// 购买货币数据
    /// </summary>
    public CurrencyData GoodsBuyCurrencyData
    {
        get { return goodsBuyCurrencyData; }
        private set { goodsBuyCurrencyData = value; }
    }

    #endregion

    #endregion
}
