/// <summary>
/// Price table ids of the shops' refresh costs (ShopUIManage.GetBuyPrice(ID, Num)).
/// </summary>
public static class ShopCurrencyType
{
    public const int MaterialRefresh = 226;
    public const int MysteryRefresh = 227;
}
