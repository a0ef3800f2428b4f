/*
 * Decodes nobility replies: title info, title upgrade, reward fetch, PVP exchange, PVP shop
 * refresh and conquest updates. Transform maps the head's command id to one of these six types,
 * deserializes the stream into it and wraps it with the head in a ProtobufCommand, returning null
 * for any other id.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_Nobility : ProtobufTransform
{
    public CProtoBufferDecode_Nobility()
    {
    }

    /// <summary>
    /// Each id has its own type here, so the payload type alone identifies which nobility reply
    /// arrived. Null still means the id is not handled.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReturnTitleInfo>(stream));
 
            case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReturnUpgradeTitle>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReturnFetchReward>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReturnPvpExchange>(stream));
                
            case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReturnFreshPvpShop>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReturnUpdateConquest>(stream));
        }
        return null;
    }
}
