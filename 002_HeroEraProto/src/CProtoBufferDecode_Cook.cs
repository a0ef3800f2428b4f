/*
 * Decodes cooking messages: the head's command id picks one protobuf-net type, the stream is
 * deserialized as it, and the result is wrapped with the head in a ProtobufCommand; unlisted ids
 * give null.
 */
using System.IO;
using ProtoBuf;

using Sellelio.Unity.Net.Client;
using HeroEraProto;


public class CProtoBufferDecode_Cook : ProtobufTransform
{
	public ICommand Transform(MessageHead head, Stream stream)
	{

		switch((cmd.CmdMainType)(head.CommandId))
		{
			// Decodes the same SC_CookStepFood type as the USERCREATE case below.
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SC_CookStepFood>(stream));
			case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SC_CookFoodFinish>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SC_CookALLData>(stream));
			case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SC_CookStepFood>(stream));

			default:
				return null;
		}
	}
}
