/*
 * Declares the protobuf-net contract enums that give each named game option a fixed integer, and
 * that integer is what goes on the wire when a message field of one of these types is serialized.
 * Each enum carries a ProtoContract name equal to its C# name, and each member carries a ProtoEnum
 * Name and Value equal to its own identifier and constant. Binary protobuf encodes only the
 * number, so peers that share these types stay compatible as long as no existing Value is
 * renumbered or reused. Some enums start at zero and others at one, which decides what an unset
 * CLR field holds.
 */
using ProtoBuf;
namespace HeroEraProto
{
    /// <summary>
    /// The contract name fixes how this enum is named in the protobuf schema, apart from the C#
    /// identifier. No member has the value zero, so default(BuffEffectType) or an unassigned field
    /// of this type holds 0, and 0 matches none of the names below. Values run 1 to 29 and then 51
    /// to 89, leaving 30 to 50 unused.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"BuffEffectType")]
    public enum BuffEffectType
    {
            
        /// <summary>
        /// In every member the ProtoEnum Value repeats the C# constant. If the two are ever edited
        /// apart, the number on the wire no longer matches the number code compares against.
        /// Renaming a member is safe on the binary wire; changing its number is not.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Attack", Value = 1)]
        buff_effect_type_Change_Basic_Phy_Attack = 1,
            
        /// <summary>
        /// From 1 to 10 the members come in pairs: a flat change at the odd value, then its Percent
        /// variant at the next even value. For example, Phy_Attack is 1 and Phy_Attack_Percent is
        /// 2, and Max_HP is 9 and Max_HP_Percent is 10.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Attack_Percent", Value = 2)]
        buff_effect_type_Change_Basic_Phy_Attack_Percent = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Defence", Value = 3)]
        buff_effect_type_Change_Basic_Phy_Defence = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Defence_Percent", Value = 4)]
        buff_effect_type_Change_Basic_Phy_Defence_Percent = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Mag_Attack", Value = 5)]
        buff_effect_type_Change_Basic_Mag_Attack = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Mag_Attack_Percent", Value = 6)]
        buff_effect_type_Change_Basic_Mag_Attack_Percent = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Mag_Defence", Value = 7)]
        buff_effect_type_Change_Basic_Mag_Defence = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Mag_Defence_Percent", Value = 8)]
        buff_effect_type_Change_Basic_Mag_Defence_Percent = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Max_HP", Value = 9)]
        buff_effect_type_Change_Basic_Max_HP = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Max_HP_Percent", Value = 10)]
        buff_effect_type_Change_Basic_Max_HP_Percent = 10,
            
        /// <summary>
        /// The run 11 to 16 breaks the flat/Percent pairing, with one member per value and no
        /// Percent twin. DeParry (15) is listed before Parry (16), while DeBash (14) follows Bash
        /// (13), so the order of the names does not follow a pattern here.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Hit", Value = 11)]
        buff_effect_type_Change_Basic_Hit = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Dodge", Value = 12)]
        buff_effect_type_Change_Basic_Dodge = 12,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Bash", Value = 13)]
        buff_effect_type_Change_Basic_Bash = 13,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_DeBash", Value = 14)]
        buff_effect_type_Change_Basic_DeBash = 14,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_DeParry", Value = 15)]
        buff_effect_type_Change_Basic_DeParry = 15,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Parry", Value = 16)]
        buff_effect_type_Change_Basic_Parry = 16,
            
        /// <summary>
        /// From 17 through 25 every member name ends in Percent, and no flat counterpart exists in
        /// this block.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Bash_Damage_Percent", Value = 17)]
        buff_effect_type_Change_Basic_Bash_Damage_Percent = 17,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Bash_Treatment_Percent", Value = 18)]
        buff_effect_type_Change_Basic_Bash_Treatment_Percent = 18,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Parry_Damage_Percent", Value = 19)]
        buff_effect_type_Change_Basic_Parry_Damage_Percent = 19,
            
        /// <summary>
        /// The PVP and PVE members 20 to 23 each come as an Output/Input pair, with Output on the
        /// lower number, and Treatment at 24/25 follows the same order.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_PVP_Output_Damage_Percent", Value = 20)]
        buff_effect_type_Change_Basic_PVP_Output_Damage_Percent = 20,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_PVP_Input_Damage_Percent", Value = 21)]
        buff_effect_type_Change_Basic_PVP_Input_Damage_Percent = 21,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_PVE_Output_Damage_Percent", Value = 22)]
        buff_effect_type_Change_Basic_PVE_Output_Damage_Percent = 22,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_PVE_Input_Damage_Percent", Value = 23)]
        buff_effect_type_Change_Basic_PVE_Input_Damage_Percent = 23,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Treatment_Output_Percent", Value = 24)]
        buff_effect_type_Change_Basic_Treatment_Output_Percent = 24,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Treatment_Input_Percent", Value = 25)]
        buff_effect_type_Change_Basic_Treatment_Input_Percent = 25,
            
        /// <summary>
        /// Values 26 to 29 are the combined Phy_Mag members, again as flat/Percent pairs. They are
        /// the last of the Basic block, and the gap after 29 reaches 50.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Mag_Attack", Value = 26)]
        buff_effect_type_Change_Basic_Phy_Mag_Attack = 26,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Mag_Attack_Percent", Value = 27)]
        buff_effect_type_Change_Basic_Phy_Mag_Attack_Percent = 27,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Mag_Defence", Value = 28)]
        buff_effect_type_Change_Basic_Phy_Mag_Defence = 28,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Basic_Phy_Mag_Defence_Percent", Value = 29)]
        buff_effect_type_Change_Basic_Phy_Mag_Defence_Percent = 29,
            
        /// <summary>
        /// The Cur block mirrors the Basic block. For each Basic member from 1 to 25, the Cur
        /// member with the same suffix sits exactly 50 higher. For example, Basic_Max_HP is 9 and
        /// Cur_Max_HP is 59, and Basic_Treatment_Input_Percent is 25 and
        /// Cur_Treatment_Input_Percent is 75.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_Attack", Value = 51)]
        buff_effect_type_Change_Cur_Phy_Attack = 51,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_Attack_Percent", Value = 52)]
        buff_effect_type_Change_Cur_Phy_Attack_Percent = 52,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_Defence", Value = 53)]
        buff_effect_type_Change_Cur_Phy_Defence = 53,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_Defence_Percent", Value = 54)]
        buff_effect_type_Change_Cur_Phy_Defence_Percent = 54,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Mag_Attack", Value = 55)]
        buff_effect_type_Change_Cur_Mag_Attack = 55,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Mag_Attack_Percent", Value = 56)]
        buff_effect_type_Change_Cur_Mag_Attack_Percent = 56,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Mag_Defence", Value = 57)]
        buff_effect_type_Change_Cur_Mag_Defence = 57,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Mag_Defence_Percent", Value = 58)]
        buff_effect_type_Change_Cur_Mag_Defence_Percent = 58,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Max_HP", Value = 59)]
        buff_effect_type_Change_Cur_Max_HP = 59,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Max_HP_Percent", Value = 60)]
        buff_effect_type_Change_Cur_Max_HP_Percent = 60,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Hit", Value = 61)]
        buff_effect_type_Change_Cur_Hit = 61,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Dodge", Value = 62)]
        buff_effect_type_Change_Cur_Dodge = 62,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Bash", Value = 63)]
        buff_effect_type_Change_Cur_Bash = 63,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_DeBash", Value = 64)]
        buff_effect_type_Change_Cur_DeBash = 64,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_DeParry", Value = 65)]
        buff_effect_type_Change_Cur_DeParry = 65,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Parry", Value = 66)]
        buff_effect_type_Change_Cur_Parry = 66,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Bash_Damage_Percent", Value = 67)]
        buff_effect_type_Change_Cur_Bash_Damage_Percent = 67,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Bash_Treatment_Percent", Value = 68)]
        buff_effect_type_Change_Cur_Bash_Treatment_Percent = 68,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Parry_Damage_Percent", Value = 69)]
        buff_effect_type_Change_Cur_Parry_Damage_Percent = 69,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_PVP_Output_Damage_Percent", Value = 70)]
        buff_effect_type_Change_Cur_PVP_Output_Damage_Percent = 70,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_PVP_Input_Damage_Percent", Value = 71)]
        buff_effect_type_Change_Cur_PVP_Input_Damage_Percent = 71,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_PVE_Output_Damage_Percent", Value = 72)]
        buff_effect_type_Change_Cur_PVE_Output_Damage_Percent = 72,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_PVE_Input_Damage_Percent", Value = 73)]
        buff_effect_type_Change_Cur_PVE_Input_Damage_Percent = 73,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Treatment_Output_Percent", Value = 74)]
        buff_effect_type_Change_Cur_Treatment_Output_Percent = 74,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Treatment_Input_Percent", Value = 75)]
        buff_effect_type_Change_Cur_Treatment_Input_Percent = 75,
            
        /// <summary>
        /// Values 76 to 85 have no Basic counterpart at value minus 50. Because of this, the
        /// Basic/Cur offset of 50 only holds up to 75.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_HP_Suck_Blood", Value = 76)]
        buff_effect_type_Change_Cur_HP_Suck_Blood = 76,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_HP_Bleed_Poisoning_Recover", Value = 77)]
        buff_effect_type_Change_Cur_HP_Bleed_Poisoning_Recover = 77,
            
        /// <summary>
        /// Revive, Beat_Back, Fixed and Vertigo (78 to 81) drop the Change_Cur wording and take the
        /// next free numbers in sequence.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Revive", Value = 78)]
        buff_effect_type_Revive = 78,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Beat_Back", Value = 79)]
        buff_effect_type_Beat_Back = 79,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Fixed", Value = 80)]
        buff_effect_type_Fixed = 80,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Vertigo", Value = 81)]
        buff_effect_type_Vertigo = 81,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Beauty_Love", Value = 82)]
        buff_effect_type_Change_Beauty_Love = 82,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Play_Optical_Efficiency", Value = 83)]
        buff_effect_type_Play_Optical_Efficiency = 83,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Add_Lost_HP_Damage_Percent", Value = 84)]
        buff_effect_type_Add_Lost_HP_Damage_Percent = 84,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Add_Anger", Value = 85)]
        buff_effect_type_Add_Anger = 85,
            
        /// <summary>
        /// The combined physical-and-magic Cur members use the spelling Phy_And_Mag and sit at 86
        /// to 89. They pair with Basic 26 to 29 at an offset of 60, not 50: Basic_Phy_Mag_Attack is
        /// 26 and Cur_Phy_And_Mag_Attack is 86. This is because 76 to 85 were already taken.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_And_Mag_Attack", Value = 86)]
        buff_effect_type_Change_Cur_Phy_And_Mag_Attack = 86,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_And_Mag_Attack_Percent", Value = 87)]
        buff_effect_type_Change_Cur_Phy_And_Mag_Attack_Percent = 87,
            
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_And_Mag_Defence", Value = 88)]
        buff_effect_type_Change_Cur_Phy_And_Mag_Defence = 88,
            
        /// <summary>
        /// This is the highest value in the enum and has no trailing comma, so a member added after
        /// it needs one. A new member should take an unused number, such as one above 89 or one in
        /// the 30 to 50 gap, so that no stored or in-flight value changes meaning.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"buff_effect_type_Change_Cur_Phy_And_Mag_Defence_Percent", Value = 89)]
        buff_effect_type_Change_Cur_Phy_And_Mag_Defence_Percent = 89
    }
  

    /// <summary>
    /// Three contiguous values starting at one. No member is zero, so an unset field of this type
    /// holds a value that has no name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"BuyType")]
    public enum BuyType
    {
            
        /// <summary>
        /// The ProtoEnum Name here is in upper case, exactly as the member is spelled. The schema
        /// name therefore keeps the C# identifier's casing, unlike the lower-case prefixes used in
        /// the other enums.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"BUY_FRIEND_MAX_LIMIT", Value = 1)]
        BUY_FRIEND_MAX_LIMIT = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BUY_ENEMY_MAX_LIMIT", Value = 2)]
        BUY_ENEMY_MAX_LIMIT = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"BUY_REVENGE_NUM", Value = 3)]
        BUY_REVENGE_NUM = 3
    }
  

    /// <summary>
    /// A single-member enum. Any number other than 1 that reaches a field of this type has no name,
    /// and that includes the CLR default of 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CDType")]
    public enum CDType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"cd_type_FB_End", Value = 1)]
        cd_type_FB_End = 1
    }
  

    /// <summary>
    /// Unlike most enums here, this one defines zero, so default(CampType) is camp_type_NO. An
    /// unassigned field therefore reads as that named member rather than an unnamed number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CampType")]
    public enum CampType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"camp_type_NO", Value = 0)]
        camp_type_NO = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"camp_type_My_Army", Value = 1)]
        camp_type_My_Army = 1,
            
        /// <summary>
        /// My_Army (1) and Enemy (2) are the only nonzero values, so the full range is 0 to 2.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"camp_type_Enemy", Value = 2)]
        camp_type_Enemy = 2
    }
  

    /// <summary>
    /// Six contiguous channels numbered 1 to 6. There is no zero member, so the default value 0
    /// matches no channel name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ChatChannel")]
    public enum ChatChannel
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_CHANNEL_WORLD", Value = 1)]
        CHAT_CHANNEL_WORLD = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_CHANNEL_GUILD", Value = 2)]
        CHAT_CHANNEL_GUILD = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_CHANNEL_BROAD", Value = 3)]
        CHAT_CHANNEL_BROAD = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_CHANNEL_SYSTEM", Value = 4)]
        CHAT_CHANNEL_SYSTEM = 4,
            
        /// <summary>
        /// WORLDSYS (5) is a separate number from both WORLD (1) and SYSTEM (4). A switch over
        /// channels has to list it on its own rather than expect it to fall under either of those.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_CHANNEL_WORLDSYS", Value = 5)]
        CHAT_CHANNEL_WORLDSYS = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CHAT_CHANNEL_PRIVATE", Value = 6)]
        CHAT_CHANNEL_PRIVATE = 6
    }
  

    /// <summary>
    /// Each member's trailing digit equals its Value, for example Condition_Small_3 = 3. The range
    /// is 1 to 5, with nothing at zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Condition_Branch")]
    public enum Condition_Branch
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Condition_Small_1", Value = 1)]
        Condition_Small_1 = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Condition_Small_2", Value = 2)]
        Condition_Small_2 = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Condition_Small_3", Value = 3)]
        Condition_Small_3 = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Condition_Small_4", Value = 4)]
        Condition_Small_4 = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Condition_Small_5", Value = 5)]
        Condition_Small_5 = 5
    }
  

    /// <summary>
    /// The contract name keeps the lower-case 'type' exactly as the C# identifier spells it, so the
    /// schema name differs in casing from Condition_Branch above. The values run 1 to 4, each
    /// member name starts with Spread_Friend_, and there is no zero member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Condition_type")]
    public enum Condition_type
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Spread_Friend_num", Value = 1)]
        Spread_Friend_num = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Spread_Friend_Lev", Value = 2)]
        Spread_Friend_Lev = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Spread_Friend_Vip", Value = 3)]
        Spread_Friend_Vip = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Spread_Friend_PayRMB", Value = 4)]
        Spread_Friend_PayRMB = 4
    }
  

    /// <summary>
    /// Four contiguous values, 1 to 4. The default 0 is unnamed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CountActivityType")]
    public enum CountActivityType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"Count_Activity_Operation", Value = 1)]
        Count_Activity_Operation = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Count_Activity_Tianti", Value = 2)]
        Count_Activity_Tianti = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Count_Activity_PassFB", Value = 3)]
        Count_Activity_PassFB = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"Count_Activity_Lottery", Value = 4)]
        Count_Activity_Lottery = 4
    }
  

    /// <summary>
    /// Nine contiguous actions numbered 1 to 9. Small and big attack are 1 and 2, but the defensive
    /// small action is 4, so the ATT and DEF members are not paired by any fixed offset.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CrossActionType")]
    public enum CrossActionType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_ATTSMALL", Value = 1)]
        CROSS_ACTION_ATTSMALL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_ATTBIG", Value = 2)]
        CROSS_ACTION_ATTBIG = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_BUYIMAGE", Value = 3)]
        CROSS_ACTION_BUYIMAGE = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_DEFSMALL", Value = 4)]
        CROSS_ACTION_DEFSMALL = 4,
            
        /// <summary>
        /// CLEARDIECD (5) and CLEARATTCD (6) are adjacent but separate values, so each needs its
        /// own handling wherever actions are dispatched by number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_CLEARDIECD", Value = 5)]
        CROSS_ACTION_CLEARDIECD = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_CLEARATTCD", Value = 6)]
        CROSS_ACTION_CLEARATTCD = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_MOBILIZE", Value = 7)]
        CROSS_ACTION_MOBILIZE = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_DEFENSE", Value = 8)]
        CROSS_ACTION_DEFENSE = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_ACTION_INSPIRE", Value = 9)]
        CROSS_ACTION_INSPIRE = 9
    }
  

    /// <summary>
    /// Four contiguous award kinds, 1 to 4, with no zero member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CrossAwardType")]
    public enum CrossAwardType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_AWARDTYPE_EVERYDAY", Value = 1)]
        CROSS_AWARDTYPE_EVERYDAY = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_AWARDTYPE_ENDBATTLE", Value = 2)]
        CROSS_AWARDTYPE_ENDBATTLE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_AWARDTYPE_CITY", Value = 3)]
        CROSS_AWARDTYPE_CITY = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_AWARDTYPE_UNIFY_COUNTRY", Value = 4)]
        CROSS_AWARDTYPE_UNIFY_COUNTRY = 4
    }
  

    /// <summary>
    /// Four contiguous rank kinds, 1 to 4, with no zero member. These numbers are independent of
    /// CrossAwardType even though both start at 1, so the two enums must not be cast into each
    /// other through int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CrossRankType")]
    public enum CrossRankType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_RANKTYPE_EXPLOIT", Value = 1)]
        CROSS_RANKTYPE_EXPLOIT = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_RANKTYPE_ATTNUM", Value = 2)]
        CROSS_RANKTYPE_ATTNUM = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_RANKTYPE_DEFNUM", Value = 3)]
        CROSS_RANKTYPE_DEFNUM = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"CROSS_RANKTYPE_SCORE", Value = 4)]
        CROSS_RANKTYPE_SCORE = 4
    }
  

    /// <summary>
    /// Four damage outcomes, 1 to 4. Dodge, Bash and Parry here reuse the words from
    /// BuffEffectType, but the numbers are unrelated: damage_type_Bash is 3, while
    /// buff_effect_type_Change_Basic_Bash is 13.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DamageType")]
    public enum DamageType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"damage_type_Common", Value = 1)]
        damage_type_Common = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"damage_type_Dodge", Value = 2)]
        damage_type_Dodge = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"damage_type_Bash", Value = 3)]
        damage_type_Bash = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"damage_type_Parry", Value = 4)]
        damage_type_Parry = 4
    }
  

    /// <summary>
    /// Four reward choices, 1 to 4, with nothing at zero. The ALL member is just the next number,
    /// 4, and not a combination of the other values, because this is not a flags enum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"EveryDaySignFetchType")]
    public enum EveryDaySignFetchType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"EVERY_DAY_FIVE_REWARD", Value = 1)]
        EVERY_DAY_FIVE_REWARD = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EVERY_DAY_TEN_REWARD", Value = 2)]
        EVERY_DAY_TEN_REWARD = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EVERY_DAY_TWENTY_ONE_REWARD", Value = 3)]
        EVERY_DAY_TWENTY_ONE_REWARD = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"EVERY_DAY_ALL_REWARD", Value = 4)]
        EVERY_DAY_ALL_REWARD = 4
    }
  

    /// <summary>
    /// The two pass states are numbered 1 and 2, not 0 and 1. A default-initialized field is
    /// therefore neither fb_not_pass nor fb_already_pass.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FBPassType")]
    public enum FBPassType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_not_pass", Value = 1)]
        fb_not_pass = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_already_pass", Value = 2)]
        fb_already_pass = 2
    }
  

    /// <summary>
    /// Two sweep options at 1 and 2. The numeric values do not equal the counts suggested by the
    /// member names, so code must not use the enum value as a repetition count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FBSweepType")]
    public enum FBSweepType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_sweep_type_one", Value = 1)]
        fb_sweep_type_one = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_sweep_type_ten", Value = 2)]
        fb_sweep_type_ten = 2
    }
  

    /// <summary>
    /// Values 4 and 5 are skipped, so the set is 1, 2, 3, 6 and 7. A loop from 1 to 7 or a range
    /// check would wrongly treat 4 and 5 as valid members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FBType")]
    public enum FBType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_type_Common", Value = 1)]
        fb_type_Common = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_type_Elite", Value = 2)]
        fb_type_Elite = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_type_Activity", Value = 3)]
        fb_type_Activity = 3,
            
        /// <summary>
        /// Faction_fb resumes at 6 after the gap and is followed by Faction_occupy_fb at 7. These
        /// are the only numbers above 3.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"fb_type_Faction_fb", Value = 6)]
        fb_type_Faction_fb = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"fb_type_Faction_occupy_fb", Value = 7)]
        fb_type_Faction_occupy_fb = 7
    }
  

    /// <summary>
    /// Ten contiguous values, 1 to 10, with no zero member. The three contribution members, 6 to 8,
    /// are distinct numbers and are not aliases of one another.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FactionInfoType")]
    public enum FactionInfoType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_buy_num", Value = 1)]
        faction_info_type_buy_num = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_icon_id", Value = 2)]
        faction_info_type_icon_id = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_apply_lvl", Value = 3)]
        faction_info_type_apply_lvl = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_occupy_num", Value = 4)]
        faction_info_type_occupy_num = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_notice", Value = 5)]
        faction_info_type_notice = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_contribution", Value = 6)]
        faction_info_type_contribution = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_allcontribution", Value = 7)]
        faction_info_type_allcontribution = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_curcontribution", Value = 8)]
        faction_info_type_curcontribution = 8,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_level", Value = 9)]
        faction_info_type_level = 9,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_info_type_time", Value = 10)]
        faction_info_type_time = 10
    }
  

    /// <summary>
    /// Seven contiguous values, 1 to 7. Although many names echo FactionInfoType, the numbers
    /// differ: level is 9 there and 1 here, and contribution is 6 there and 5 here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FactionMemberInfoType")]
    public enum FactionMemberInfoType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_level", Value = 1)]
        faction_member_info_type_level = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_last_login_time", Value = 2)]
        faction_member_info_type_last_login_time = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_position", Value = 3)]
        faction_member_info_type_position = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_vip_lev", Value = 4)]
        faction_member_info_type_vip_lev = 4,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_contribution", Value = 5)]
        faction_member_info_type_contribution = 5,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_allcontribution", Value = 6)]
        faction_member_info_type_allcontribution = 6,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_member_info_type_office", Value = 7)]
        faction_member_info_type_office = 7
    }
  

    /// <summary>
    /// Four office positions numbered 1 to 4, where each trailing digit equals its value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FactionOfficePos")]
    public enum FactionOfficePos
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_office1", Value = 1)]
        faction_pos_office1 = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_office2", Value = 2)]
        faction_pos_office2 = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_office3", Value = 3)]
        faction_pos_office3 = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_office4", Value = 4)]
        faction_pos_office4 = 4
    }
  

    /// <summary>
    /// Four positions, 1 to 4, ordered from leader to member. This reuses the same numbers as
    /// FactionOfficePos, so an int taken from one enum and cast to the other yields a different
    /// name, not an equivalent one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FactionPos")]
    public enum FactionPos
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_leader", Value = 1)]
        faction_pos_leader = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_vice_leader", Value = 2)]
        faction_pos_vice_leader = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_elders", Value = 3)]
        faction_pos_elders = 3,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_pos_member", Value = 4)]
        faction_pos_member = 4
    }
  

    /// <summary>
    /// This enum defines zero, so an unset field reads as faction_exchange_none. Only 0 and 1 are
    /// named.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FactionShopExchangeState")]
    public enum FactionShopExchangeState
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_exchange_none", Value = 0)]
        faction_exchange_none = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_exchange_already", Value = 1)]
        faction_exchange_already = 1
    }
  

    /// <summary>
    /// Two values, update at 1 and del at 2. The default 0 is neither.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FactionUpdateType")]
    public enum FactionUpdateType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_update_type_update", Value = 1)]
        faction_update_type_update = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"faction_update_type_del", Value = 2)]
        faction_update_type_del = 2
    }
  

    /// <summary>
    /// Four fetch states starting at zero, so an unassigned field reads as ACTIVITY_NO_FETCH. The
    /// range is 0 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FetchState")]
    public enum FetchState
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"ACTIVITY_NO_FETCH", Value = 0)]
        ACTIVITY_NO_FETCH = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ACTIVITY_CAN_FETCH", Value = 1)]
        ACTIVITY_CAN_FETCH = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ACTIVITY_ALREADY_FETCH", Value = 2)]
        ACTIVITY_ALREADY_FETCH = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"ACTIVITY_OUT_DATE_FETCH", Value = 3)]
        ACTIVITY_OUT_DATE_FETCH = 3
    }
  

    /// <summary>
    /// Three formation kinds, 1 to 3, with no zero member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FormationType")]
    public enum FormationType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"formation_type_team", Value = 1)]
        formation_type_team = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"formation_type_FB", Value = 2)]
        formation_type_FB = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"formation_type_battle", Value = 3)]
        formation_type_battle = 3
    }
  

    /// <summary>
    /// Three relation kinds, 1 to 3. These values are independent of BuyType, whose 1 and 2 also
    /// concern friend and enemy limits, so the two must not be interchanged through int.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"FriendType")]
    public enum FriendType
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_TYPE_FRIEND", Value = 1)]
        FRIEND_TYPE_FRIEND = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_TYPE_ENEMY", Value = 2)]
        FRIEND_TYPE_ENEMY = 2,
            
        [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_TYPE_BLACK", Value = 3)]
        FRIEND_TYPE_BLACK = 3
    }
  

    /// <summary>
    /// Three states starting at zero, so default(GetStatus) is get_status_Can_Not_Get. The range is
    /// 0 to 2 and follows the same zero-based pattern as FetchState, though it is a separate type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GetStatus")]
    public enum GetStatus
    {
            
        [global::ProtoBuf.ProtoEnum(Name = @"get_status_Can_Not_Get", Value = 0)]
        get_status_Can_Not_Get = 0,
            
        [global::ProtoBuf.ProtoEnum(Name = @"get_status_Can_Get", Value = 1)]
        get_status_Can_Get = 1,
            
        [global::ProtoBuf.ProtoEnum(Name = @"get_status_Had_Get", Value = 2)]
        get_status_Had_Get = 2
    }
  
}
