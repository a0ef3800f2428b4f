/*
 * Decodes bag and item payloads. Transform switches on the head's command id and deserializes the
 * stream into the matching protobuf-net type, such as item lists, equipment, food or item
 * deletions. It wraps the message with the head in a ProtobufCommand and gives null for any other
 * id. The class holds no state.
 */
using System.IO;
using Sellelio.Unity.Net.Client;
using HeroEraProto;


class CProtoBufferDecode_Bag : ProtobufTransform
{
	public CProtoBufferDecode_Bag()
	{
	}
	
	public ICommand Transform( MessageHead head, Stream stream )
	{
		switch( (cmd.CmdMainType)head.CommandId )
		{
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER://--登陆刷新数据
				// ROOTLOGIN_CS_MAIN_CLIENTVER means Send_CommonItem_ToCC here, while the activity
				// decoder reads EveryDaySignInfoReturn for the same member, so the payload type
				// depends on which decoder the message reaches.
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_CommonItem_ToCC>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN://--装备数据
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_Equips_ToCC>( stream ));
				
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME://--粮草
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_Food_ToCC>( stream ));
			case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM://--批量装备
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_BatEquop_ToCC>( stream ));
				
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:// --通用道具属性
				// These four cases decode the Propp and Propss property types rather than the
				// Send_*_ToCC messages above; each id keeps its own type.
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.CommonItemPropp>( stream ));                   
			
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:// --装备道具属性
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.EquipPropp>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:// --粮草属性
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.FoodPropss>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_REPLY_REQ:// --装备推送属性
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.BatEquipPropp>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_ENEMY://--删除道具
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_DeleteItem_ToCC>( stream ));                   
			
			
			case cmd.CmdMainType.ROOTFRIEND_CS_ADD_BLACK:// --更改物品数量
				return new ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_ItemChangeNum_ToCC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_Equip_Pos_ToCC>( stream ));                   
			
			case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_REQ_INFO:
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.Send_Streng_Equip_SC>( stream ));                   
			
			case cmd.CmdMainType.ROOTPACKETITEM_SC_PLAY_EFFECT:
				return new  ProtobufCommand( head ,ProtoBuf.Serializer.Deserialize<HeroEraProto.PlayEffect>( stream ));                   
		
		}

		// Any id not listed returns null without reading the stream.
		return null;
	}
}
