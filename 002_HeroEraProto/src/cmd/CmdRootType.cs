/*
 * Defines a protobuf-net enum of top-level command codes, numbered 1 to 42, plus two extra names
 * that reuse 35 and 14. The ProtoBuf attributes give each member the schema name and number it
 * carries in serialized messages. Peers that exchange these messages match on the integer values,
 * not on the C# names, so existing numbers must stay fixed.
 */
using ProtoBuf;

namespace cmd
{
    /// <summary>
    /// No member has the value 0, so default(CmdRootType), or an unset field of this type, holds 0
    /// and maps to none of the names listed here.
    /// </summary>
    [ProtoContract(Name = "CmdRootType")]
    public enum CmdRootType
    {
        /// <summary>
        /// Each ProtoEnum Value equals the C# constant beside it. Keep the two identical when
        /// adding or editing a member, so the generated schema and the code agree on the number.
        /// </summary>
        [ProtoEnum(Name = "CMD_ROOT_LOGIN", Value = 1)]
        CMD_ROOT_LOGIN = 1,
        [ProtoEnum(Name = "CMD_ROOT_TIPS", Value = 2)]
        CMD_ROOT_TIPS = 2,
        [ProtoEnum(Name = "CMD_ROOT_LEAGUE", Value = 3)]
        CMD_ROOT_LEAGUE = 3,
        [ProtoEnum(Name = "CMD_ROOT_CHAT", Value = 4)]
        CMD_ROOT_CHAT = 4,
        [ProtoEnum(Name = "CMD_ROOT_MANAGER", Value = 5)]
        CMD_ROOT_MANAGER = 5,
        [ProtoEnum(Name = "CMD_ROOT_THING", Value = 6)]
        CMD_ROOT_THING = 6,
        [ProtoEnum(Name = "CMD_ROOT_SWITCH", Value = 7)]
        CMD_ROOT_SWITCH = 7,
        [ProtoEnum(Name = "CMD_ROOT_ERROR", Value = 8)]
        CMD_ROOT_ERROR = 8,
        [ProtoEnum(Name = "CMD_ROOT_FRIEND", Value = 9)]
        CMD_ROOT_FRIEND = 9,
        [ProtoEnum(Name = "CMD_ROOT_TEAM", Value = 10)]
        CMD_ROOT_TEAM = 10,
        [ProtoEnum(Name = "CMD_ROOT_FACTION", Value = 11)]
        CMD_ROOT_FACTION = 11,
        /// <summary>
        /// The schema name here is CM_ROOT_SIEGE, matching the member exactly. Any code or schema
        /// that refers to this entry by name must use that spelling.
        /// </summary>
        [ProtoEnum(Name = "CM_ROOT_SIEGE", Value = 12)]
        CM_ROOT_SIEGE = 12,
        [ProtoEnum(Name = "CMD_ROOT_CHESS", Value = 13)]
        CMD_ROOT_CHESS = 13,
        [ProtoEnum(Name = "CMD_ROOT_PAIHANG", Value = 14)]
        CMD_ROOT_PAIHANG = 14,
        [ProtoEnum(Name = "CMD_ROOT_BEAUTY", Value = 15)]
        CMD_ROOT_BEAUTY = 15,
        [ProtoEnum(Name = "CMD_ROOT_HERO", Value = 16)]
        CMD_ROOT_HERO = 16,
        [ProtoEnum(Name = "CMD_ROOT_FORMATION", Value = 17)]
        CMD_ROOT_FORMATION = 17,
        [ProtoEnum(Name = "CMD_ROOT_PACKETITEM", Value = 18)]
        CMD_ROOT_PACKETITEM = 18,
        [ProtoEnum(Name = "CMD_ROOT_FB", Value = 19)]
        CMD_ROOT_FB = 19,
        [ProtoEnum(Name = "CMD_ROOT_TASK", Value = 20)]
        CMD_ROOT_TASK = 20,
        [ProtoEnum(Name = "CMD_ROOT_WAR", Value = 21)]
        CMD_ROOT_WAR = 21,
        [ProtoEnum(Name = "CMD_ROOT_MAIL", Value = 22)]
        CMD_ROOT_MAIL = 22,
        [ProtoEnum(Name = "CMD_ROOT_MAINSYSTEM", Value = 23)]
        CMD_ROOT_MAINSYSTEM = 23,
        [ProtoEnum(Name = "CMD_ROOT_CD", Value = 24)]
        CMD_ROOT_CD = 24,
        [ProtoEnum(Name = "CMD_ROOT_DISCONNECT", Value = 25)]
        CMD_ROOT_DISCONNECT = 25,
        [ProtoEnum(Name = "CMD_ROOT_SHOP", Value = 26)]
        CMD_ROOT_SHOP = 26,
        [ProtoEnum(Name = "CMD_ROOT_ACTIVE", Value = 27)]
        CMD_ROOT_ACTIVE = 27,
        [ProtoEnum(Name = "CMD_ROOT_PVP", Value = 28)]
        CMD_ROOT_PVP = 28,
        [ProtoEnum(Name = "CMD_ROOT_TITLE", Value = 29)]
        CMD_ROOT_TITLE = 29,
        [ProtoEnum(Name = "CMD_ROOT_ACTIVITY", Value = 30)]
        CMD_ROOT_ACTIVITY = 30,
        [ProtoEnum(Name = "CMD_ROOT_INVEST", Value = 31)]
        CMD_ROOT_INVEST = 31,
        [ProtoEnum(Name = "CMD_ROOT_MAJORCITY", Value = 32)]
        CMD_ROOT_MAJORCITY = 32,
        [ProtoEnum(Name = "CMD_ROOT_WILD_MONSTER", Value = 33)]
        CMD_ROOT_WILD_MONSTER = 33,
        [ProtoEnum(Name = "CMD_ROOT_LEVEL_DESIGN", Value = 34)]
        CMD_ROOT_LEVEL_DESIGN = 34,
        /// <summary>
        /// Value 35 is shared with CMD_ROOT_DDHERO below. Either name serializes to the same
        /// integer, and a received 35 cannot tell them apart.
        /// </summary>
        [ProtoEnum(Name = "CMD_ROOT_HERO_MODEUL", Value = 35)]
        CMD_ROOT_HERO_MODEUL = 35,
        [ProtoEnum(Name = "CMD_ROOT_PACKDD_MODEUL", Value = 36)]
        CMD_ROOT_PACKDD_MODEUL = 36,
        [ProtoEnum(Name = "CMD_ROOT_Soldier", Value = 37)]
        CMD_ROOT_Soldier = 37,
        [ProtoEnum(Name = "CMD_ROOT_Cook", Value = 38)]
        CMD_ROOT_Cook = 38,
        [ProtoEnum(Name = "CMD_ROOT_Training", Value = 39)]
        CMD_ROOT_Training = 39,
        [ProtoEnum(Name = "CMD_ROOT_Equip_System", Value = 40)]
        CMD_ROOT_Equip_System = 40,
        [ProtoEnum(Name = "CMD_ROOT_WORLD_BOSS", Value = 41)]
        CMD_ROOT_WORLD_BOSS = 41,
        /// <summary>
        /// Values run without gaps from 1 to 42, and the aliases reuse existing numbers. A new
        /// category therefore needs the next unused number, 43, or it would collide with an
        /// existing one.
        /// </summary>
        [ProtoEnum(Name = "CMD_ROOT_CROSS_SERVER", Value = 42)]
        CMD_ROOT_CROSS_SERVER = 42,
        // Other names of the hero and rank modules above (same numbers).
        [ProtoEnum(Name = "CMD_ROOT_DDHERO", Value = 35)]
        CMD_ROOT_DDHERO = 35,
        /// <summary>
        /// Like CMD_ROOT_PAIHANG, this is 14. C# permits duplicate enum values, but Enum.ToString
        /// on 14 returns only one of the two names.
        /// </summary>
        [ProtoEnum(Name = "CMD_ROOT_RANK", Value = 14)]
        CMD_ROOT_RANK = 14,
    }
}
