namespace com.zalvevex.conquer.serverdata
{
    /// <summary>
    /// 玩家状态
    /// </summary>
    public enum PlayerState
    {
        /// <summary>
        /// The explicit values fix the numbers even if the members are reordered.
        /// </summary>
        StatePatrol = 0,        // 巡逻
        PrepareFightState = 1,  // 战斗准备
        FightState = 2          // 战斗
    }
}
