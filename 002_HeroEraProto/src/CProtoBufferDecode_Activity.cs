/*
 * Decodes activity and event payloads from the server. Transform reads the command id from the
 * message head and picks the protobuf-net message type mapped to that id. It then deserializes the
 * stream into that type and wraps head and message together in a ProtobufCommand. Ids with no case
 * give null, so the caller has to handle a missing result. Several ids share one message type, and
 * the sibling decoders map the same enum members to other types, so the head travels with the
 * message to let handlers tell them apart.
 */
using System.IO;
using Sellelio.Unity.Net.Client;
using HeroEraProto;

/// <summary>
/// Implements ProtobufTransform with a single Transform method and keeps no fields, so each result
/// depends only on the head and stream passed in.
/// </summary>
public class CProtoBufferDecode_Activity : ProtobufTransform
{
	public CProtoBufferDecode_Activity()
	{
	}
	
	/// <summary>
	/// Each case returns at once, so there is no fall-through and the order of cases in the source
	/// has no effect. The stream is read only when a case matches, so an unknown id leaves it
	/// untouched.
	/// </summary>
	public ICommand Transform(MessageHead head, Stream stream)
	{
		// CommandId is cast to cmd.CmdMainType without a check; a number that names no enum member
		// still casts and simply matches no case.
		switch ((cmd.CmdMainType)head.CommandId)
		{
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER: //--登陆签到
				// Example: a head whose CommandId equals ROOTLOGIN_CS_MAIN_CLIENTVER yields a
				// ProtobufCommand holding an EveryDaySignInfoReturn here, while
				// CProtoBufferDecode_Bag maps the same member to Send_CommonItem_ToCC, so which
				// decoder gets the message decides its type.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.EveryDaySignInfoReturn>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN://--登陆签到
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.EveryDayTodaySignReturn>(stream));
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME://--登陆签到
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.EveryDayFetchRewardReturn>(stream));
			case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM://--登陆签到
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.EveryDayAddSignReturn>(stream));
			
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE://--七天登陆
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.SevenDayPresntInfoReturn>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY://--七天登陆
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.SevenDayFetchReturn>(stream));
			////////////////--在线领取
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_ENEMY://--请求领取
				// From here the members come from the ROOTFRIEND, ROOTPACKETITEM and ROOTSYSTEM
				// groups. The decoder uses them only as numeric keys, and the message type is
				// fixed by each case body, not by the member's prefix.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.OnlineRewardInfoReturn>(stream));
			
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_BLACK://--领取
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.OnlineRewardFetchReturn>(stream));
			////////////////--首次充值
			case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_REQ_INFO://--请求
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.FetchFirstRewardRet>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO://--领取
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.FirstRechargeInfoRet>(stream));
			////////////////--累计充值
			case cmd.CmdMainType.ROOTFRIEND_CS_BATTLE://--请求信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetTotalRechargeInfo>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE:
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetTotalConsumeInfo>(stream));
			
			////////////////--累计消费
			case cmd.CmdMainType.ROOTFRIEND_CS_OPEN_MYSFRUIT:
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetFetchTotalRecharge>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_GET_OTHERMYSTREE://--领取
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetFetchTotalConsume>(stream));
			case cmd.CmdMainType.ROOTPACKETITEM_CS_ADVANCED_EQUIP://--等级，VIP礼包信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetFetchLevVipExp>(stream));
			////////////////--等级，VIP礼包信息
			case cmd.CmdMainType.ROOTPACKETITEM_SC_ADD_SKILLBOOK://--可接等级，VIP信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetLevVipExpInfo>(stream));
			
			////////////////--钻石返利
			
			case cmd.CmdMainType.ROOTPACKETITEM_CS_DECOMPOSITION_EQUIP://--请求信息
				// ROOTPACKETITEM_CS_DECOMPOSITION_EQUIP and ROOTSYSTEM_CS_BUY_DIAMONDAWARD both
				// decode to RetDiamondInvestActiveInfo. A handler that must know whether the reply
				// came from the info request or the purchase has to read head.CommandId from the
				// command.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetDiamondInvestActiveInfo>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_FECTH_DIAMONDAWARD://--领取
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetFetchDiamondInvestActive>(stream));
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_BUY_DIAMONDAWARD://--购买
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetDiamondInvestActiveInfo>(stream));
			
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_INFO:
				// The three recruit ids (info, refresh and recruit) all decode to Creruit_Info.
				// Giving one of them its own type means changing only that case, and until then
				// handlers tell the three apart only through the head.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Creruit_Info>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO://刷新英雄列表
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Creruit_Info>(stream));
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_HERO://招募英雄
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Creruit_Info>(stream));
			
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_INFO : //--请求活动信息
			 	return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Festival_Info_ret>(stream));
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN  : //--领取奖励
			 	return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Festival_Sign_ret>(stream));
				
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE  : //--兑换奖励
			 	return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Festival_Exchange_ret>(stream));
			
			
			//////////////////////////////////--武将在野模块客户端增加的(协议)
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINLIST://--在野武将掠夺列表（roll info）
				// This block mixes replies with members whose names contain SC, such as the record
				// addition below. All are decoded the same way, since Transform does not look at
				// which side started the exchange.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetRobGrainListMsg>(stream));
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_START_ROBGRAIN://--开始掠夺（result）
				// The start-robbery reply reuses the ArenaChallengeReturn type rather than one
				// from the RobGrain family, so a handler for this id receives that shape.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.ArenaChallengeReturn>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_SUB_GRAINREZULT://--（掠夺后才发送）发请求和播放结束再发
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RezultRetMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_SC_ADD_GRAINRERECORD://--录像新增
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.AddGrainRecordMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_GRAINRERECORD://--请求录像信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetAllGrainRecordMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_REFRESHROBLIST://--在野列表刷新玩家
				// ReqRefreshRobGrainListMsg is the type read for the list-refresh id, and it is
				// what the handler of this reply receives, whatever its name.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.ReqRefreshRobGrainListMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINRANK://--在野英雄榜
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetRobGrainRankListMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINAWARD://--领取奖励
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetRobGrainAwardMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM://--在野购买次数
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetBuyRobGrainNumMsg>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO://--在野领奖
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetGrainAwardInfoMsg>(stream));
			
			/// #region--知识竞赛临时	
					
					case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_QUESTIONS_INFO://--请求题目信息
							return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.ReqQuestionsInfoMsg>(stream));
					case cmd.CmdMainType.ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD://--领取通过奖励
							return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetQuestionsAwardMsg>(stream));
			
				/// #region--首次充值双倍
		
		case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FIRST_DOUBLE://--请求首次充值双倍
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RetReqFirstDouble>(stream));
		
	///#region--登陆-大事件-更新大事件奖励状态
	     case cmd.CmdMainType.ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD://登陆-大事件-更新大事件奖励状态	
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.UpdateBigEventAwardRetMsg>(stream));
	
	case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT_COUNT	://--射雕引擎	请求可射击次数		
				// The two shoot cases here and the shoot award and info cases further down are
				// spread through the switch. Because cases match by value, not position, they can
				// be regrouped without any change in behaviour.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.ShootCount_ret>(stream));
				
	case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT://--射雕引擎
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.ShootData_ret>(stream));
		
		case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_DAYS:
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Days_Award_Ret>(stream));
		case cmd.CmdMainType.ROOTSYSTEM_CS_DAYS_RECHARGE_INFO:
				// Days_Award_Ret and Days_Award_RetData belong to two different ids. Swapping them
				// would make protobuf-net match the stream's fields by number against the wrong
				// type.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Days_Award_RetData>(stream));
		case cmd.CmdMainType.ROOTSYSTEM_SC_RED_PACKET_NOTICE:
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RedPacket_Award_Ret>(stream));
		
		case cmd.CmdMainType.ROOTSYSTEM_CS_RED_PACKET_GET:
				
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.RedPacketGetDataList>(stream));
		
		case cmd.CmdMainType.ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT://--挑战运营活动武将活动，请求次数
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Operation_Challeng_Count_ret>(stream));
		case cmd.CmdMainType.ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD://--挑战运营活动武将活动，请求奖励
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Operation_Challeng_Award_Ret>(stream));
			
			/// #region--幸运扑克王
			case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKYPA_INFO_GET://获取幸运扑克王信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Luckpa_info_Return>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_SC_LUCKYPA_MONEY_UPDATE://幸运扑克王，改变当前收集到的总价值
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Luckpa_info_Change_Update>(stream));
			case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKYPA_START://幸运扑克王，手指滑动结束通知抽卡，服务器会根据总价值随机生成卡片反馈客户端	
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Luckpa_Start_Return>(stream));
		
		/// #region--名人堂--充值排行名次播报
		
			case cmd.CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_INFO://名人堂，上波排行对战敌人信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Prerpare_enmy_return>(stream));
		
		case cmd.CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_GET://名人堂，上波排行奖励
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Prerpare_enmy_get_return>(stream));
			
			//许愿池
			case cmd.CmdMainType.ROOTSYSTEM_CS_WISHPOOL_INFO:   //获得许愿池信息
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Wishpool_info_return>(stream));
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_SURE_WISHPOOL:   //选择一个阵容
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Wishpool_Sure_return>(stream));
				
				case cmd.CmdMainType.ROOTSYSTEM_CS_WISHPOOL_GET:   //抽奖
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Wishpool_Get_return>(stream));
		
					/// #region--四合一活动
				case cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM://服务器信息推送，四合一活动，小红点数量
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Update_ActiveFourToOne_Count>(stream));
					
					case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET:
				// ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET sits among the four-in-one cases yet decodes
				// Luckpa_GetinfoRet, a different type from the Luckpa_info_Return used by
				// ROOTSYSTEM_CS_LUCKYPA_INFO_GET above.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Luckpa_GetinfoRet>(stream));
				
				case cmd.CmdMainType.ROOTSYSTEM_SC_TODAY_CHAGER_UPDATE:
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Update_todayChargeActivityData>(stream));
				
			/// #region--幸运大转盘
				case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKY_GETNUM://幸运大转盘，获得次数
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Update_LuckyZhuanPan_Num>(stream));
			
				case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN://幸运大转盘
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.Notice_LuckyZhuanPan_Award>(stream));
				
			///////////////////////在线时长(挖宝)
			case cmd.CmdMainType.ROOTSYSTEM_CS_WABAO_GETINFO://在线时长请求 挖宝信息
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.WabaoGetInfoMsg>(stream));
			
			case cmd.CmdMainType.ROOTSYSTEM_SC_START_WABAORET://--挖宝记录更新
				// The record update decodes WabaoRecordUnit, not the WabaoGetInfoMsg returned for
				// the info request.
				return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.WabaoRecordUnit>(stream));
				
																		 /// #region--射雕引擎刷新
			case cmd.CmdMainType.ROOTSYSTEM_CS_GETSHOOT_AWARD://射雕引擎奖励
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.GetShootAwardRetMsg>(stream));
		
			case cmd.CmdMainType.ROOTSYSTEM_CS_SHOOT_GETINFO://射雕引擎请求
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.ShootGetInfoMsg>(stream));
			
						 /// #region--幸运转盘奖励记录
			case cmd.CmdMainType.ROOTSYSTEM_CS_GETLUCKY_AWARD://幸运转盘记录请求
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.GetLuckyAwardRetMsg>(stream));

				/// #region--天赋转换
			case cmd.CmdMainType.ROOTSYSTEM_CS_GET_EVERYCHANGEINFO://天赋转换数据接口
					// The info request, the award fetch and the count update all decode to
					// GetEveryChangeInfoRetMsg. A handler gets the same shape for each of the
					// three and must use head.CommandId to know which event it is.
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.GetEveryChangeInfoRetMsg>(stream));						
			
			case cmd.CmdMainType.ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD://天赋转换数据接口
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.GetEveryChangeInfoRetMsg>(stream));
					
				case cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_EVERYCHANGECOUNT://天赋转换数据接口
					return new ProtobufCommand(head, ProtoBuf.Serializer.Deserialize<HeroEraProto.GetEveryChangeInfoRetMsg>(stream));
		}

		// Reached for every id without a case, including ids that sibling decoders handle but this
		// one does not; nothing has been read from the stream here.
		return null;
	}
}
