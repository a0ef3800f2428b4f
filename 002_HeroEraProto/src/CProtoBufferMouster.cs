/*
 * Decodes message bodies into monster and wild-map HeroEraProto types. Transform switches on
 * head.CommandId, deserializes the stream with protobuf-net into the type chosen for that id, and
 * returns it wrapped with its header in a ProtobufCommand. It has the same ProtobufTransform shape
 * as CProtoBufferBuild, which keys several of the same ids to other types, so the result depends
 * on which transform the caller uses. Ids it does not match give null.
 */
using Sellelio.Unity.Net.Client;
using System.IO;
using ProtoBuf;
using cmd;

public class CProtoBufferMouster : ProtobufTransform
{
    public ICommand Transform(MessageHead head, Stream stream)
    {
        // Each id maps to one type, but one type can serve several ids: FightCityStep_ToC is used
        // for ROOTFRIEND_CS_REPLY_REQ and ROOTFRIEND_CS_PRESENT, and KillMonster_ToC for
        // ROOTLOGIN_CS_MAIN_USERCREATE and ROOTFRIEND_CS_BUY_MAX_LIMIT.
        switch (head.CommandId)
        {
            case (int)CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.SendAllWildData>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.WildMonsterProp>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.DelMonster>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.AttackMonster_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTFRIEND_CS_REPLY_REQ:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.FightCityStep_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTFRIEND_CS_ADD_BLACK:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.NoticeChangeMap_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            // Decodes into the same type as ROOTFRIEND_CS_REPLY_REQ, so a consumer has to read
            // head.CommandId, not the object's type, to tell the two apart.
            case (int)CmdMainType.ROOTFRIEND_CS_PRESENT:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.FightCityStep_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTFRIEND_CS_FETCH:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.WildNotice_Info_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.KillMonster_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            // Same type as the ROOTLOGIN_CS_MAIN_USERCREATE case; only the header carried in the
            // command distinguishes them.
            case (int)CmdMainType.ROOTFRIEND_CS_BUY_MAX_LIMIT:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.KillMonster_ToC>(stream);
                    return new ProtobufCommand(head, obj);
                }
            case (int)CmdMainType.ROOTFRIEND_SC_UPDATE_FRND_INFO:
                {
                    var obj = Serializer.Deserialize<HeroEraProto.Request_HangUp_Reward_Ret>(stream);
                    return new ProtobufCommand(head, obj);
                }
            // An id not listed returns null without reading the stream.
            default:
                return null;
        }
    }
}
