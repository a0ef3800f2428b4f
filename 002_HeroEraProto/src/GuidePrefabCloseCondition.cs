/// <summary>
/// Close conditions valued 0 to 3, with GPCC_NONE as the default 0.
/// </summary>
public enum GuidePrefabCloseCondition : int
{
	GPCC_NONE = 0,
	GPCC_CLICK,
	GPCC_TIME,
	GPCC_SHOW
}
