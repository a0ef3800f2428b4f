public enum GuideSkipCondition : int
{
	/// <summary>
	/// GSC_NONE is 0. The rest follow implicitly, for example GSC_HAVE_HERO = 9 and YEWAITONGGUAN =
	/// 20.
	/// </summary>
	GSC_NONE = 0,
	GSC_ONE_HERO_PATROL, //第一个武将出巡
	GSC_TWO_HERO_PATROL, //第二个武将出巡
	GSC_BU_HERO_SHANGZHEN, //捕 武将上阵帅才 选中
	GSC_GONG_HERO_SHANGZHEN, //攻 武将上阵领军 选中
	GSC_QI_HERO_SHANGZHEN, //骑 武将上阵先锋 选中
	/// <summary>
	/// The digits in these names are part of the identifier, not the member's value. That value is
	/// still its position.
	/// </summary>
	GSC_SHIBING_IDid210002, //军队 骑兵 选中
	GSC_SHIBING_IDid210001, //军队 步兵 选中
	GSC_SHIBING_IDid210003, //军队 弓箭手选中
	GSC_HAVE_HERO, //获得一个武将时
	HERO_LEVELUP, //完成武将升级
	SOLIDER_LEVELUP, //完成兵种升级
	EVOLUTION_SOLDER, //完成兵种进阶
	STRONG_HERO, //强化武将
	HERO_LEVEL_NUM, //升级武将
	HERO_SRONG_NUM, //武将强化
	SOLIER_SHANGZHEN, //士兵上阵
	LEVEL_PASS,   //副本通关
	LV_PLAYER,//玩家升级
	HERO_SHANGZHENG,  //武将上阵
	YEWAITONGGUAN,  //野外据点通关
}
