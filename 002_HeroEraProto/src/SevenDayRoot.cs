using System.Collections.Generic;

/// <summary>
/// 七日活动根属性
/// </summary>
public class SevenDayRoot
{
    /// <summary>
    /// 当前日期key
    /// </summary>
    public int Key = 0;
    /// <summary>
    /// 七日活动Root,可以用来判断当前活动
    /// </summary>
    public Dictionary<int, List<int>> SevenDayRootDic = new Dictionary<int, List<int>>();
}
