/// <summary>
/// Shop ids of the ShopBaseConfig table; ShopType_No is no shop selected.
/// </summary>
public enum AllShopType
{
    ShopType_No = 0,
    ShopType_101 = 101,
    ShopType_102 = 102,
    ShopType_103 = 103,
    ShopType_104 = 104,
    ShopType_105 = 105,
    ShopType_106 = 106,
    ShopType_107 = 107,
    ShopType_108 = 108,
}
