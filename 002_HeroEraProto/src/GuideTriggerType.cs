public enum GuideTriggerType : int
{
	/// <summary>
	/// GTT_NONE is 0, so an unset trigger means none.
	/// </summary>
	GTT_NONE = 0,
	GTT_LEVEL, //完成某个关卡     
	GTT_MONSTEREVENT, //怪物对象出现                       
	GTT_PASSLEVEL, //进入某个关卡
	GTT_CHANGEMAP, //进入新地图
	GTT_HERO, //等级达到武将数量
	GTT_WILDMAP, //进入战场 
}
