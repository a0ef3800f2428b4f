/*
 * Holds which tab a shop screen opens on and which shop IDs it lists, both loaded from one row of
 * the ShopUIConfig table.
 */
using UnityEngine;
//=================================
//商店UI
//用来存储商店的UI信息
//==================================
public class ShopUIData
{
    /// <summary>
    /// 入口打开哪个标签
    /// </summary>
    private int entyID = 1;
    /// <summary>
    /// 显示的商店ID列表
    /// </summary>
    private int[] showShopIDArr = { 101, 102, 103 };
    public ShopUIData()
    {

    }
    //完成数据初始化
    public ShopUIData(int ID)
    {
        Property ShopUIProper = Config.instance.GetRow(Config.Table.ShopUIConfig, ID);
        // Without a matching row, the object keeps entry tab 1 and shops 101, 102 and 103, and
        // only an error is logged.
        if (ShopUIProper != null)
        {
            EntyID = ID;
            ShowShopIDArr = ShopUIProper.GetProperty<int[]>(PID.ShopID);
        }
        else
        {
            Logger.LogError("商店UI配置表,没有发现ID:" + ID + ",请检查配表。");
        }
    }
    #region 属性方法
    public int EntyID
    {
        get
        {
            return entyID;
        }

        private set
        {
            entyID = value;
        }
    }

    public int[] ShowShopIDArr
    {
        get
        {
            return showShopIDArr;
        }

        private set
        {
            showShopIDArr = value;
        }
    }
    #endregion
}
