/// <summary>
/// Max (3) equals the number of list types and can size per-type arrays.
/// </summary>
public enum ERelationShipType
{
	EN_FRIEND = 0, // 好友
	EN_ENEMY = 1, // 仇敌
	EN_BLACKLIST = 2, // 人妖名单
	Max = 3,//列表类型总数
}
