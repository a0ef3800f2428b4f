using UnityEngine;

/// <summary>Utils' checks of what the player holds (BagDataManager counts items and currencies).</summary>
public partial class Utils
{
    /// <summary>
    /// Whether the player holds cost of the currency; if not and showTip (unless the caller passes
    /// false, as the silent prompt checks do), a tip tells held/needed.
    /// </summary>
    public static bool CheckCostCondition(CurrencyType type, long cost, bool showTip = true)
    {
        return CheckHeld((int)type, cost, showTip);
    }

    public static bool CheckCostCondition(CurrencyEntity cost, bool showTip = true)
    {
        return CheckHeld(cost.Id, cost.Count, showTip);
    }

    /// <summary>Whether the player holds num of the item; a tip tells held/needed when not.</summary>
    public static bool CheckGoodsEnough(int itemId, int num)
    {
        return CheckHeld(itemId, num, true);
    }

    static bool CheckHeld(int itemId, long needed, bool showTip)
    {
        long held = MonoSingleton<BagDataManager>.instance.GetPropNum(itemId);
        if (held >= needed)
        {
            return true;
        }
        if (showTip)
        {
            Property item = Config.instance.GetTabelInID(itemId);
            string name = item == null ? itemId.ToString() : item.GetProperty<string>(PID.Name, itemId.ToString());
            UITipManager.Instance().ShowText(string.Format("{0} {1}/{2}", name, held, needed));
        }
        return false;
    }
}
