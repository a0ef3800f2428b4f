/// <summary>
/// Four grid groups valued 0 to 3; EN_GGT_MAX_NUM is 4, their count.
/// </summary>
public enum EGridGroupType
{
	EN_GGT_READY,
	EN_GGT_FIRST,
	EN_GGT_SECOND,
	EN_GGT_THIRD,
	EN_GGT_MAX_NUM,
}
