/// <summary>
/// GFC_NONE is 0 and the rest follow implicitly up to GFC_GUANQIATONGGUAN = 10.
/// </summary>
public enum GuideFinsheCondition : int
{
	GFC_NONE = 0, //无
	GFC_CLOSE_PREFAB, //关闭预设关闭预设关闭预设
	GFC_SMALL_CROPS, //完成小剪刀
	GFC_BIG_CROPS, //完成大剪刀
	GFC_FINSHE_CITYWAR, //完成据点战
	GFC_HAVE_HERO,//获得武将
	GFC_HERO_LEVEL_NUM, //武将等级数量达成
	GFC_HERO_STRONG_NUM,	//武将强化数量达成
	GFC_SAVE_BUZHEN, 			//是否点击保存布阵
	GFC_SOLIDER_LEVEL, //是否军队升级
	GFC_GUANQIATONGGUAN
	
}
