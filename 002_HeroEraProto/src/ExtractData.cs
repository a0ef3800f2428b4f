/*
 * Holds an extraction count and derives a cost type from it: 5 or more gives type 1, fewer gives
 * 0. The cost icon is read from item row 700005. Any failure there is logged and swallowed,
 * leaving the icon null.
 */
using UnityEngine;
using System;

public class ExtractData
{
    public string extractCostIcon;
    public int extractCostType;

    public int extractTimes;

    public ExtractData()
    {
    }
    public ExtractData(int extractTimes)
    {
        try
        {
            this.extractTimes = extractTimes;
            if (extractTimes >= 5)
            {
                extractCostType = 1;
            }
            else
            {
                extractCostType = 0;
            }

            extractCostIcon=Config.Instance.GetRow(Config.Table.item,700005).GetProperty<string>(PID.Icon);
        }
        catch (Exception)
        {
            Logger.Log("读取不到ID 700005（金币） 的道具配置表信息");
        }
    }

}
