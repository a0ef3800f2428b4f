/*
 * Decodes world-boss messages such as entering and leaving the map, attack start and end, rewards,
 * rank and boss-state updates, and CD clearing. Each of twelve command ids maps to its own
 * protobuf type, wrapped with the header in a ProtobufCommand. Unmatched ids give null.
 */
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

public class CProtoBufferDecode_WorldBoss : ProtobufTransform {
	public CProtoBufferDecode_WorldBoss() {
	}

	public ICommand Transform(MessageHead head, Stream stream) {
		// The cast is unchecked; the enum value only selects a case below.
		CmdMainType main_type = (CmdMainType)head.CommandId;
		switch (main_type) {
                case CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:  //进入世界地图返回 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.enterBossMap>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:  //离开世界地图返回 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.outBossMap>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:  //开始攻击世界Boss 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.StartAttBoss>(stream)); 

                case CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:  //攻击世界Boss结束 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.EndAttBossRet>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:  //获取Boss奖励返回 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.GetWorldBossAward>(stream)); 

                case CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:  //击杀世界BOSS结算奖励提示 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.KillBossAwardTips>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:  //更新排行信息 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateBossDamageRank>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_REPLY_REQ:  //增加伤害等级返回 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.AddDamageLevRet>(stream)); 

                case CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:  //BOSS信息更新 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.UpdateBossData>(stream)); 

                // Each of the last three cases has no blank line after it but still returns, so
                // none falls into the next.
                case CmdMainType.ROOTFRIEND_CS_ADD_BLACK:  //请求攻击boss回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.BuyAttBossNumRet>(stream)); 
                case CmdMainType.ROOTFRIEND_CS_DEL:  //激活BOSS返回 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ReqBossActiveInfo>(stream)); 
                case CmdMainType.ROOTFRIEND_CS_PRESENT:  //清除世界BOSS的CD时间回应 
			return new ProtobufCommand(head, Serializer.Deserialize<HeroEraProto.ClearBossCDRet>(stream)); 
		}
		// Returned when the id matches no case; nothing is read from the stream.
		return null;
	}
}
