/*
 * Decodes cross-server messages: Transform casts the head's command id to cmd.CmdMainType, and
 * each case deserializes the stream with protobuf-net as one fixed message type and wraps it with
 * the head in a ProtobufCommand. The same ids map to different types in the other decoders, so the
 * caller must choose this decoder before calling Transform; for example
 * ROOTLOGIN_CS_MAIN_CLIENTVER has no case here and yields null.
 */
using System.IO;
using ProtoBuf;

using Sellelio.Unity.Net.Client;
using HeroEraProto;


public class CProtoBufferDecode_Cross : ProtobufTransform
{
	/// <summary>
	/// Returns null for any id without a case, leaving the stream unread, so code that uses the
	/// result has to handle null.
	/// </summary>
	public ICommand Transform(MessageHead head, Stream stream)
	{

		// Any integer converts to the enum without error; a value with no matching member simply
		// falls through to default.
		switch((cmd.CmdMainType)(head.CommandId))
		{
			// Each enum label here is only the numeric id; the payload comes from the generic
			// argument, so changing a mapping means changing that argument.
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ServerLoginRetMsg>(stream));
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GlobalSignUpRetMsg>(stream));
			case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossInfo>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossCityInfo>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossCityBattle>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossBattleRezult>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetShowTip>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetChangeDefCity>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_BLACK:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetBuyCrossActionNum>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_DEL:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossChatInfoList>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_PRESENT:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AddCrossChatInfo>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_FETCH:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossBattleRecord>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetCrossRankListMsg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateCrossCityChangeMsg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_SC_RET_CODE:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetCrossAwardRetMsg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SetHoledUpRetMsg>(stream));
			// This id carries no body: the command is built from the head alone and the stream is
			// never read.
			case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_REQ_INFO:
				return new ProtobufCommand(head);
			case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_FRIEND_POINT:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetNoticeRetMsg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_LIKE_LEV:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Update_Leader_Msg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_AGREE_ALL_APP:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Update_Notice_Msg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_FRESH_LIST:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Change_Notice_Msg_ret>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_BATTLE:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Req_CrossTaskList_Msg_Ret>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_REFUSE:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Req_CrossTaskAward_Msg_Ret>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_GET:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Update_CrossTaskState_Msg>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Myself_Die_Msg>(stream));
			// Every id not listed above, including ROOTLOGIN_CS_MAIN_CLIENTVER, ends up here.
			default:
				return null;
		}
	}
}
