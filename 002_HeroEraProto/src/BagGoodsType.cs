/// <summary>
/// Bag categories. An item's category is its id divided by 100000 (BagDataManager.GetTypeByID):
/// 4 equipment, 5 goods, 6 food. JL_Gift is the item type (ItemType column) of a merchant card.
/// </summary>
public enum BagGoodsType
{
    Unknown = 0,
    JL_ArmsEquip = 4,
    JL_Goods = 5,
    JL_Food = 6,
    JL_Gift = 8,
}
