/*
 * Decodes task-module messages, picking a protobuf type for each of five command ids and returning
 * it wrapped with the header. Any other id returns null without reading the stream.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_Task : ProtobufTransform {
	public CProtoBufferDecode_Task() {
	}

	public ICommand Transform(MessageHead head, Stream stream) {
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
                case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //返回所有任务完成情况 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendAllTaskInfo>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //更新任务达成值 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateTaskInfo>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:  //更新任务奖励信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateTaskAwardInfo>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:  //更新任务活跃信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateTaskActiveInfo>(stream)); 
                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //删除玩家任务, 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.DelTask>(stream)); 
		}
		// Also reached when the id matches none of the five cases above.
		return null;
	}
}
