/*
 * Decodes beauty-system payloads. Transform switches on the head's command id and deserializes the
 * stream into the reply type for info; the chanmian, chongxing and tiaodou interactions; tianfu
 * learning and its result; promotion; or the count update. It wraps the message with the head in a
 * ProtobufCommand, and other ids give null.
 */
using System.IO;
using Sellelio.Unity.Net.Client;
using HeroEraProto;


class CProtoBufferDecode_Beauty : ProtobufTransform
{

	public CProtoBufferDecode_Beauty()
	{
	}
	
	public ICommand Transform( MessageHead head, Stream stream )
	{
		switch( (cmd.CmdMainType)head.CommandId )
		{
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER://--美女信息
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.SendBeautyInfoToC>( stream ));

			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:// // --缠绵返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.BeautyChanmianToC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:// //--宠幸返回
				// ROOTFRIEND_CS_REQ_FRIEND comes before ROOTLOGIN_CS_MAIN_USERLOGINONLY in the
				// source. The order has no effect because each case is matched by value and
				// returns at once.
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.BeautyChongxingToC>( stream ));                   

			
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:// --挑逗返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.BeautyTiaodouToC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_REPLY_REQ:// --学习天赋返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.LearnTianfuToC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:// --返回天赋结果
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.ResLearnTianfuToC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_BLACK:// --进阶返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.BeautyJinjieToC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_DEL:// --更新缠绵、宠幸次数返回
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.UpdateNCountToC>( stream ));                   
		
		}

		// Reached for any id without a case; nothing has been read from the stream.
		return null;
	}
}
