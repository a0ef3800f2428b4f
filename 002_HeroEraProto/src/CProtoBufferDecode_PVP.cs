/*
 * Turns one incoming PVP-module message into a command object by choosing a protobuf contract type
 * from the header's command id and deserializing the stream body into it. Transform reads only
 * head.CommandId and never head.ModuleID, so any message passed in is decoded as a PVP message.
 * The caller must route only this module's traffic here. The same CmdMainType values appear in the
 * other decoders mapped to different types, so the chosen decoder, not the enum name, fixes the
 * meaning of a value. An unknown id yields null.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_PVP : ProtobufTransform {
	public CProtoBufferDecode_PVP() {
	}

	/// <summary>
	/// Each matched case builds a ProtobufCommand that pairs the original header with the decoded
	/// body, so later handlers can still read the command id. protobuf-net's Serializer.Deserialize
	/// reads the stream to its end, so the stream must hold just this message's body.
	/// </summary>
	public ICommand Transform(MessageHead head, Stream stream) {
		// The raw id is cast straight to the enum with no range check; an id with no named member
		// simply falls through to the null return.
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //领取世界地图竞技场奖励 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ArenaChallengeListReturn>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //竞技场战斗 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ArenaChallengeReturn>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:  //购买竞技场挑战次数回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.BuyArenaCountReturn>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:  //领取荣誉商店奖励 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetArenaAwardReturn>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //领取世界地图竞技场宝箱 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetArenaChestReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_ADD_BLACK:  //更新每日消灭任务状态 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateDailyKillListReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_DEL:  //领取每日消灭奖励回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetDailyKillAwardReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_PRESENT:  //请求宝箱列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.StrengthChestListReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_FETCH:  //挑战体力宝箱回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.StrengthChestChallengeReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:  //鼓舞体力宝箱回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.StrengthChestInspireReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:  //领取宝箱回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.StrengthChestAwardReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:  //请求战役 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.PVPWarOperateReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_SC_RET_CODE:  //Server回复GetRankWarReport 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetRankWarReportReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_SC_UPDATE_FRIEND_POINT:  //Server广播WarReport 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.WarReport>(stream)); 

                // This case and the ones for ROOTFRIEND_CS_FRESH_LIST, ROOTFRIEND_CS_BATTLE and
                // ROOTFRIEND_CS_GET all decode UpdateChangeNum, so a handler can only tell them
                // apart by head.CommandId.
                case CmdMainType.ROOTFRIEND_CS_AGREE_ALL_APP:  //求取指定排名第一名字挑战回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateChangeNum>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_FRESH_LIST:  //求取勇士榜回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateChangeNum>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_BATTLE:  //返回修改改变次数 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateChangeNum>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:  //发放本次活动的所有奖励信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.WeekArenaListReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_REFUSE:  //周跨服战战报 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.WeekWarReport>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_GET:  //返回刷新次数 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateChangeNum>(stream)); 

                // ArenaChallengeReturn is also decoded for ROOTLOGIN_SC_FORBID_ENDTIME and
                // ROOTFRIEND_CS_CHANGE_FRUIT, so three ids share one body type here.
                case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:  //周跨服战 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ArenaChallengeReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE:  //购买摇奖次数 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.BuyArenaCountReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_OPEN_MYSFRUIT:  //激活果实 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetArenaAwardReturn>(stream)); 

                // Decodes the same GetArenaAwardReturn type as the case above and
                // ROOTLOGIN_CS_MAIN_USERCREATE.
                case CmdMainType.ROOTFRIEND_CS_ACTIVE_FRUIT:
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetArenaAwardReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO:  //查看详细信息回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RezultReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_GET_MYSTREE:  //服务器返回摇奖结果回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RezultReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_PICK_FRUIT:  //拾取果实 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AwardRezultReturn>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_CHANGE_FRUIT:  //换浆果类型 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ArenaChallengeReturn>(stream)); 

		}
		// Reached for any id not listed; the stream is left unread and the caller receives null
		// instead of a command.
		return null;
	}
}
