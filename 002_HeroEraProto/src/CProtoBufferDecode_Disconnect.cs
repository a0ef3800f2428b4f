/*
 * Decodes only the disconnect notice: ROOTLOGIN_CS_MAIN_CLIENTVER deserializes a DisconnectNotify
 * into a ProtobufCommand; every other id breaks out and returns null.
 */
using System.IO;
using ProtoBuf;

using Sellelio.Unity.Net.Client;
using HeroEraProto;


public class CProtoBufferDecode_Disconnect : ProtobufTransform
{
	public ICommand Transform(MessageHead head, Stream stream)
	{

		switch((cmd.CmdMainType)(head.CommandId))
		{
			case (cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER):
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.DisconnectNotify>(stream));

			default:
				break;
		}

		return null;
	}
}
