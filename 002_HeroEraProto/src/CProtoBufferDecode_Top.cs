/*
 * Decodes ranking-board messages by command id into the matching list or like/bullet-comment type
 * and wraps each with its header. Only CommandId is examined. Two ids share
 * Send_WeekArena_List_ToC, so handlers must check the id to know which board arrived. Unmatched
 * ids return null.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_Top : ProtobufTransform {
	public CProtoBufferDecode_Top() {
	}

	public ICommand Transform(MessageHead head, Stream stream) {
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
                case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //发送排行(无消息码) 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_RankLev_List_ToC>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //美人榜(无消息码) 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_Meiren_List_ToC>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //发送本服竞技榜（无消息码） 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_Arena_List_ToC>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:  //发送跨服竞技场信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_WeekArena_List_ToC>(stream)); 

                // Same body type as ROOTLOGIN_SC_MAIN_LISTNUM above; only head.CommandId separates
                // the two.
                case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:  //发送跨服竞技榜（无消息码） 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_WeekArena_List_ToC>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //发送充值奖榜（无消息码） 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_WeekArena_Rank_ToC>(stream)); 

                // Decodes the power-ranking list; like every other matched case it returns
                // immediately, so no fallthrough occurs.
                case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Send_PowerArena_List_ToC>(stream)); 
                case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:  //发送点赞信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.WeekArena_Like_ToC>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:  //发送点赞信息(上擂台点赞) 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.WeekArena_Like_InfoToC>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_ADD_BLACK:  //发送弹幕消息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendDanMuRetMsg>(stream)); 

		}
		return null;
	}
}
