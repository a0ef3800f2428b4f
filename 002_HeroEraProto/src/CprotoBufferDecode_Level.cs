/*
 * Decodes dungeon-module messages by command id into protobuf reply types and wraps each with its
 * header. One case, ROOTFRIEND_CS_REQ_FRIEND, carries no body and builds its command from the
 * header alone. Unmatched ids return null.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CprotoBufferDecode_Level : ProtobufTransform {
	public CprotoBufferDecode_Level() {
    }

	public ICommand Transform(MessageHead head, Stream stream) {
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
			case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //返回副本信息 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AreaFBDataReturn>(stream));

			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //返回单个副本信息 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FBProp>(stream));

			case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //攻打副本返回 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FBBattleReturn>(stream));
			
			case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.QuitFBBattleReturn>(stream));

			case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:  //返回使用CD攻打副本 -0 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UseCDFBBattleReturn>(stream));

			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //购买副本次数 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UserFBNumBuyReturn>(stream));

			case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:  //关卡奖励领取 
				// The stream is not read for this id; the command holds only the header, so
				// handlers must not expect a decoded body.
				return new ProtobufCommand(head);

			case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:  //添加时间返回 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetTimeInfoReturn>(stream));
		}
		// Fallthrough for unlisted ids.
		return null;
	}
}
