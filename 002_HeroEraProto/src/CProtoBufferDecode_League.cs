/*
 * Decodes league messages: login data, league updates, activation-code input and result, league
 * creation and UnAdultInfo. Transform picks the type from the head's command id, deserializes the
 * stream into it and pairs it with the head in a ProtobufCommand, or returns null for any other
 * id.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;

internal class CProtoBufferDecode_League : ProtobufTransform
{
    public CProtoBufferDecode_League()
    {
    }

    /// <summary>
    /// Six ids are handled, each with its own payload type. Callers get null, not an exception, for
    /// anything else.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.LeagueLoginReturn>(stream));

            case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateLeagueData>(stream));

            case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.InputActivationCode>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ActivationCodeReturn>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.CreateLeagueReturn>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UnAdultInfo>(stream));
        }
        return null;
    }
}
