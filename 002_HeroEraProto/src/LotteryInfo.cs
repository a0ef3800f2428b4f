/*
 * Holds plain fields for one drawn item. The constructor starts the icon and bottom strings empty
 * and the count at 1.
 */
using System;

public class LotteryInfo
{
    public bool is_fenjie;
    public int Type;
    public int GoodsID = 1;
    public int ItemID = 1;
    public string LotteryIcon;
    public string LotteryBottom;
    public int LotteryNum;
    public int LotteryQuality = 1;
    public LotteryInfo()
    {
        this.LotteryIcon = string.Empty;
        this.LotteryBottom = string.Empty;
        this.LotteryNum = 1;
    }
}
