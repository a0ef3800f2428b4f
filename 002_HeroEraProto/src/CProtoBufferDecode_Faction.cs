/*
 * Decodes incoming faction-related network messages. The numeric command id in a MessageHead picks
 * one protobuf message type, protobuf-net fills that type from the stream, and the result is
 * wrapped with the head in a ProtobufCommand returned as an ICommand. The class keeps no state, so
 * Transform depends only on its two arguments. Ids without a case produce null and leave the
 * stream unread. The same ids are bound to other message types in CProtoBufferDecode_Formations,
 * so which transform handles a message, not the id alone, fixes how its body is read.
 */
using UnityEngine;
using Sellelio.Unity.Net.Client;
using System.IO;
using ProtoBuf;
using HeroEraProto;

/// <summary>
/// One instance can serve any number of messages, since it has no fields and every decode is
/// independent of earlier ones.
/// </summary>
public class CProtoBufferDecode_Faction : ProtobufTransform
{
    /// <summary>
    /// There is nothing to set up, because the whole id-to-type lookup lives in the switch inside
    /// Transform.
    /// </summary>
    public CProtoBufferDecode_Faction()
	{
	}

    /// <summary>
    /// Returns a ProtobufCommand whose payload is the decoded message for the head's command id, or
    /// null when the id has no case, so callers must check for null before using the result. The
    /// stream must be positioned at the start of the message body. Deserialization starts at the
    /// current position and reads until the end of the stream, so any trailing bytes would be
    /// parsed as part of this message.
    /// </summary>
    public ICommand Transform( MessageHead head, Stream stream )
	{
		// The cast does not check that CommandId is a defined member of cmd.CmdMainType. Any
		// integer is accepted, and an id matching none of the labels falls through to the null
		// return. Labels are compared by numeric value only, so the type argument to Deserialize
		// on the matching line is what decides how the body is read.
		switch ((cmd.CmdMainType)head.CommandId)
		{
            // For example, a head whose CommandId equals ROOTLOGIN_CS_MAIN_CLIENTVER yields a
            // ProtobufCommand carrying that same head and a RetFactionList read from the stream.
            // In CProtoBufferDecode_Formations the same id yields SendAllFormation instead.
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionList>(stream));
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionInfo>(stream));
            case cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                return new ProtobufCommand(head, Serializer.Deserialize<RetCreateFaction>(stream));
            // This case and the next both decode RetJoinFaction. A handler that looks only at the
            // payload type cannot tell the two ids apart and has to read the id from the head kept
            // in the command.
            case cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<RetJoinFaction>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_GET_OTHERMYSTREE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetJoinFaction>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_FETCH:
			    return new ProtobufCommand(head, Serializer.Deserialize<RetFindFaction>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
			    return new ProtobufCommand(head, Serializer.Deserialize<RetFactionAdmire>(stream));
            case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFetchBeAdmire>(stream));
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
			    return new ProtobufCommand(head, Serializer.Deserialize<RetKickFaction>(stream));
            case cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY:
                return new ProtobufCommand(head, Serializer.Deserialize<RetLeaveFaction>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_REQ_FRIEND:
                return new ProtobufCommand(head, Serializer.Deserialize<RetTransLeader>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
                return new ProtobufCommand(head, Serializer.Deserialize<RetSetViceLeader>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_GET_GROW_RECORD:
                return new ProtobufCommand(head, Serializer.Deserialize<RetSetElders>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_ADD_ENEMY:
                return new ProtobufCommand(head, Serializer.Deserialize<RetSetMember>(stream));
            // Payloads need not be Ret types. This case and the next decode UpdateFactionInfo and
            // UpdateFactionMemberInfo through the same path, so the switch treats every message
            // kind alike.
            case cmd.CmdMainType.ROOTFRIEND_CS_ADD_BLACK:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFactionInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_DEL:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFactionMemberInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_PRESENT:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionAddMember>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_BATTLE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetSetFactionInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_REFUSE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetSetFactionNotice>(stream));
            case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_LIKE_LEV:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionShopInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_AGREE_ALL_APP:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionShopExchange>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFreshFactionShop>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_FRESH_LIST:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFactionCoin>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionFbInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_GET_MYSTREE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetBuyFactionFbNum>(stream));
            case cmd.CmdMainType.ROOTFRIEND_SC_RET_CODE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionInvite>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionOccupyInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_REQ_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFetchOccupyReward>(stream));
            case cmd.CmdMainType.ROOTFRIEND_SC_UPDATE_FRIEND_POINT:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionGarrison>(stream));
            // C# rejects duplicate case labels, so each id maps to only one type within this
            // switch, while one type may serve several ids. Types such as WarOperateReturn sit
            // alongside the faction types with no restriction on which classes may appear.
            case cmd.CmdMainType.ROOTFRIEND_CS_OPEN_MYSFRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<WarOperateReturn>(stream));
            // RetFactionReqInfo is decoded for four ids: this one, ROOTFRIEND_CS_BUY_ACTIONNUM,
            // ROOTFRIEND_CS_PICK_FRUIT and ROOTFRIEND_CS_CHANGE_FRUIT below. Changing that
            // message's layout affects all four ids together.
            case cmd.CmdMainType.ROOTFRIEND_CS_ACTIVE_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionReqInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_BUY_ACTIONNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionReqInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_PICK_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionReqInfo>(stream));
            case cmd.CmdMainType.ROOTFRIEND_SC_HELP_FRIENDAWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<RetUpLevelFaction>(stream));
            case cmd.CmdMainType.ROOTFRIEND_CS_CHANGE_FRUIT:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionReqInfo>(stream));
            case cmd.CmdMainType.ROOTPACKETITEM_SC_PLAY_EFFECT:
                return new ProtobufCommand(head, Serializer.Deserialize<RetLookFactionInfo>(stream));
            case cmd.CmdMainType.ROOTPACKETITEM_SC_SEND_SKILLBOOK:
                return new ProtobufCommand(head, Serializer.Deserialize<RetAppointOffice>(stream));
            case cmd.CmdMainType.ROOTPACKETITEM_SC_ADD_SKILLBOOK:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionBattleInfo>(stream));
            case cmd.CmdMainType.ROOTPACKETITEM_CS_ADVANCED_EQUIP:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionCityUnitInfo>(stream));
            case cmd.CmdMainType.ROOTPACKETITEM_CS_DECOMPOSITION_EQUIP:
                return new ProtobufCommand(head, Serializer.Deserialize<RetGrabEmptyCity>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_FECTH_DIAMONDAWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<RetLeaveCity>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_BUY_DIAMONDAWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<RetGrabOtherCity>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINLIST:
                return new ProtobufCommand(head, Serializer.Deserialize<RetDriveOtherCity>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_START_ROBGRAIN:
                return new ProtobufCommand(head, Serializer.Deserialize<FactionCityInfo>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_SUB_GRAINREZULT:
                return new ProtobufCommand(head, Serializer.Deserialize<FactionCityUnitInfo>(stream));
            // Each type argument is resolved at compile time, so every type named in this switch
            // must exist in the referenced HeroEraProto messages. The lower-case names enterMapRet
            // and leaveMapRet are used as they stand.
            case cmd.CmdMainType.ROOTSYSTEM_SC_ADD_GRAINRERECORD:
                return new ProtobufCommand(head, Serializer.Deserialize<enterMapRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_GRAINRERECORD:
                return new ProtobufCommand(head, Serializer.Deserialize<leaveMapRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_REFRESHROBLIST:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateMyNumLimitInfo>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINRANK:
                return new ProtobufCommand(head, Serializer.Deserialize<SubBattleRezultRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINAWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<SupportFactionElemRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM:
                return new ProtobufCommand(head, Serializer.Deserialize<FireOtherFactionElemRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO:
                return new ProtobufCommand(head, Serializer.Deserialize<RetBattleRecord>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_QUESTIONS_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<BattleRecordMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<BattleScoreRankMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FIRST_DOUBLE:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateBattleScoreRankMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateMyCityMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO:
                return new ProtobufCommand(head, Serializer.Deserialize<BuyLimitNumRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_HERO:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqGetAwardRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<DissolveFactionRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN:
                return new ProtobufCommand(head, Serializer.Deserialize<SureDissolveFactionRet>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT_COUNT:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqFactionRecordRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_DAYS:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqFactionSkillRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE:
                return new ProtobufCommand(head, Serializer.Deserialize<LearnFactionSkillRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT:
                return new ProtobufCommand(head, Serializer.Deserialize<LearnMyFactionSkillRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_DAYS_RECHARGE_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqFactionWineRetMsg>(stream));
            // Supporting another id means adding a case with its message type here. An id left out
            // does not throw; it only makes Transform return null.
            case cmd.CmdMainType.ROOTSYSTEM_SC_RED_PACKET_NOTICE:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqFactionKitsRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_RED_PACKET_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqFactionBlessRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_OPERATION_FIGHT_POWER:
                return new ProtobufCommand(head, Serializer.Deserialize<ReqFactionBlessAwardRetMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFactionBlessInfoMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD:
                return new ProtobufCommand(head, Serializer.Deserialize<RetAttFactionFBMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFactionBossInfoMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_SC_LUCKYPA_MONEY_UPDATE:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionFBInfoMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_WISHPOOL_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionBossDamageRankMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionBossAeardMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_INFO:
                return new ProtobufCommand(head, Serializer.Deserialize<RetFactionBossAeardInfoMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKYPA_START:
                return new ProtobufCommand(head, Serializer.Deserialize<UpdateFactionChaptInfoMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_SURE_WISHPOOL:
                return new ProtobufCommand(head, Serializer.Deserialize<RetResetFBRuleMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_WISHPOOL_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<RetBuyFactionFBAttNumMsg>(stream));
            case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKYPA_INFO_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<RetAttFactionFBRezultMsg>(stream));
            // Nothing in Transform catches exceptions. A body that protobuf-net cannot read as the
            // chosen type, in this or any case, propagates its exception to the caller instead of
            // producing null.
            case cmd.CmdMainType.ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET:
                return new ProtobufCommand(head, Serializer.Deserialize<RetChangeFactionLeaderMsg>(stream));
        }
		// This line is reached only when no case matched. The stream has not been read, so its
		// position is unchanged for whatever the caller does next.
		return null;
	}
}
