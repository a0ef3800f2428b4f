/*
 * Decodes hero message bodies into commands. Transform maps the head's command id to a protobuf
 * type for hero lists, single heroes, upgrades, formations, visiting heroes, hero resolving and
 * lottery records, deserializes the stream into it and returns a ProtobufCommand that holds both
 * the head and the payload. Ids that are not listed return null without reading the stream, and
 * the class keeps no state between calls.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;


public class CProtoBufferDecode_Hero : ProtobufTransform
{
    public CProtoBufferDecode_Hero()
    {
    }

    /// <summary>
    /// A C# switch rejects duplicate case labels, so each id resolves to at most one payload type.
    /// Several ids can still share one type.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ScHeroAll>(stream));
                
			// Both ROOTFRIEND_CS_REQ_FRIEND and ROOTLOGIN_CS_MAIN_USERLOGIN produce ScSingleHero,
			// so code that must react to them differently has to compare head.CommandId.
			case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ScSingleHero>(stream));
                
			case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpGradeHeroSc>(stream));
                
			case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.OnFightHeroSc>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpStrongHeroSc>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UseFoodHeroSc>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_ADD_BLACK:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ShowItemSc>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ScHeroUid>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_PRESENT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.OnHeroWalkStatue>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_DEL:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ChangeHeroPosRet>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_FETCH:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SaveFormationDataRet>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendAllVisitHeroData>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AddOneVisitHeroData>(stream));
                
			// Here ROOTFRIEND_SC_RET_CODE carries an UpdateOneVisitHeroData body, while
			// CProtoBufferDecode_MainSystem treats the same id as a head with no body. Which
			// decoder reads the message decides what the id means.
			case CmdMainType.ROOTFRIEND_SC_RET_CODE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateOneVisitHeroData>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_UPDATE_FRIEND_POINT:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpVisitHeroQualityRet>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_UPDATE_LIKE_LEV:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.CompVisitHeroTaskRet>(stream));
                
			case CmdMainType.ROOTFRIEND_SC_UPDATE_REQ_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.DriveHeroRet>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_FRESH_LIST:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ResolveHeroRetMsg>(stream));
                
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ScSingleHero>(stream));

		    case CmdMainType.ROOTFRIEND_CS_BATTLE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateVisitHeroLoveMsg>(stream));
                
			case CmdMainType.ROOTFRIEND_CS_REFUSE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.LotteryRecordGet>(stream));
            	
        }
        // No case matched: null, and nothing is consumed from the stream.
        return null;
    }
}
