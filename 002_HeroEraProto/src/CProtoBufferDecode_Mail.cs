/*
 * Decodes mail messages: the mail list, single mails, deletions, count updates, unread notices and
 * attachment data. Transform chooses the protobuf type from the head's command id, deserializes
 * the stream and wraps it with the head in a ProtobufCommand. Unlisted ids return null.
 */
using System.IO;
using ProtoBuf;
using Sellelio.Unity.Net.Client;
using cmd;


internal class CProtoBufferDecode_Mail : ProtobufTransform
{
    public CProtoBufferDecode_Mail()
    {
    }

    public ICommand Transform(MessageHead head, Stream stream)
    {
        switch ((CmdMainType)head.CommandId)
        {
            case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MailListStoC>(stream));

            case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MailOneStoC>(stream));

            case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MailDeleteStoC>(stream));

            // In this decoder ROOTFRIEND_CS_DEL carries MailUpdateNumToC, which has nothing to do
            // with the friend decoder's DeleteReturn for the same id.
            case CmdMainType.ROOTFRIEND_CS_DEL:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MailUpdateNumToC>(stream));
                
			case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MailNoReadStoC>(stream));

            case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:
                return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.MailGetAttachCtoS>(stream));
            	
        }
        // Null here means the id has no mail mapping.
        return null;
    }
}
