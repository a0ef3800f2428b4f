/*
 * Decodes the single tips message, ROOTLOGIN_CS_MAIN_CLIENTVER, into retcode.TipsData rather than
 * a HeroEraProto type, and returns null for every other id.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_Tips : ProtobufTransform {
	public CProtoBufferDecode_Tips() {
	}

	public ICommand Transform(MessageHead head, Stream stream) {
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
		case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //返回消息提示信息-0 
			return new ProtobufCommand(head, Serializer.Deserialize<retcode.TipsData>(stream)); 
		}
		return null;
	}
}
