/*
 * Decodes the three login replies (version check, user login and forbid end time) into
 * ProtobufCommands keyed by the head's command id. Any other id returns null and leaves the stream
 * unread.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;


internal class CProtoBufferDecode_Login : ProtobufTransform
{
    public CProtoBufferDecode_Login()
    {
    }

    /// <summary>
    /// Deserialize reads to the end of the stream, so only one message body may be in it.
    /// </summary>
    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetVersionReturn>(stream));
                
            case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UserLonginReturn>(stream));
                
            case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ForbidEndTime>(stream));
            
        }
        return null;
    }
}
