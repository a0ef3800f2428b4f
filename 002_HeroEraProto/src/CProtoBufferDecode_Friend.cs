/*
 * Turns a friend-feature message body into a command, covering friend, enemy and black lists,
 * friend requests, friend points and the mystery tree. Transform casts the head's command id to
 * CmdMainType, picks the protobuf type bound to that id, deserializes the stream into it and wraps
 * head and payload in a ProtobufCommand. The switch is the whole mapping, and the class keeps no
 * state between calls. Several of these ids also appear in the other decoders with different
 * payload types, so an id only has meaning inside the decoder it is given to.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;


public class CProtoBufferDecode_Friend : ProtobufTransform
{
    public CProtoBufferDecode_Friend()
    {
    }

    /// <summary>
    /// Any id without a case gets null rather than an exception, so callers must treat null as
    /// unhandled. A matched case passes the stream to protobuf-net's Serializer.Deserialize, which
    /// reads fields until the stream ends, so the stream should hold exactly this one body.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        // The cast only reinterprets the number, so an id with no matching enum member is not an
        // error here and simply reaches the null return.
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FriendListReturn>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.EnemyListReturn>(stream));
                
			case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.BlackListReturn>(stream));
                
			// This id and ROOTFRIEND_CS_FRESH_LIST both decode to ReqListReturn, so the two
			// results differ only in head.CommandId; a handler that must tell them apart has to
			// read the head.
			case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqListReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_FRESH_LIST:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqListReturn>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:     
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FindFriendReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AddEnemyReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_ADD_BLACK:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AddBlackReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_DEL:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.DeleteReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_PRESENT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqPresentReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_FETCH:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqFetchReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqBuyMaxLimitReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateFriendInfoReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_UPDATE_REQ_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateReqInfo>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqNumReturn>(stream));
            
			case CmdMainType.ROOTFRIEND_CS_AGREE_ALL_APP:	// 返回同意列表
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AgreeAllAppReturn>(stream));
            
			case CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO:	// 查看好友详细信息
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.LookDetailInfoReturn>(stream));
            
			case CmdMainType.ROOTFRIEND_SC_UPDATE_FRIEND_POINT:	// 更新好友友情点值
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateFriendPoint>(stream));
            
			case CmdMainType.ROOTFRIEND_SC_UPDATE_LIKE_LEV:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateLikeLev>(stream));
            
			// Shares ReqEasyShuttleRet with ROOTFRIEND_CS_GET just below, so the head kept in the
			// command is the only thing that separates the refuse result from the agree result.
			case CmdMainType.ROOTFRIEND_CS_REFUSE:			// 拒绝好友请求 或 删除好友历史记录
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqEasyShuttleRet>(stream));
            
			case CmdMainType.ROOTFRIEND_CS_GET:				// 同意好友请求
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqEasyShuttleRet>(stream));
            
			case CmdMainType.ROOTFRIEND_CS_BATTLE://挑战好友
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ArenaChallengeReturn>(stream));
            
			// OPEN_MYSTREE and GET_MYSTREE both yield MysteryTreeDataMsg, so one handler can read
			// either reply and check the head id only when the action matters.
			case CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE://打开神秘树
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MysteryTreeDataMsg>(stream));
            
			case CmdMainType.ROOTFRIEND_CS_GET_MYSTREE://获取我的神秘树
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MysteryTreeDataMsg>(stream));

            case CmdMainType.ROOTFRIEND_CS_OPEN_MYSFRUIT://打开神秘果
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UnlockFruitRetMsg>(stream));

            case CmdMainType.ROOTFRIEND_CS_ACTIVE_FRUIT://催熟果子
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FriendActionTreeRetMsg>(stream));

            case CmdMainType.ROOTFRIEND_CS_GET_OTHERMYSTREE://获取他人神秘树
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.OtherMysteryFruitMsg>(stream));

            case CmdMainType.ROOTFRIEND_CS_BUY_ACTIONNUM://购买神秘树行动力
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.BuyMysteryTreeActionRetMsg>(stream));

            case CmdMainType.ROOTFRIEND_CS_PICK_FRUIT://采摘果子
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.PickMysteryTreeFruitRetMsg>(stream));
            // When adding or changing a case, the payload type must match what is sent for this id
            // in this decoder. Deserialize cannot check which type was meant, and a wrong type may
            // come back with missing or default fields instead of an error.
            case CmdMainType.ROOTFRIEND_CS_CHANGE_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ChangeFruitTypeRetMsg>(stream));
            case CmdMainType.ROOTFRIEND_CS_GET_GROW_RECORD:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetGrowRecordRetMsg>(stream));
            case CmdMainType.ROOTFRIEND_SC_HELP_FRIENDAWARD://帮助好友
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendHelpAwardMsg>(stream));
            	
        }
        // Reached for every id not listed above, and the stream is left unread.
        return null;
    }
}
