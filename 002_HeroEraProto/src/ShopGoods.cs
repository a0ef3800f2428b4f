/*
 * Holds one shop item's configuration, filled from a Property bag when the object is built, and
 * defines a sort order so that lists of items can be sorted with discounted items last.
 */
using System;
using UnityEngine;

/// <summary>
/// 天天特价和每日限购配置结构
/// </summary>
public class ShopGoods : IComparable
{
	#region members
		
	public int ID;  
	public int nameID;          
	public int goodsID;      
	public int type;   
	public int costType;   
	public int price;      
	public int discount;
	public int disPrice;
	public int single;
	public int server;
	public int vipLimit;
	public int timeID1;
	public int timeID2;
	public int label;

	#endregion
		
	#region function

	/// <summary>
	/// The constructor only calls Init, so every field is filled from prop before the object is
	/// used.
	/// </summary>
	public ShopGoods(Property prop)
	{
		Init(prop);
	}
	
	private void Init(Property prop)
	{
        // Each field is read as an int by its PID key, with 0 passed as the second argument to
        // GetProperty.
        this.ID = prop.GetProperty<int>(PID.Id, 0);   
        this.nameID = prop.GetProperty<int>(PID.NameID, 0); 
        this.goodsID = prop.GetProperty<int>(PID.GoodsID, 0);
        this.type = prop.GetProperty<int>(PID.Type, 0);
        this.costType = prop.GetProperty<int>(PID.CostType, 0);       
        this.price = prop.GetProperty<int>(PID.Price, 0);          
        this.discount = prop.GetProperty<int>(PID.Discount, 0);   
        this.disPrice = prop.GetProperty<int>(PID.DiscountPrice, 0);
        this.single = prop.GetProperty<int>(PID.SingleLimited, 0);     
        this.server = prop.GetProperty<int>(PID.ServerLimited, 0);     
        this.vipLimit = prop.GetProperty<int>(PID.VIPLevel, 0);
        this.timeID1 = prop.GetProperty<int>(PID.TimeID1, 0);        
        this.timeID2 = prop.GetProperty<int>(PID.TimeID2, 0);         
        this.label = prop.GetProperty<int>(PID.Label, 0);                      
	}
	
	/// <summary>
	/// Orders items by type, then ID, both descending. Discounted items come after
	/// undiscounted ones.
	/// </summary>
	public int CompareTo(object obj)
	{
        // A null argument returns -1, so null sorts after any item.
        if(obj == null)
        {
            return -1;
        }

        int ret;

        try
        {
            // If obj is not a ShopGoods, lObj is null and the next line throws; the catch below
            // rethrows it as a plain Exception carrying only the message.
            ShopGoods lObj = obj as ShopGoods;
            // This is true when both items are discounted or both are not, for example discounts 0
            // and 0, or 5 and 10.
            if ((0 == this.discount) == (0 == lObj.discount))
            {
                if (this.type == lObj.type)
                {
                    // Equal IDs give 0.
                    ret = this.ID > lObj.ID ? -1 : (this.ID == lObj.ID ? 0 : 1);
                }
                else
                {
                    // The types differ here, so >= acts as >; for example, type 3 against type 1
                    // gives -1, which places type 3 first.
                    ret = this.type >= lObj.type ? -1 : 1;
                }
            }
            else
            {
                // Exactly one of the two items is discounted; that one comes later.
                ret = 0 == this.discount ? -1 : 1;
            }
        }
        catch (Exception e)
        {
            throw new Exception(e.Message);
        }

        return ret;
    }
	#endregion
}
