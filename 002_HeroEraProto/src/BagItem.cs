/*
 * A bag entry: a BaseItem loaded from config, plus the server uID, the current count and two
 * selection flags. It orders items the same way as BaseItem.CompareTo, except that an exception
 * during comparison returns 0 instead of propagating.
 */
using System;

public class BagItem : BaseItem
{
    private bool m_IsSelect;
    private bool m_IsGeneralSelect;
    private int m_ItemNowNum;
    private long m_uID;

    public BagItem()
    {
    }

    /// <summary>
    /// Sorts by ascending ItemPriority, then descending ItemUse, then ascending ItemType and
    /// ItemID. For example, equal priorities with uses 2 and 1 put the use-2 item first. A
    /// non-BaseItem compares greater.
    /// </summary>
    public override int CompareTo(object obj)
    {
        try
        {
            int num;
            BaseItem item = obj as BaseItem;
            if (item == null)
            {
                return 1;
            }
            if (base.ItemPriority == item.ItemPriority)
            {
                if (base.ItemUse == item.ItemUse)
                {
                    if (base.ItemType == item.ItemType)
                    {
                        return base.ItemID.CompareTo(item.ItemID);
                    }
                    num = base.ItemType;
                    return num.CompareTo(item.ItemType);
                }
                num = item.ItemUse;
                return num.CompareTo(base.ItemUse);
            }
            return base.ItemPriority.CompareTo(item.ItemPriority);
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Config fields are loaded first through GreateBaseItem. If no row exists for id, ItemID stays
    /// 0 and the defaults remain, but the count and uID are still set.
    /// </summary>
    public void InitData(long uID, int num, int id)
    {
        base.GreateBaseItem(id);
        this.ItemNowNum = num;
        this.uID = uID;
    }

    public bool IsGeneralSelect
    {
        get
        {
            return this.m_IsGeneralSelect;
        }
        set
        {
            this.m_IsGeneralSelect = value;
        }
    }

    public bool IsSelect
    {
        get
        {
            return this.m_IsSelect;
        }
        set
        {
            this.m_IsSelect = value;
        }
    }

    public int ItemNowNum
    {
        get
        {
            return this.m_ItemNowNum;
        }
        set
        {
            this.m_ItemNowNum = value;
        }
    }

    public long uID
    {
        get
        {
            return this.m_uID;
        }
        set
        {
            this.m_uID = value;
        }
    }
}
