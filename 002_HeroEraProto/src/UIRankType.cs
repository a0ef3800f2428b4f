/// <summary>
/// Rank tabs start at 1, so LastTianTiRank follows as 3 and Max as 4.
/// </summary>
public enum UIRankType
{
	AllRank = 1,
	ExploitRank = 2,
    LastTianTiRank,
	Max
}
