/*
 * Turns an incoming message body into a typed command: Transform picks a HeroEraProto message type
 * from head.CommandId, deserializes the stream into it with protobuf-net, and wraps the header and
 * the object together in a ProtobufCommand. Ids it does not list yield null.
 */
using Sellelio.Unity.Net.Client;
using System.IO;
using ProtoBuf;
using cmd;

public class CProtoBufferBuild : ProtobufTransform
{
    public ICommand Transform(MessageHead head, Stream stream)
    {
        // Each case reads the stream as one message of its type. CProtoBufferMouster maps these
        // same CmdMainType ids to other types, so an id only decides the type within this class.
        switch (head.CommandId)
        {
            case (int)CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.LeagueMajorInfoReturn>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.InitBuildIdLimitDataReturn>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.ScBuildWardItem>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.BuildAward_Return>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.BuildAWardItem>(stream);
                    return new ProtobufCommand(head, obj);
                }
            // An unlisted id returns null and leaves the stream unread, so callers must check for
            // null before using the command.
            default:
                return null;
        }
    }
}
