namespace com.zalvevex.conquer.model
{
    /// <summary>
    /// 历练记录
    /// </summary>
    public enum RecordType
    {
        /// <summary>
        /// The numbering starts at 1, so 0 is not a record kind. Rank_King follows at 4.
        /// </summary>
        Record_MysteryTree = 1,                       //神秘树信息
        Record_League = 2,                      // 联盟藏宝库占领记录
        Record_Country = 3,             //中立领地占领记录
        Rank_King = 4,
    }
}
