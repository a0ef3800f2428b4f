/*
 * Declares the integer code sets that the HeroEraProto messages carry, each as a C# enum tagged
 * for protobuf-net serialization. Every enum has a ProtoContract attribute giving its contract
 * name, and every member has a ProtoEnum attribute whose Value repeats the member's own constant.
 * As a result, the number protobuf-net writes is the same number C# code compares against. The
 * enums hold no state and call nothing; their numbers must agree with any program that exchanges
 * the same messages. Most sets start at 1, four start at 0, and one skips a number.
 */
namespace HeroEraProto
{
    /// <summary>
    /// Values run 1 to 3 with no zero member. A GiftType field left at its C# default therefore
    /// holds 0, which names nothing here and makes Enum.IsDefined return false. A switch over this
    /// type reaches its default branch in that case.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GiftType")]
    public enum GiftType
    {
                  
        /// <summary>
        /// protobuf-net encodes the Value, not the Name. Renaming the member therefore leaves
        /// existing binary data readable, while changing 1 to another number would make old data
        /// decode as a different member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GIFT_TYPE_CDN_FETCH", Value = 1)]
        GIFT_TYPE_CDN_FETCH = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"GIFT_TYPE_HAD_FETCH", Value = 2)]
        GIFT_TYPE_HAD_FETCH = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"GIFT_TYPE_PRESENT", Value = 3)]
        GIFT_TYPE_PRESENT = 3
    }
  
    /// <summary>
    /// Values 1 through 14 are contiguous, then the set jumps to 16. Because 15 has no member, a
    /// received 15 is not a defined GmCmd. A new member can take 15 or anything above 16. Reusing
    /// an existing number would make two commands indistinguishable once encoded.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GmCmd")]
    public enum GmCmd
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_LeagueLevel", Value = 1)]
        gm_cmd_Add_LeagueLevel = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_LeaguePrestige", Value = 2)]
        gm_cmd_Add_LeaguePrestige = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_Good", Value = 3)]
        gm_cmd_Add_Good = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_Diamond", Value = 4)]
        gm_cmd_Add_Diamond = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_VipLevel", Value = 5)]
        gm_cmd_Add_VipLevel = 5,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_VipExp", Value = 6)]
        gm_cmd_Add_VipExp = 6,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_Hero", Value = 7)]
        gm_cmd_Add_Hero = 7,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_Item", Value = 8)]
        gm_cmd_Add_Item = 8,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_PVEEnergy", Value = 9)]
        gm_cmd_Add_PVEEnergy = 9,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_FriendPoint", Value = 10)]
        gm_cmd_Add_FriendPoint = 10,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_MouthVip", Value = 11)]
        gm_cmd_Add_MouthVip = 11,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_Title", Value = 12)]
        gm_cmd_Add_Title = 12,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_Conquest", Value = 13)]
        gm_cmd_Add_Conquest = 13,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_FactionCoin", Value = 14)]
        gm_cmd_Add_FactionCoin = 14,
                  
        /// <summary>
        /// This is the only member in the file whose value is not one above its predecessor: 14 is
        /// followed directly by 16.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"gm_cmd_Add_OpenWildMap", Value = 16)]
        gm_cmd_Add_OpenWildMap = 16
    }
  
    /// <summary>
    /// Three members numbered 1 to 3, with no zero. An unassigned field of this type holds 0 and
    /// matches none of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HappyWorldType")]
    public enum HappyWorldType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Happy_World_Type_PhyStren", Value = 1)]
        Happy_World_Type_PhyStren = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Happy_World_Type_Gold", Value = 2)]
        Happy_World_Type_Gold = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Happy_World_Type_Exp", Value = 3)]
        Happy_World_Type_Exp = 3
    }
  
    /// <summary>
    /// Eleven contiguous values from 1 to 11. Code that sizes a lookup array by the highest member
    /// needs length 12 when indexing directly by value, because index 0 is never used.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HeroPropType")]
    public enum HeroPropType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_TemplateID", Value = 1)]
        hero_prop_type_TemplateID = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_Level", Value = 2)]
        hero_prop_type_Level = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_Exp", Value = 3)]
        hero_prop_type_Exp = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_Quality", Value = 4)]
        hero_prop_type_Quality = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_Hp", Value = 5)]
        hero_prop_type_Hp = 5,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_PhyAttack", Value = 6)]
        hero_prop_type_PhyAttack = 6,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_PhyDefence", Value = 7)]
        hero_prop_type_PhyDefence = 7,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_MagAttack", Value = 8)]
        hero_prop_type_MagAttack = 8,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_MagDefence", Value = 9)]
        hero_prop_type_MagDefence = 9,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_Power", Value = 10)]
        hero_prop_type_Power = 10,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"hero_prop_type_HeaderSkill", Value = 11)]
        hero_prop_type_HeaderSkill = 11
    }
  
    /// <summary>
    /// Four members numbered 1 to 4. As with the other sets that start at 1, the C# default of 0 is
    /// not a member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"InvestActType")]
    public enum InvestActType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Invest_type_diamond", Value = 1)]
        Invest_type_diamond = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Invest_type_beauty", Value = 2)]
        Invest_type_beauty = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Invest_type_gem", Value = 3)]
        Invest_type_gem = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Invest_type_hero", Value = 4)]
        Invest_type_hero = 4
    }
  
    /// <summary>
    /// This is the largest set in the file: 43 members numbered 1 to 43 without gaps, followed by
    /// league_basic_info_type_Max at 44. Appending a real member means deciding whether it takes
    /// 44, which collides with Max, or whether Max moves, which changes its encoded number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LeagueInfoType")]
    public enum LeagueInfoType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_LeagueName", Value = 1)]
        league_basic_info_type_LeagueName = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_LeagueID", Value = 2)]
        league_basic_info_type_LeagueID = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_LeagueLevel", Value = 3)]
        league_basic_info_type_LeagueLevel = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_MapID", Value = 4)]
        league_basic_info_type_MapID = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Prestige", Value = 5)]
        league_basic_info_type_Prestige = 5,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Gold", Value = 6)]
        league_basic_info_type_Gold = 6,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_PVEEnergy", Value = 7)]
        league_basic_info_type_PVEEnergy = 7,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_PVPEnergy", Value = 8)]
        league_basic_info_type_PVPEnergy = 8,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_GeneralSoul", Value = 9)]
        league_basic_info_type_GeneralSoul = 9,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_StarSoul", Value = 10)]
        league_basic_info_type_StarSoul = 10,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_WujiangExp", Value = 11)]
        league_basic_info_type_WujiangExp = 11,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_ArmyExp", Value = 12)]
        league_basic_info_type_ArmyExp = 12,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_FirstStrike", Value = 13)]
        league_basic_info_type_FirstStrike = 13,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Title", Value = 14)]
        league_basic_info_type_Title = 14,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_FactionID", Value = 15)]
        league_basic_info_type_FactionID = 15,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Contribution", Value = 16)]
        league_basic_info_type_Contribution = 16,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_VIPLevel", Value = 17)]
        league_basic_info_type_VIPLevel = 17,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_VIPExp", Value = 18)]
        league_basic_info_type_VIPExp = 18,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_PayDiamond", Value = 19)]
        league_basic_info_type_PayDiamond = 19,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Diamond", Value = 20)]
        league_basic_info_type_Diamond = 20,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_PVECDTime", Value = 21)]
        league_basic_info_type_PVECDTime = 21,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_PVPCDTime", Value = 22)]
        league_basic_info_type_PVPCDTime = 22,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_MaxHeroNumber", Value = 23)]
        league_basic_info_type_MaxHeroNumber = 23,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_MaxFriendNumber", Value = 24)]
        league_basic_info_type_MaxFriendNumber = 24,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_MaxEnemyNumber", Value = 25)]
        league_basic_info_type_MaxEnemyNumber = 25,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_MaxBlackListNumber", Value = 26)]
        league_basic_info_type_MaxBlackListNumber = 26,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_TitleLevel", Value = 27)]
        league_basic_info_type_TitleLevel = 27,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_LeagueIcon", Value = 28)]
        league_basic_info_type_LeagueIcon = 28,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_FreeVipEnd", Value = 29)]
        league_basic_info_type_FreeVipEnd = 29,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_FreeVipLev", Value = 30)]
        league_basic_info_type_FreeVipLev = 30,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_MonthVipEnd", Value = 31)]
        league_basic_info_type_MonthVipEnd = 31,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_GmLevel", Value = 32)]
        league_basic_info_type_GmLevel = 32,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_WeekArenaScore", Value = 33)]
        league_basic_info_type_WeekArenaScore = 33,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Pvp_Money", Value = 34)]
        league_basic_info_type_Pvp_Money = 34,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Stone_Essence", Value = 35)]
        league_basic_info_type_Stone_Essence = 35,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Medicine_Essence", Value = 36)]
        league_basic_info_type_Medicine_Essence = 36,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Equip_Rune", Value = 37)]
        league_basic_info_type_Equip_Rune = 37,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Power", Value = 38)]
        league_basic_info_type_Power = 38,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_KillMonsterNum", Value = 39)]
        league_basic_info_type_KillMonsterNum = 39,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_EverVipEnd", Value = 40)]
        league_basic_info_type_EverVipEnd = 40,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_CrossMoney", Value = 41)]
        league_basic_info_type_CrossMoney = 41,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_LMGX", Value = 42)]
        league_basic_info_type_LMGX = 42,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_YWCSW", Value = 43)]
        league_basic_info_type_YWCSW = 43,
                  
        /// <summary>
        /// Max holds 44, one above the largest other member (league_basic_info_type_YWCSW at 43). A
        /// loop written as for v = 1; v &lt; 44 visits every other member exactly once and excludes
        /// Max itself.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"league_basic_info_type_Max", Value = 44)]
        league_basic_info_type_Max = 44
    }
  
    /// <summary>
    /// Only two members, 1 and 2, with no zero. A value of 0 or 3 received here is not a defined
    /// LimitType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LimitType")]
    public enum LimitType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"QUANFU_LIMIT", Value = 1)]
        QUANFU_LIMIT = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MYSELF_LIMIT", Value = 2)]
        MYSELF_LIMIT = 2
    }
  
    /// <summary>
    /// The six values form three pairs. In each pair, the odd value carries the _1 suffix and the
    /// next even value carries the _10 suffix. For example, Lottery_Diamond_1 is 3 and
    /// Lottery_Diamond_10 is 4. So value % 2 == 0 picks the _10 member of a pair, and (value + 1) /
    /// 2 gives the pair number 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"LotteryType")]
    public enum LotteryType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Lottery_Friend_1", Value = 1)]
        Lottery_Friend_1 = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Lottery_Friend_10", Value = 2)]
        Lottery_Friend_10 = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Lottery_Diamond_1", Value = 3)]
        Lottery_Diamond_1 = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Lottery_Diamond_10", Value = 4)]
        Lottery_Diamond_10 = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Lottery_GOLD_1", Value = 5)]
        Lottery_GOLD_1 = 5,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Lottery_GOLD_10", Value = 6)]
        Lottery_GOLD_10 = 6
    }
  
    /// <summary>
    /// Seven members numbered 1 to 7 without gaps. None is 0, so an unset MailType field matches no
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MailType")]
    public enum MailType
    {
                  
        /// <summary>
        /// The Name string matches the member identifier character for character. Renaming the
        /// identifier without the attribute makes the C# name and the contract name differ. The
        /// binary encoding, which uses only Value, stays the same either way.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_SYSYTEM", Value = 1)]
        MAIL_SYSYTEM = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"SYSYTEM_TYPE", Value = 2)]
        SYSYTEM_TYPE = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"PLAYER_TYPE", Value = 3)]
        PLAYER_TYPE = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_PLAYER", Value = 4)]
        MAIL_PLAYER = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_COMMON", Value = 5)]
        MAIL_COMMON = 5,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_IMAGE", Value = 6)]
        MAIL_IMAGE = 6,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MAIL_VOICE", Value = 7)]
        MAIL_VOICE = 7
    }
  
    /// <summary>
    /// Eight contiguous members from 1 to 8. A value outside that range, including the C# default
    /// of 0, is not a defined MysTreeType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MysTreeType")]
    public enum MysTreeType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_PUT_WORM", Value = 1)]
        TREE_PUT_WORM = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_DRIVE_WORM", Value = 2)]
        TREE_DRIVE_WORM = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_CATALYTIC", Value = 3)]
        TREE_CATALYTIC = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_FERTILIZATION", Value = 4)]
        TREE_FERTILIZATION = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_UPQUALITY", Value = 5)]
        TREE_UPQUALITY = 5,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_UPMYQUALITY", Value = 6)]
        TREE_UPMYQUALITY = 6,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_PICKFRUIT", Value = 7)]
        TREE_PICKFRUIT = 7,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"TREE_PICKOTHERFRUIT", Value = 8)]
        TREE_PICKOTHERFRUIT = 8
    }
  
    /// <summary>
    /// This set starts at 0, so net_owner_NO is both a named member and the C# default. An
    /// unassigned NetOwner reads as net_owner_NO rather than as an undefined value. Members 1 to 3
    /// follow without gaps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"NetOwner")]
    public enum NetOwner
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_owner_NO", Value = 0)]
        net_owner_NO = 0,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_owner_China_Mobile", Value = 1)]
        net_owner_China_Mobile = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_owner_China_Unicom", Value = 2)]
        net_owner_China_Unicom = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_owner_China_Telecom", Value = 3)]
        net_owner_China_Telecom = 3
    }
  
    [global::ProtoBuf.ProtoContract(Name = @"NetType")]
    public enum NetType
    {
                  
        /// <summary>
        /// Each member's value equals the digit in its name: net_type_0G is 0 and net_type_4G is 4.
        /// Numeric comparisons between NetType values therefore order them by that digit; for
        /// example, net_type_3G &gt; net_type_2G is true.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"net_type_0G", Value = 0)]
        net_type_0G = 0,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_type_1G", Value = 1)]
        net_type_1G = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_type_2G", Value = 2)]
        net_type_2G = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_type_3G", Value = 3)]
        net_type_3G = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"net_type_4G", Value = 4)]
        net_type_4G = 4
    }
  
    /// <summary>
    /// Zero is pvp_war_result_Fingting, so a result that has never been assigned reads as that
    /// member. pvp_war_result_Win is 1 and pvp_war_result_Fail is 2. A check for a finished war
    /// therefore cannot rely on the value merely being nonzero-by-default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PVPWarResult")]
    public enum PVPWarResult
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"pvp_war_result_Fingting", Value = 0)]
        pvp_war_result_Fingting = 0,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"pvp_war_result_Win", Value = 1)]
        pvp_war_result_Win = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"pvp_war_result_Fail", Value = 2)]
        pvp_war_result_Fail = 2
    }
  
    /// <summary>
    /// Two members, with pvp_shop_state_exchange at 0. A freshly constructed item state reads as
    /// pvp_shop_state_exchange until set to pvp_shop_state_sell_out, which is 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PvpShopItemState")]
    public enum PvpShopItemState
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"pvp_shop_state_exchange", Value = 0)]
        pvp_shop_state_exchange = 0,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"pvp_shop_state_sell_out", Value = 1)]
        pvp_shop_state_sell_out = 1
    }
  
    /// <summary>
    /// Two members, 1 and 2. A field of this type that was never assigned holds 0 and is neither
    /// REPLY_TYPE_AGREE nor REPLY_TYPE_REFUSE.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReplyType")]
    public enum ReplyType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"REPLY_TYPE_AGREE", Value = 1)]
        REPLY_TYPE_AGREE = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"REPLY_TYPE_REFUSE", Value = 2)]
        REPLY_TYPE_REFUSE = 2
    }
  
    /// <summary>
    /// Two members, 1 and 2, with no zero. The same unassigned-default rule applies as for
    /// ReplyType above.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ReqType")]
    public enum ReqType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"REQ_TYPE_FROM", Value = 1)]
        REQ_TYPE_FROM = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"REQ_TYPE_TO", Value = 2)]
        REQ_TYPE_TO = 2
    }
  
    /// <summary>
    /// Two members, 1 and 2. A switch over SellItemType reaches its default branch for 0 or for any
    /// value above 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SellItemType")]
    public enum SellItemType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_SELL_TYPE_HERO", Value = 1)]
        ITEM_SELL_TYPE_HERO = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"ITEM_SELL_TYPE_PACKITEM", Value = 2)]
        ITEM_SELL_TYPE_PACKITEM = 2
    }
  
    /// <summary>
    /// Five contiguous members from 1 to 5. The highest value is FACTION_SHOP at 5, so an array
    /// indexed directly by ShopType needs length 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ShopType")]
    public enum ShopType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MYSTERY_SHOP", Value = 1)]
        MYSTERY_SHOP = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"MATERIAL_SHOP", Value = 2)]
        MATERIAL_SHOP = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"PVP_SHOP", Value = 3)]
        PVP_SHOP = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"PVPARENA_SHOP", Value = 4)]
        PVPARENA_SHOP = 4,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"FACTION_SHOP", Value = 5)]
        FACTION_SHOP = 5
    }
  
    /// <summary>
    /// Three members numbered 1 to 3, with no zero. Both the contract Name and the member names are
    /// kept exactly as written, and changing them alters only the contract name, not the encoded
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ShuZhiType")]
    public enum ShuZhiType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"PROP_HUANGJIN", Value = 1)]
        PROP_HUANGJIN = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"PROP_TILI", Value = 2)]
        PROP_TILI = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"PROP_YUANQI", Value = 3)]
        PROP_YUANQI = 3
    }
  
    /// <summary>
    /// Three members numbered 1 to 3. An unassigned SkillEffectType holds 0 and matches none of
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SkillEffectType")]
    public enum SkillEffectType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"skill_effect_type_Damage", Value = 1)]
        skill_effect_type_Damage = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"skill_effect_type_Buff", Value = 2)]
        skill_effect_type_Buff = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"skill_effect_type_Effect", Value = 3)]
        skill_effect_type_Effect = 3
    }
  
    /// <summary>
    /// Three members numbered 1 to 3 in the order Copper, Silver, Gold. Numeric comparison follows
    /// that order; for example, strength_chest_type_Gold &gt; strength_chest_type_Copper is true.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"StrengthChestType")]
    public enum StrengthChestType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"strength_chest_type_Copper", Value = 1)]
        strength_chest_type_Copper = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"strength_chest_type_Silver", Value = 2)]
        strength_chest_type_Silver = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"strength_chest_type_Gold", Value = 3)]
        strength_chest_type_Gold = 3
    }
  
    /// <summary>
    /// Three members whose values follow the order doing 1, finish 2, commit 3. A test such as
    /// state &gt;= task_prop_type_finish is true for both finish and commit and false for doing.
    /// Inserting a member between them would change what such comparisons mean.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TaskPropType")]
    public enum TaskPropType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"task_prop_type_doing", Value = 1)]
        task_prop_type_doing = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"task_prop_type_finish", Value = 2)]
        task_prop_type_finish = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"task_prop_type_commit", Value = 3)]
        task_prop_type_commit = 3
    }
  
    /// <summary>
    /// Three members numbered 1 to 3, with no zero. The default C# value of 0 is not a TaskType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TaskType")]
    public enum TaskType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Today_Task_Type", Value = 1)]
        Today_Task_Type = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"Achieve_Task_Type", Value = 2)]
        Achieve_Task_Type = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"SevenDay_Task_Type", Value = 3)]
        SevenDay_Task_Type = 3
    }
  
    /// <summary>
    /// The type name itself contains an underscore, and the ProtoContract Name repeats it exactly
    /// as Tips_Type. Four members are numbered 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Tips_Type")]
    public enum Tips_Type
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"tips_type_contribution", Value = 1)]
        tips_type_contribution = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"tips_type_faction_req", Value = 2)]
        tips_type_faction_req = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"tips_type_friend_req", Value = 3)]
        tips_type_friend_req = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"tips_type_friend_tili", Value = 4)]
        tips_type_friend_tili = 4
    }
  
    /// <summary>
    /// Four members numbered 1 to 4, with no zero. UPDATE_REQ_TYPE_CLEAR is the highest value, 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UpdateType")]
    public enum UpdateType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_REQ_TYPE_ADD", Value = 1)]
        UPDATE_REQ_TYPE_ADD = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_REQ_TYPE_UPDATE", Value = 2)]
        UPDATE_REQ_TYPE_UPDATE = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_REQ_TYPE_DELETE", Value = 3)]
        UPDATE_REQ_TYPE_DELETE = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_REQ_TYPE_CLEAR", Value = 4)]
        UPDATE_REQ_TYPE_CLEAR = 4
    }
  
    /// <summary>
    /// Two members, 1 and 2. An unassigned VipFetchType holds 0 and matches neither.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"VipFetchType")]
    public enum VipFetchType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"VIP_LVL_REWARD_TYPE", Value = 1)]
        VIP_LVL_REWARD_TYPE = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"VIP_EVERY_DAY_REWARD_TYPE", Value = 2)]
        VIP_EVERY_DAY_REWARD_TYPE = 2
    }
  
    /// <summary>
    /// Four contiguous members from 1 to 4. A value of 0 or 5 and above is not a defined WarType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WarType")]
    public enum WarType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"war_type_FB", Value = 1)]
        war_type_FB = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"war_type_Arena", Value = 2)]
        war_type_Arena = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"war_type_Dialy_Kill", Value = 3)]
        war_type_Dialy_Kill = 3,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"war_type_Strength_Chest", Value = 4)]
        war_type_Strength_Chest = 4
    }
  
    /// <summary>
    /// Each member differs only by a numeric suffix that equals its value; for example,
    /// yesterday_type_2 is 2. Three members are numbered 1 to 3, so the default of 0 matches none
    /// of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"YesterdayType")]
    public enum YesterdayType
    {
                  
        [global::ProtoBuf.ProtoEnum(Name = @"yesterday_type_1", Value = 1)]
        yesterday_type_1 = 1,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"yesterday_type_2", Value = 2)]
        yesterday_type_2 = 2,
                  
        [global::ProtoBuf.ProtoEnum(Name = @"yesterday_type_3", Value = 3)]
        yesterday_type_3 = 3
    }
}
