/// <summary>
/// Price table ids of the rob granary purchases, passed straight to ShopUIManage.GetBuyPrice.
/// </summary>
public static class ShopID
{
    public const int Robbery_Fight = 21;        //购买劫粮次数
    public const int refreshrRobbery = 22;      //刷新劫粮列表
    public const int MakeUpRevenge = 23;        //购买复仇次数
}
