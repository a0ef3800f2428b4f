/*
 * Decodes cooldown replies: the two ROOTLOGIN ids map to the get and delete return types, each
 * wrapped with the head in a ProtobufCommand, and any other id yields null.
 */
using System.IO;
using Sellelio.Unity.Net.Client;
using HeroEraProto;


class CProtoBufferDecode_CD : ProtobufTransform
{
	public CProtoBufferDecode_CD()
	{
	}
	
	public ICommand Transform( MessageHead head, Stream stream )
	{
		switch( (cmd.CmdMainType)head.CommandId )
		{
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER://--获取CD
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.GetCDTimeReturn>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN://--删除CD
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.DeleteCDTimeReturn>( stream ));
		}

		return null;
	}
}
