/*
 * Decodes investment replies. Each of the nine listed ids maps either to an info message or to a
 * buy or fetch result for the diamond, gem, beauty or hero investments. Transform deserializes the
 * stream into that type and wraps it with the head in a ProtobufCommand. Any other id returns
 * null.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_Invest : ProtobufTransform
{
    public CProtoBufferDecode_Invest()
    {
    }

    /// <summary>
    /// Info and fetch results are separate cases with separate types. For example,
    /// ROOTLOGIN_CS_MAIN_CLIENTVER yields RetDiamondInvestInfo and ROOTLOGIN_CS_MAIN_USERLOGIN
    /// yields RetFetchDiamondInvest, so a handler can tell them apart by payload type alone.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetDiamondInvestInfo>(stream));
 
            case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetBeautyInvestInfo>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetGemInvestInfo>(stream));

            case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetHeroInvestInfo>(stream));

            case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetBuyInvest>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetFetchDiamondInvest>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetFetchGemInvest>(stream));

            case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetFetchBeautyInvest>(stream));

            case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RetFetchHeroInvest>(stream));

        }
        // Reached only for ids outside the nine cases.
        return null;
    }
}
