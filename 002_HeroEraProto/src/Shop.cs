/// <summary>
/// Shop kinds of the ShopBaseConfig Type column: a Gold shop's goods come from the ShopGoods
/// table, the others' from the server.
/// </summary>
public class Shop
{
    public static class ShopType
    {
        public const int Server = 1;
        public const int Gold = 2;
    }
}
