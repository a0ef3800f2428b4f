using System.Net.Sockets;
using UnityEngine;
using Sellelio.Unity.Net.Client;

public delegate void MsgHandle(Sellelio.Unity.Net.Client.ProtobufCommand protobufCommand);
//通讯状态
public enum NetWorkState
{
	/// <summary>
	/// Zero is the default, so an unset state reads as INVALID.
	/// </summary>
	INVALID = 0,         //Invalidate
	CONNECTING = 1,      //正在尝试连接
	UNCONNECTED = 2,     //已和服务器断开链接
	CONNECTED = 3,       //已连接，心跳有回应
}
public enum NET_STATE
{
    NET_CONNECT = 1,
    NET_RECONNECT = 2,
    NET_RELOGIN = 3,
};
//消息状态
public enum MsgState
{
	Send = 0,
	WaitBack,
	TimeOut,		// 超时
	/// <summary>
	/// Per its note, a check that finds this state sends one heartbeat each time.
	/// </summary>
	HeartbeatOver,	// 心跳包超时(每次检查到此状态则发送一次)
	Back,
	SendFailed,		// 发送失败
}
//模块类型List
public enum ModuleType
{
	General = 1,   //武将
	Soldier,        //护兵
	Equip,          //装备
	Bag,            //背包
	Arena,          //竞技场
	Stairs,         //通天塔
	League,         //结盟
	Level,          //关卡副本
	SevenDays,       // 七天活动
	Vip,            //Vip
	Sign,           //签到
	Shop,           //商店
	Rank,           //排行榜
	Active,         //周活动
	GeneralGrow,    //武将培养
	RoutineWork,    //日常工作
	FightRetreat,   //战功回退
	MaterialShop,   //材料商店
	MysteryShop,	//神秘商店
	Friend,         //好友
	EMail,          //邮件
	/// <summary>
	/// Values jump from 21 to 23 here, so 22 is not a member; later entries are pinned explicitly
	/// and do not shift if earlier ones change.
	/// </summary>
	WorldBoss = 23, // 世界BOSS
	Fuli = 24,		// 福利
	SEVEN = 25,		// 七天活动
    Charge = 26,    // 充值
    Formation = 27, // 阵法
	HeroInBuild = 28,	// 武将养成
	Holiday = 31,		// 假日活动
	Operate = 32,		// 运营活动
	RankKing = 33,	// 王者争霸

	ComradeFriend = 34,	//战友
	/// <summary>
	/// Marks a message that belongs to no module, distinct from every real module value.
	/// </summary>
	No = 35,	// 没有模块的消息

}
