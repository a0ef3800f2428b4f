/// <summary>
/// 成就系统页签ID
/// </summary>

public enum JumpWindowByID_Achievement:int
{
	/// <summary>
	/// IDs start at 1 and run up to TaskID_20 = 20.
	/// </summary>
	TaskID_1=1,//充值(充值次数)(充值金额)
	TaskID_2,//角色升级
	TaskID_3,//武将升级数量(良:数量 强:2数量 优:3数量)
	TaskID_4,//武将升级次数(良:次数 强:2次数 优:3次数)
	TaskID_5,//武将进阶(良进阶数量 强进阶数量 优进阶数量)
	TaskID_6,//武将取名
	TaskID_7,//出售物品总数量(良：数量 青：2数量 蓝：3数量)
	TaskID_8,//出售物品总次数(良：次数 青：2次数 蓝：3次数)
	TaskID_9,//制作物品总数量(良：数量 青：2数量 蓝：3数量)
	TaskID_10,//制作物品总次数(良：次数 青：2次数 蓝：3次数)
	TaskID_11,//通关副本次数（单人:次数 精英:次数 秘境:次数）
	TaskID_12,//铜雀台抽奖次数
	TaskID_13,//消耗金币总额(强化,进阶,复活)
	TaskID_14,//消耗兵力总额(副本:次数 钓一钓系统:次数 神话商店:次数)
	TaskID_15,//玩家累计竞技天梯次数
	TaskID_16,//玩家累计PK天梯次数
	TaskID_17,//	玩家战胜小怪数量

	TaskID_18,//累计巡逻时间
	TaskID_19,//中级研究最高等级
	TaskID_20,////玩家矿藏等级
	/// <summary>
	/// NO continues the numbering as 21. It is not 0.
	/// </summary>
	NO,//无
}
