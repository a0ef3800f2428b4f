/*
 * Decodes formation messages in the same way as the faction decoder. The command id selects one of
 * six protobuf message types, protobuf-net reads the body from the stream, and the message is
 * returned with its head in a ProtobufCommand; any other id returns null.
 */
using UnityEngine;
using Sellelio.Unity.Net.Client;
using System.IO;
using ProtoBuf;
using HeroEraProto;

public class CProtoBufferDecode_Formations : ProtobufTransform
{
    public CProtoBufferDecode_Formations()
	{
	}

    public ICommand Transform( MessageHead head, Stream stream )
	{
		// The six ids are reused from cmd.CmdMainType with a formation-specific meaning. For
		// example, ROOTLOGIN_CS_MAIN_USERLOGIN decodes ChangeFormationReturn here but
		// RetFactionInfo in the faction decoder.
		switch ((cmd.CmdMainType)head.CommandId)
		{
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<SendAllFormation>(stream));
            case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFormation>(stream));
            case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<SaveFormationReturn>(stream));
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<ChangeFormationReturn>(stream));
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
			    return new ProtobufCommand(head, Serializer.Deserialize<OutTeamFormationReturn>(stream));
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<SetLeaderReturn>(stream));
		}
		return null;
	}
}
