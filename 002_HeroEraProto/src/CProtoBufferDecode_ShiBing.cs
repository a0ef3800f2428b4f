/*
 * Decodes soldier and training messages for two modules, branching on head.ModuleID first and then
 * on the command id. Module 37 carries soldier data and module 39 carries training data. The same
 * command id therefore means different types in each branch: ROOTLOGIN_CS_MAIN_USERLOGIN gives
 * SoldierProp under 37 but RequestStartTrain_Ret under 39. Any other module, or an unlisted id,
 * returns null without reading the stream.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_ShiBing : ProtobufTransform {
	public CProtoBufferDecode_ShiBing() {
	}

	public ICommand Transform(MessageHead head, Stream stream) {
		// Three of this branch's ids (USERLOGIN, USERLOGINONLY and USERCREATE) decode SoldierProp,
		// so handlers must use the command id to tell a single-soldier reply from an update.
		if(head.ModuleID == 37){
			CmdMainType main_type = (CmdMainType)head.CommandId;
			switch (main_type) {
			case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //返回所有士兵信息 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AllSoldierForType>(stream)); 
			
			case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //更新战斗士兵属性 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateBattleSoldierProp>(stream)); 
			
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //返回某个士兵属性 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SoldierProp>(stream)); 
			
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //更新士兵属性 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SoldierProp>(stream)); 
			
			case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:  //自动进化 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateSoldierExp>(stream)); 

			case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:  // the evolved soldier (RoleInfoPanel's evolve reply)
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SoldierProp>(stream));
			
			}
		}
		else if(head.ModuleID == 39){
			// Same cast as in module 37, but the switch below maps ids to training types, e.g.
			// ROOTLOGIN_CS_MAIN_CLIENTVER gives SendAllTrainData here instead of
			// AllSoldierForType.
			CmdMainType main_type = (CmdMainType)head.CommandId;
			switch (main_type) {
			case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:  //返回总共培养了多少次 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.OneTrainData>(stream)); 
			
			case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //返回所有已经培养的位置 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.SendAllTrainData>(stream)); 
			
			case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //请求开始训练位置回应 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.RequestStartTrain_Ret>(stream)); 

			case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:  //训练 
				return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateTrainingNum>(stream)); 
			
			}
		}
		// Shared fallthrough for both modules and for every other ModuleID value.
		return null;
	}
}
