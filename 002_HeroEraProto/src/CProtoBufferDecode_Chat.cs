/*
 * Decodes chat payloads: Transform maps three ids to the chat message, broadcast and history
 * update types, wraps each with the head in a ProtobufCommand, and returns null for any other id,
 * leaving the stream unread.
 */
using System.IO;
using Sellelio.Unity.Net.Client;
using HeroEraProto;

class CProtoBufferDecode_Chat : ProtobufTransform
{
	public CProtoBufferDecode_Chat()
	{
	}
	
	public ICommand Transform( MessageHead head, Stream stream )
	{
		switch( (cmd.CmdMainType)head.CommandId )
		{
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN://--聊天消息
					return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.ChatMsgStoC>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER://--广播
					return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.BroadMsgStoC>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME://--更新历史消息
					return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.SendHistoryMsgStoC>( stream ));

		}

		return null;
	}
}
