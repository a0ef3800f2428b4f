/// <summary>The tab that JL_Shop opens on (its first argument): 1 is the item (diamond) shop.</summary>
public enum SHOPPANALTAG
{
    ITEM_SHOP_TAG = 1,
}
