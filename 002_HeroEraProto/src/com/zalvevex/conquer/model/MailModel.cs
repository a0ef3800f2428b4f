/*
 * Battle-report filter values, plus a plain pair holding a reward item's ID and count.
 */
namespace com.zalvevex.conquer.model
{
    /// <summary>
    /// 战报界面筛选
    /// </summary>
    public enum ReportType
    {
        Report_All = 1,         //所有战报
        Report_League = 2,      //联盟战报
    }

public struct RewardsRecord 
{
    public int itemID;
    public int itemCount;
}
}
