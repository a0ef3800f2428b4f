/*
 * Decodes equipment messages by mapping the head's command id to one protobuf-net type,
 * deserialized from the stream and wrapped with the head in a ProtobufCommand; unknown ids return
 * null.
 */
using System.IO;
using ProtoBuf;

using Sellelio.Unity.Net.Client;
using HeroEraProto;


public class CProtoBufferDecode_Equipsys : ProtobufTransform
{
	public ICommand Transform(MessageHead head, Stream stream)
	{

		switch((cmd.CmdMainType)(head.CommandId))
		{
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ChangeEquipLeachNum>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
				// OneEquipProp is also decoded for ROOTLOGIN_SC_MAIN_LISTNUM below, so both ids
				// yield the same body type.
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.OneEquipProp>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AllEquipData>(stream));
			case cmd.CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
				// Header-only message: the stream is not read.
				return new ProtobufCommand(head);
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RequstEquipChangeProp_ret>(stream));
			case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.OneEquipProp>(stream));
			default:
				return null;
		}
	}
}
