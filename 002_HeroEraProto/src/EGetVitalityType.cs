/// <summary>
/// The values are explicit. default(EGetVitalityType) is EN_GRAY (0), not None.
/// </summary>
public enum EGetVitalityType
{
	EN_GRAY			= 0,// 置灰不可点击	
	EN_VITALITY_GET_AVAILABLE	= 1,// 可用
	EN_VITALITY_GET_TIMES_FULL	= 2,// 次数用尽器
	EN_VITALITY_GET_OVER 		= 3,// 已过期	
	/// <summary>
	/// The invalid marker is 4, not 0, so a zeroed field reads as EN_GRAY.
	/// </summary>
	None 						= 4,//无效
}
