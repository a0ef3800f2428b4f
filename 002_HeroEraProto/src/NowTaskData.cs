/// <summary>
/// 活动类别(主要实现类)
/// </summary>
public enum NowTaskType
{
    /// <summary>
    /// 日常任务
    /// </summary>
    _ToDay = 1,

    /// <summary>
    /// 成就任务
    /// </summary>
    _Achievement,
};

/// <summary>
/// 窗口操作:退出当前界面,进入另外一个界面
/// 如果是打开的是情缘界面,args的格式为:id, state。分别为武将id和情缘状态
/// </summary>
public struct OpanWin_OutFight
{
    // 退出后进入的界面
    public WinID NextOpenWin;
    // 参数列表
    public object[] args;
};
