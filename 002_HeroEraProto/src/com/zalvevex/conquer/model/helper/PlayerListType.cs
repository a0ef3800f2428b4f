namespace com.zalvevex.conquer.model.helper
{
    /// <summary>
    /// 搜索玩家列表（抢夺或者恢复）
    /// </summary>
    public enum PlayerListType
    {
        /// <summary>
        /// The explicit values start at 0, so an unset field selects DefendType.
        /// </summary>
        DefendType =0,//掠夺
        OnlinePlayType = 1 //剿灭
    }
}
