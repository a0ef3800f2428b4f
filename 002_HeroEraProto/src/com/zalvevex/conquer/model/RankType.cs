namespace com.zalvevex.conquer.model
{
    /// <summary>
    /// 战力排行榜界面选择归属
    /// </summary>
    public enum RankType
    {
        /// <summary>
        /// The numbering starts at 1, so an unset field (0) matches no tab.
        /// </summary>
        LeagueRank = 1,                        // 联盟排行
        MyLeagueRank = 2,                  // 我的联盟排行
    }
}
