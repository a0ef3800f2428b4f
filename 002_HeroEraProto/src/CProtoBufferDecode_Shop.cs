/*
 * Maps shop-module command ids to protobuf reply types and wraps each decoded body with its header
 * in a ProtobufCommand. Covers shop info, purchase results, per-shop item lists and top-up
 * replies. Several ids share a body type, so the header travels with the body to keep them
 * distinguishable. An id with no case returns null and the stream is not consumed.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

/// <summary>
/// Declared without an access modifier, so unlike the other decoders this class is internal to its
/// assembly.
/// </summary>
class CProtoBufferDecode_Shop : ProtobufTransform {
	public CProtoBufferDecode_Shop() {
	}

	public ICommand Transform(MessageHead head, Stream stream) {
		// Only CommandId drives the choice; ModuleID is not checked here.
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
		case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //返回商店信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.sendShopInfo>(stream)); 
		
		case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //购买商品成功后返回限制物品已经购买次数，限制 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.updateBuyNumInfo>(stream)); 
		
		case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //返回购买物品回应-未用 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.retBuyGoods>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:  //返回正式/开测服购买回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqBuyDiamondRet>(stream)); 
		
		case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:  //返回购买物品回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.updateLimitNumInfo>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:  //神秘商店的物品列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MysteryShopItemList>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_ADD_BLACK:  //材料商店的物品列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MaterialShopItemList>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_DEL:  //Pvp商店的物品列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.PvpShopItemList>(stream)); 
		
		// Decodes the same MysteryShopItemList as ROOTFRIEND_CS_ADD_ENEMY, and the next case
		// shares MaterialShopItemList with ROOTFRIEND_CS_ADD_BLACK, so pushed lists and requested
		// lists arrive as one type.
		case CmdMainType.ROOTFRIEND_CS_PRESENT:  //请求神秘商店列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MysteryShopItemList>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_FETCH:  //请求材料商店列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MaterialShopItemList>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:  //请求购买物品回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RequestBuyItemFromShopReturn>(stream)); 
		
		case CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:  //竞技场商店的物品列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.PvpArenaShopItemList>(stream)); 
		
		case CmdMainType.ROOTFRIEND_SC_RET_CODE:  //返回工会的物品列表 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FactionShopItemList>(stream)); 
		
		case CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO:  //腾讯平台回应充值 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqBuyDiamondFromTecentRet>(stream)); 
		
		}
		// Unlisted ids give null with the stream untouched.
		return null;
	}
}
