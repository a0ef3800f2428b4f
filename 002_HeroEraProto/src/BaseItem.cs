/*
 * Holds one item's static description, read by GreateBaseItem from the config table row for its
 * ID, and defines how items are ordered when sorted. Both constructors install the same default
 * texts and food attribute array; the ID constructor then overwrites them from config when a row
 * exists. Config-derived properties have private setters, so after loading only IsPrompt,
 * ItemNames, ItemNum and UseMaxNumber can be changed from outside. ItemName returns the stored
 * name either plain or wrapped in a tag chosen by quality.
 */
using System;

public class BaseItem : IComparable
{
    /// <summary>
    /// Starts as a two-element array and is replaced wholesale by the Attr_Id column when config
    /// loads.
    /// </summary>
    private int[] foodAttr;
    private int itemBuy_Diamond;
    private int itemBuy_Gold;
    private string itemBottom;
    private string itemDescription;
    private int itemID;
    private string itemIcon;
    private string itemName;
    private int m_IsPrompt;
    private int itemMaxNum;
    private int m_ItemNum;
    private string m_ItemNames;
    private int m_UseMaxNumber;
    private int itemPriority;
    private int itemQuality;
    private string itemPurpose;
    private int itemSell_ID;
    private int itemSell_Num;
    private int itemSkipID;
    private int itemType;
    private int itemUse;
    private int itemUse_ID;
    private int itemUse_IndexID;
    private int itemUse_Limit;
    private int itemUse_Num;

    /// <summary>
    /// These defaults remain whenever no config row is loaded. BagItem and CurrencyData run this
    /// constructor and then call GreateBaseItem themselves.
    /// </summary>
    public BaseItem()
    {
        this.itemIcon = "Icon";
        this.itemBottom = "Bottom";
        this.itemPurpose = "用途";
        this.itemName = "棒棒糖";
        this.itemDescription = "描述";
        this.foodAttr = new int[] { 0x66, 6 };
    }

    /// <summary>
    /// Sets the same defaults as the parameterless constructor before loading, so a missing row
    /// still leaves an object with texts in place and ItemID 0.
    /// </summary>
    public BaseItem(int ID)
    {
        this.itemIcon = "Icon";
        this.itemBottom = "Bottom";
        this.itemPurpose = "用途";
        this.itemName = "棒棒糖";
        this.itemDescription = "描述";
        this.foodAttr = new int[] { 0x66, 6 };
        this.GreateBaseItem(ID);
    }

    /// <summary>
    /// Sorts by ascending ItemPriority, then descending ItemUse, then ascending ItemType, then
    /// ascending ItemID. For example, priorities 2 and 1 put the priority-1 item first whatever the
    /// other fields are. Null or a non-BaseItem compares greater, and any exception is rethrown as
    /// a plain Exception that carries only the original message.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
        int num;
        try
        {
            BaseItem item = obj as BaseItem;
            if (item == null)
            {
                return 1;
            }
            if (this.ItemPriority == item.ItemPriority)
            {
                if (this.ItemUse == item.ItemUse)
                {
                    if (this.ItemType == item.ItemType)
                    {
                        return this.ItemID.CompareTo(item.ItemID);
                    }
                    num = this.ItemType;
                    return num.CompareTo(item.ItemType);
                }
                // The operands are reversed here, which is what makes higher ItemUse values sort
                // earlier.
                num = item.ItemUse;
                return num.CompareTo(this.ItemUse);
            }
            return this.ItemPriority.CompareTo(item.ItemPriority);
        }
        catch (Exception exception)
        {
            throw new Exception(exception.Message);
        }
    }

    /// <summary>
    /// Fills every config field from the table row for ID. With no row nothing changes, not even
    /// ItemID. The name is written both to itemName, which ItemName() formats, and to the public
    /// ItemNames.
    /// </summary>
    public void GreateBaseItem(int ID)
    {
        Property tabelInID = Config.instance.GetTabelInID(ID);
        if (tabelInID != null)
        {
            this.ItemID = ID;
            this.itemName = tabelInID.GetProperty<string>(PID.Name);
            this.ItemNames = tabelInID.GetProperty<string>(PID.Name);
            this.ItemQuality = tabelInID.GetProperty<int>(PID.Quality);
            this.ItemDescription = tabelInID.GetProperty<string>(PID.Description);
            this.ItemPurpose = tabelInID.GetProperty<string>(PID.Purpose);
            this.ItemType = tabelInID.GetProperty<int>(PID.Type);
            this.ItemMaxNum = tabelInID.GetProperty<int>(PID.Num);
            this.ItemUse = tabelInID.GetProperty<int>(PID.Use_Type);
            this.ItemSell_ID = tabelInID.GetProperty<int>(PID.Sell);
            this.ItemSell_Num = tabelInID.GetProperty<int>(PID.Sell_Num);
            this.ItemBuy_Gold = tabelInID.GetProperty<int>(PID.GoldBuyPrice);
            this.ItemBuy_Diamond = tabelInID.GetProperty<int>(PID.DiamondBuyPrice);
            this.ItemUse_Limit = tabelInID.GetProperty<int>(PID.UseNeedItem);
            this.ItemUse_ID = tabelInID.GetProperty<int>(PID.EffectID);
            this.ItemUse_Num = tabelInID.GetProperty<int>(PID.EffectValue);
            this.ItemUse_IndexID = tabelInID.GetProperty<int>(PID.IndexID);
            this.ItemIcon = tabelInID.GetProperty<string>(PID.Icon);
            this.ItemBottom = tabelInID.GetProperty<string>(PID.Bottom);
            this.ItemSkipID = tabelInID.GetProperty<int>(PID.Skip);
            this.ItemPriority = tabelInID.GetProperty<int>(PID.Priority);
            this.UseMaxNumber = tabelInID.GetProperty<int>(PID.Use_number);
            // The table's array replaces the default foodAttr array entirely.
            this.FoodAttr = tabelInID.GetProperty<int[]>(PID.Attr_Id);
            this.IsPrompt = tabelInID.GetProperty<int>(PID.IsPrompt);
        }
    }

    /// <summary>
    /// With UseColor false it returns the raw name. Otherwise it wraps the name in the bracket tag
    /// for quality 1 to 4, and any other quality reuses the quality-1 tag. It reads the private
    /// itemName, so setting ItemNames does not change this result.
    /// </summary>
    public string ItemName(bool UseColor = true)
    {
        if (UseColor)
        {
            switch (this.ItemQuality)
            {
                case 1:
                    return string.Format("[1f9d15]{0}[-]", this.itemName);
                   
                case 2:
                    return string.Format("[0c9ad2]{0}[-]", this.itemName);
                  
                case 3:
                    return string.Format("[9c4edf]{0}[-]", this.itemName);
                    
                case 4:
                    return string.Format("[eb831d]{0}[-]", this.itemName);
                   
                default:
                    return string.Format("[1f9d15]{0}[-]", this.itemName);
                    
            }
        }
        return this.itemName;
    }

    public int IsPrompt
    {
        get
        {
            return this.m_IsPrompt;
        }
        set
        {
            this.m_IsPrompt = value;
        }
    }

    public int[] FoodAttr
    {
        get
        {
            return this.foodAttr;
        }
        private set
        {
            this.foodAttr = value;
        }
    }

    public int ItemBuy_Diamond
    {
        get
        {
            return this.itemBuy_Diamond;
        }
        private set
        {
            this.itemBuy_Diamond = value;
        }
    }

    public int ItemBuy_Gold
    {
        get
        {
            return this.itemBuy_Gold;
        }
        private set
        {
            this.itemBuy_Gold = value;
        }
    }

    public string ItemBottom
    {
        get
        {
            return this.itemBottom;
        }
        private set
        {
            this.itemBottom = value;
        }
    }

    public string ItemDescription
    {
        get
        {
            return this.itemDescription;
        }
        private set
        {
            this.itemDescription = value;
        }
    }

    /// <summary>
    /// Stays 0 until GreateBaseItem finds a config row; only that method assigns it.
    /// </summary>
    public int ItemID
    {
        get
        {
            return this.itemID;
        }
        private set
        {
            this.itemID = value;
        }
    }

    public string ItemIcon
    {
        get
        {
            return this.itemIcon;
        }
        private set
        {
            this.itemIcon = value;
        }
    }

    public int ItemMaxNum
    {
        get
        {
            return this.itemMaxNum;
        }
        private set
        {
            this.itemMaxNum = value;
        }
    }

    public int ItemNum
    {
        get
        {
            return this.m_ItemNum;
        }
        set
        {
            this.m_ItemNum = value;
        }
    }

    /// <summary>
    /// A publicly settable copy of the config name, stored separately from the field that
    /// ItemName() formats.
    /// </summary>
    public string ItemNames
    {
        get
        {
            return this.m_ItemNames;
        }
        set
        {
            this.m_ItemNames = value;
        }
    }

    public int ItemPriority
    {
        get
        {
            return this.itemPriority;
        }
        private set
        {
            this.itemPriority = value;
        }
    }

    public int ItemQuality
    {
        get
        {
            return this.itemQuality;
        }
        private set
        {
            this.itemQuality = value;
        }
    }

    public string ItemPurpose
    {
        get
        {
            return this.itemPurpose;
        }
        private set
        {
            this.itemPurpose = value;
        }
    }

    public int ItemSell_ID
    {
        get
        {
            return this.itemSell_ID;
        }
        private set
        {
            this.itemSell_ID = value;
        }
    }

    public int ItemSell_Num
    {
        get
        {
            return this.itemSell_Num;
        }
        private set
        {
            this.itemSell_Num = value;
        }
    }

    public int ItemSkipID
    {
        get
        {
            return this.itemSkipID;
        }
        private set
        {
            this.itemSkipID = value;
        }
    }

    public int ItemType
    {
        get
        {
            return this.itemType;
        }
        private set
        {
            this.itemType = value;
        }
    }

    public int ItemUse
    {
        get
        {
            return this.itemUse;
        }
        private set
        {
            this.itemUse = value;
        }
    }

    public int ItemUse_ID
    {
        get
        {
            return this.itemUse_ID;
        }
        private set
        {
            this.itemUse_ID = value;
        }
    }

    public int ItemUse_IndexID
    {
        get
        {
            return this.itemUse_IndexID;
        }
        private set
        {
            this.itemUse_IndexID = value;
        }
    }

    public int ItemUse_Limit
    {
        get
        {
            return this.itemUse_Limit;
        }
        private set
        {
            this.itemUse_Limit = value;
        }
    }

    public int ItemUse_Num
    {
        get
        {
            return this.itemUse_Num;
        }
        private set
        {
            this.itemUse_Num = value;
        }
    }

    /// <summary>
    /// Loaded from the Use_number column, but unlike most config fields its setter is public.
    /// </summary>
    public int UseMaxNumber
    {
        get
        {
            return this.m_UseMaxNumber;
        }
        set
        {
            this.m_UseMaxNumber = value;
        }
    }
}
