/*
 * Decodes battle payloads. Transform maps six command ids to their protobuf-net result types: the
 * start of a fight, each operation's result, revives, step rewards, NPC drops and max HP. It wraps
 * the message with the head in a ProtobufCommand and returns null for other ids.
 */
using System.IO;
using Sellelio.Unity.Net.Client;
using HeroEraProto;


class CProtoBufferDecode_Battle : ProtobufTransform
{
	public CProtoBufferDecode_Battle()
	{
	}
	
	public ICommand Transform( MessageHead head, Stream stream )
	{
		switch( (cmd.CmdMainType)head.CommandId )
		{
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER://--开始战斗请求后下发
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.StartFBWarReturn>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN://--战斗进行中的一次操作结果
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.WarOperateReturn>( stream ));
				
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME://--复活返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.WarReviveHeroReturn>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM://--战斗每一步胜利后，加用的东西
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.WarStepWin>( stream ));
				
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE://--战斗每一步胜利后，战斗的Npc是否有掉落
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.WarNpcDrop>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY://--得到最大血量返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.WarGetMaxHPReturn>( stream ));
				
		}

		// Null is returned before any read, so the stream is untouched for ids this decoder does
		// not know.
		return null;
	}
}
