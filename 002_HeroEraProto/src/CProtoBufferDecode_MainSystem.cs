/*
 * Decodes the main-system messages: return codes, league renaming, hero templates, lottery, camp
 * research, free timers, VIP rewards, the new-player guide, tips, talk info, install updates,
 * server time, hero change requests, friend points, league sign and link settings, and share
 * counts. Transform selects the payload type from the head's command id and returns a
 * ProtobufCommand of the head plus the deserialized body. Ids that are not listed return null.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_MainSystem : ProtobufTransform
{
    public CProtoBufferDecode_MainSystem()
    {
    }

    /// <summary>
    /// The return-code case is the only one that builds a command without reading the stream. Every
    /// other case consumes the stream through Deserialize.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            // This id carries no body. The command is built from the head alone and the stream is
            // not touched, so handlers must not expect a payload object for it.
            case CmdMainType.ROOTFRIEND_SC_RET_CODE:
                return new ProtobufCommand(head);

            case CmdMainType.ROOTSYSTEM_SC_MAIN_CHANGE_LEAGUENAME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ChangeName_ret>(stream));

            case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendOneHeroTempStoC>(stream));
                
			case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendAllHeroTempStoC>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ClientLotteryToC>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_REFUSE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Research_Camp_OneData>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Research_Camp_AllData>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateFreeTimerToC>(stream));

            case CmdMainType.ROOTFRIEND_CS_PRESENT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.FetchVipRewardReturn>(stream));
			
			case CmdMainType.ROOTFRIEND_CS_DEL:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.VipRewardInfoReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.NewGuidePropDB>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_ACTIVE_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Client_Tips_Show>(stream)); 
                
			// ROOTFRIEND_CS_BUY_ACTIONNUM and ROOTFB_SC_MAIN_TALK both decode to
			// Fb_TalkInfoReturn. Only head.CommandId shows which of the two arrived.
			case CmdMainType.ROOTFRIEND_CS_BUY_ACTIONNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Fb_TalkInfoReturn>(stream));

			case CmdMainType.ROOTFB_SC_MAIN_TALK:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.Fb_TalkInfoReturn>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateInstallStoC>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                // The server time reply arrives under this id, which the other decoders use for
                // unrelated types, so its meaning holds only inside this switch.
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ServerTimeReturn>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RequstChangeHeroRet>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateFriendPointToC>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_PICK_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SetLeagueSignRetMsg>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_CHANGE_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SetLeagueLinkAccountRetMsg>(stream));
               
			case CmdMainType.ROOTFRIEND_CS_GET_GROW_RECORD:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SetLeagueShowLinkHeadRetMsg>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_HELP_FRIENDAWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.NoticeShareCountMsg>(stream)); 	
        }
        // Falls through to null for any id without a case.
        return null;
    }
}
