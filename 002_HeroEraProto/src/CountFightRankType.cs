/// <summary>
/// Country battle rank lists. The values sent to the server are the CrossRankType values:
/// the main list is the exploit rank, a small city asks for its attack or defence rank and a
/// big city for its score rank. RankType_SmallCity names the window mode only.
/// </summary>
public enum CountFightRankType
{
    RankType_Main = 1,
    RankType_SmallCity = 2,
    AttSmallRank = 2,
    DefSmallRank = 3,
    RankType_BigCity = 4,
}
