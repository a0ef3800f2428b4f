/// <summary>
/// Only SUCCESS is 0, and UNKNOWN is negative. The members after ERROR404 continue implicitly:
/// CANCELLED = 4, NOTFOUND = 5.
/// </summary>
public enum EResult : int
{
    EN_RET_SUCCESS =  0,/// 成功
    EN_RET_FAILED  =  1,///失败
    EN_RET_UNKNOWN = -1, ///未知
    EN_RET_TIMEOUT = 2,/// 超时
    EN_RET_ERROR404 = 3, 
    /// <summary>
    /// Inserting an explicit value above would renumber this member and the next one.
    /// </summary>
    EN_RET_CANCELLED,
    EN_RET_NOTFOUND,
}
