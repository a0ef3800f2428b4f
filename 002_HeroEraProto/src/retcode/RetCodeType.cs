/*
 * Defines the result codes the program exchanges as protobuf-net enum values. Zero means success,
 * and every other member names a specific failure, notice or outcome. Each member carries a
 * ProtoEnum attribute whose Name and Value repeat the C# identifier and constant, so the
 * serializer reads and writes the same integer for the same member. Most values fall into numeric
 * runs by name prefix, such as 100 to 108 for RET_DISCONNECT_ and 1100 to 1119 for RET_FB_. Toward
 * the end of the list, members are no longer declared in numeric order.
 */
namespace retcode {
    /// <summary>
    /// protobuf-net reports this contract Name for the enum in place of the CLR type name. The enum
    /// keeps the default int backing, which holds every value below; the largest is 0x911e, or
    /// 37150.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetCodeType")]
    public enum RetCodeType {

        /// <summary>
        /// default(RetCodeType) is 0, so a variable of this type that was never assigned already
        /// reads as RET_SUCCESS. Every other member is a different outcome, including members
        /// further down whose names contain SUCCESS. As a varint, 0 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_SUCCESS", Value = 0x0)]
        RET_SUCCESS = 0x0,

        /// <summary>
        /// RET_FAIL is 1, the general failure code. The more specific members below have values of
        /// their own and never equal 1, so a test against RET_FAIL alone does not catch them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FAIL", Value = 0x1)]
        RET_FAIL = 0x1,

        /// <summary>
        /// RET_GOLD_NOT_ENOUGH is 2, while RET_GOLD_NOTENOUGH further down is 0x3ea, or 1002. They
        /// are separate members with separate values, so comparing against one does not match the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_GOLD_NOT_ENOUGH", Value = 0x2)]
        RET_GOLD_NOT_ENOUGH = 0x2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEVEL_NOT_ENOUGH", Value = 0x3)]
        RET_LEVEL_NOT_ENOUGH = 0x3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_SERVER_IS_CLOSED", Value = 0x4)]
        RET_SERVER_IS_CLOSED = 0x4,

        /// <summary>
        /// RET_DB_RET_DATA_ERROR (5) and RET_DB_RET_FAIL (6) are distinct from
        /// RET_DISCONNECT_DB_RET_FAIL at 0x68 (104), which sits in the disconnect run. The names
        /// overlap but the values do not.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DB_RET_DATA_ERROR", Value = 0x5)]
        RET_DB_RET_DATA_ERROR = 0x5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DB_RET_FAIL", Value = 0x6)]
        RET_DB_RET_FAIL = 0x6,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_REQUEST_DATA_ERROR", Value = 0x7)]
        RET_REQUEST_DATA_ERROR = 0x7,

        /// <summary>
        /// Renaming a C# identifier does not change its wire value, which comes from the constant
        /// and the attribute Value, here 8. The attribute Name is separate text, and a rename of
        /// the identifier alone leaves it unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_SC_MAIN_PRARM_TIPS", Value = 0x8)]
        RET_SC_MAIN_PRARM_TIPS = 0x8,

        /// <summary>
        /// RET_DIAMAND_NOT_ENOUGH is 9. RET_DIAM_NOTENOUGH further down is 0x3eb (1003), a separate
        /// member with its own value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAMAND_NOT_ENOUGH", Value = 0x9)]
        RET_DIAMAND_NOT_ENOUGH = 0x9,

        /// <summary>
        /// 0xa is 10 and 0xd below is 13. Any value under 128 encodes as a single varint byte,
        /// which covers every member up to RET_DISCONNECT_ILLEGAL_REQ_NUM at 108.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_CD_TIME", Value = 0xa)]
        RET_CD_TIME = 0xa,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ILLEGAL_HEART_BEAT", Value = 0xd)]
        RET_ILLEGAL_HEART_BEAT = 0xd,

        /// <summary>
        /// Starts the RET_DISCONNECT_ run: nine consecutive values from 0x64 (100) to 0x6c (108),
        /// one per member, each with that prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_SERVER_STOP", Value = 0x64)]
        RET_DISCONNECT_SERVER_STOP = 0x64,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_OTHER_LOGIN", Value = 0x65)]
        RET_DISCONNECT_OTHER_LOGIN = 0x65,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_LOCK_STATUS", Value = 0x66)]
        RET_DISCONNECT_LOCK_STATUS = 0x66,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_SERVER_LIMIT", Value = 0x67)]
        RET_DISCONNECT_SERVER_LIMIT = 0x67,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_DB_RET_FAIL", Value = 0x68)]
        RET_DISCONNECT_DB_RET_FAIL = 0x68,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_DATA_GET_FAIL", Value = 0x69)]
        RET_DISCONNECT_DATA_GET_FAIL = 0x69,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_SYSTEM_KICK", Value = 0x6a)]
        RET_DISCONNECT_SYSTEM_KICK = 0x6a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_SERVER_SCLOSING", Value = 0x6b)]
        RET_DISCONNECT_SERVER_SCLOSING = 0x6b,

        /// <summary>
        /// 0x6c is 108, the last disconnect code. The next member starts a new run at 0x3e9 (1001).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DISCONNECT_ILLEGAL_REQ_NUM", Value = 0x6c)]
        RET_DISCONNECT_ILLEGAL_REQ_NUM = 0x6c,

        /// <summary>
        /// Opens a run of 28 consecutive values, 0x3e9 (1001) through 0x404 (1028), holding the
        /// item, currency, VIP, user name, password, login, league and activation members. A value
        /// from 128 to 16383 takes two varint bytes, so 1001 costs two bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_ITEM_NOTENOUGH", Value = 0x3e9)]
        RET_ITEM_NOTENOUGH = 0x3e9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GOLD_NOTENOUGH", Value = 0x3ea)]
        RET_GOLD_NOTENOUGH = 0x3ea,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAM_NOTENOUGH", Value = 0x3eb)]
        RET_DIAM_NOTENOUGH = 0x3eb,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_VIP_NOTENOUGH", Value = 0x3ec)]
        RET_VIP_NOTENOUGH = 0x3ec,

        /// <summary>
        /// 0x3ed is 1005. The user name, password and forbid members run consecutively from here to
        /// 0x3f3 (1011).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_USER_NAME_NOT_EXIST", Value = 0x3ed)]
        RET_USER_NAME_NOT_EXIST = 0x3ed,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_USER_NAME_LENGTH_ERROR", Value = 0x3ee)]
        RET_USER_NAME_LENGTH_ERROR = 0x3ee,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_USER_NAME_HAS_BEEN_USED", Value = 0x3ef)]
        RET_USER_NAME_HAS_BEEN_USED = 0x3ef,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_USER_PASSWORD_NO_EMPTY", Value = 0x3f0)]
        RET_USER_PASSWORD_NO_EMPTY = 0x3f0,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_PASSWORD_LENGTH_ERROR", Value = 0x3f1)]
        RET_PASSWORD_LENGTH_ERROR = 0x3f1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_PASSWORD_ERROR", Value = 0x3f2)]
        RET_PASSWORD_ERROR = 0x3f2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_USER_FORBID", Value = 0x3f3)]
        RET_USER_FORBID = 0x3f3,

        /// <summary>
        /// RET_LOGIN_LIMIT is 0x3f4 (1012), a different value from RET_DISCONNECT_SERVER_LIMIT at
        /// 0x67 (103) in the disconnect run.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_LOGIN_LIMIT", Value = 0x3f4)]
        RET_LOGIN_LIMIT = 0x3f4,

        /// <summary>
        /// League members start at 0x3f5 (1013) and continue to 0x3fb (1019). After the activation
        /// members they resume at 0x402 (1026) and run to 0x404 (1028).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_USER_ALREADY_CREATE_LEAGUE", Value = 0x3f5)]
        RET_USER_ALREADY_CREATE_LEAGUE = 0x3f5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_NAME_NO_ALLOW_GM", Value = 0x3f6)]
        RET_LEAGUE_NAME_NO_ALLOW_GM = 0x3f6,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_NAME_NO_ALLOW", Value = 0x3f7)]
        RET_LEAGUE_NAME_NO_ALLOW = 0x3f7,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_NAME_LENGTH_ERROR", Value = 0x3f8)]
        RET_LEAGUE_NAME_LENGTH_ERROR = 0x3f8,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_NAME_HAS_BEEN_USED", Value = 0x3f9)]
        RET_LEAGUE_NAME_HAS_BEEN_USED = 0x3f9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_NUM_ERROR", Value = 0x3fa)]
        RET_LEAGUE_NUM_ERROR = 0x3fa,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_GET_ERROR", Value = 0x3fb)]
        RET_LEAGUE_GET_ERROR = 0x3fb,

        /// <summary>
        /// The six activation members fill 0x3fc (1020) through 0x401 (1025), between the two runs
        /// of league members.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVATION_STATE_GET_ERROR", Value = 0x3fc)]
        RET_ACTIVATION_STATE_GET_ERROR = 0x3fc,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_NOT_ACTIVATION_STATE", Value = 0x3fd)]
        RET_NOT_ACTIVATION_STATE = 0x3fd,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVATION_CODE_ERROR", Value = 0x3fe)]
        RET_ACTIVATION_CODE_ERROR = 0x3fe,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVATION_USER_ERROR", Value = 0x3ff)]
        RET_ACTIVATION_USER_ERROR = 0x3ff,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVATION_ALREDY", Value = 0x400)]
        RET_ACTIVATION_ALREDY = 0x400,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVATION_CODE_USED", Value = 0x401)]
        RET_ACTIVATION_CODE_USED = 0x401,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_CREATE_ERROR", Value = 0x402)]
        RET_LEAGUE_CREATE_ERROR = 0x402,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_LOGIN_TIMEOUT", Value = 0x403)]
        RET_LEAGUE_LOGIN_TIMEOUT = 0x403,

        /// <summary>
        /// 0x404 (1028) closes this run. The next member starts another at 0x44c (1100).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEAGUE_ICON_ERROR", Value = 0x404)]
        RET_LEAGUE_ICON_ERROR = 0x404,

        /// <summary>
        /// Twenty consecutive values, 0x44c (1100) through 0x45f (1119), carry the RET_FB_ prefix.
        /// The one exception is RET_NO_BUY_COUNT at 0x459 (1113), which sits inside the run without
        /// that prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_HAS_IN_BATTLE", Value = 0x44c)]
        RET_FB_HAS_IN_BATTLE = 0x44c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_PVE_ENERGY_NOT_ENOUGH", Value = 0x44d)]
        RET_FB_PVE_ENERGY_NOT_ENOUGH = 0x44d,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_PVP_ENERGY_NOT_ENOUGH", Value = 0x44e)]
        RET_FB_PVP_ENERGY_NOT_ENOUGH = 0x44e,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_PVP_CONDITION_FB_LIMIT", Value = 0x44f)]
        RET_FB_PVP_CONDITION_FB_LIMIT = 0x44f,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_PVP_NO_ENTER_TIME", Value = 0x450)]
        RET_FB_PVP_NO_ENTER_TIME = 0x450,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_NO_PVE_ENERGY_BUY_COUNT", Value = 0x451)]
        RET_FB_NO_PVE_ENERGY_BUY_COUNT = 0x451,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_NO_PVP_ENERGY_BUY_COUNT", Value = 0x452)]
        RET_FB_NO_PVP_ENERGY_BUY_COUNT = 0x452,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_END_FB_BATTLE_CD", Value = 0x453)]
        RET_FB_END_FB_BATTLE_CD = 0x453,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_NOT_OPEN_TIME", Value = 0x454)]
        RET_FB_NOT_OPEN_TIME = 0x454,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_ALREADY_CLOSE", Value = 0x455)]
        RET_FB_ALREADY_CLOSE = 0x455,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_LIMIT_OPEN_POKER_COUNT", Value = 0x456)]
        RET_FB_LIMIT_OPEN_POKER_COUNT = 0x456,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_FETCH_POKER_LACK_STAR", Value = 0x457)]
        RET_FB_FETCH_POKER_LACK_STAR = 0x457,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_NO_BUY_ELITE_COUNT", Value = 0x458)]
        RET_FB_NO_BUY_ELITE_COUNT = 0x458,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_NO_BUY_COUNT", Value = 0x459)]
        RET_NO_BUY_COUNT = 0x459,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_BIG_AREA_STAR_LACK", Value = 0x45a)]
        RET_FB_BIG_AREA_STAR_LACK = 0x45a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_BIG_AREA_ALL_FINISH", Value = 0x45b)]
        RET_FB_BIG_AREA_ALL_FINISH = 0x45b,

        /// <summary>
        /// RET_FB_LESS_PACK_SPACE (1116) and RET_FB_LESS_HERO_PACK_SPACE (1117) are separate from
        /// RET_PACKET_SPACE_LESS at 1405. They are also separate from the hero and equip pack
        /// members declared near the end with values from 12002 upward.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_LESS_PACK_SPACE", Value = 0x45c)]
        RET_FB_LESS_PACK_SPACE = 0x45c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_LESS_HERO_PACK_SPACE", Value = 0x45d)]
        RET_FB_LESS_HERO_PACK_SPACE = 0x45d,

        /// <summary>
        /// RET_FB_LESS_PVEENERGY is 0x45e (1118) and RET_FB_PVE_ENERGY_NOT_ENOUGH is 0x44d (1101).
        /// They are two members with different values, so a check for one does not cover the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_LESS_PVEENERGY", Value = 0x45e)]
        RET_FB_LESS_PVEENERGY = 0x45e,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FB_SWEEP_LACK_STAR", Value = 0x45f)]
        RET_FB_SWEEP_LACK_STAR = 0x45f,

        /// <summary>
        /// Formation members occupy two short runs: 0x4b0 to 0x4b3 (1200 to 1203) here, and 0x514
        /// to 0x516 (1300 to 1302) starting four members below.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FORMATION_COMAND_NOT_ENOUGH", Value = 0x4b0)]
        RET_FORMATION_COMAND_NOT_ENOUGH = 0x4b0,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FORMATION_NOT_ON_SAME", Value = 0x4b1)]
        RET_FORMATION_NOT_ON_SAME = 0x4b1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LEADER_NOT_OUT_FORMATION", Value = 0x4b2)]
        RET_LEADER_NOT_OUT_FORMATION = 0x4b2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FORMATION_ALREADY_LEADER", Value = 0x4b3)]
        RET_FORMATION_ALREADY_LEADER = 0x4b3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FORMATION_UPDATELEV_MAX", Value = 0x514)]
        RET_FORMATION_UPDATELEV_MAX = 0x514,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FORMATION_EQUIP_NOT_ON", Value = 0x515)]
        RET_FORMATION_EQUIP_NOT_ON = 0x515,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FORMATION_EQUIP_IS_POS", Value = 0x516)]
        RET_FORMATION_EQUIP_IS_POS = 0x516,

        /// <summary>
        /// Values 0x578 through 0x57e (1400 to 1406) are consecutive. They cover the RET_BEAUTY_
        /// members, plus RET_PACKET_SPACE_LESS (1405) and RET_CHAT_ISTOO_LENTH (1406), which lack
        /// that prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_BEAUTY_TIAODOU", Value = 0x578)]
        RET_BEAUTY_TIAODOU = 0x578,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_BEAUTY_CHANMIAN_ID", Value = 0x579)]
        RET_BEAUTY_CHANMIAN_ID = 0x579,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_BEAUTY_CHANMIAN_LEVEL", Value = 0x57a)]
        RET_BEAUTY_CHANMIAN_LEVEL = 0x57a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_BEAUTY_CHONGXING_FAIL", Value = 0x57b)]
        RET_BEAUTY_CHONGXING_FAIL = 0x57b,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_BEAUTY_GOODS_FLOWER", Value = 0x57c)]
        RET_BEAUTY_GOODS_FLOWER = 0x57c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_PACKET_SPACE_LESS", Value = 0x57d)]
        RET_PACKET_SPACE_LESS = 0x57d,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CHAT_ISTOO_LENTH", Value = 0x57e)]
        RET_CHAT_ISTOO_LENTH = 0x57e,

        /// <summary>
        /// The 99 in this name is not its value: 0x581 is 1409. RET_FLORVER_999 below is 0x582, or
        /// 1410.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FLORVER_99", Value = 0x581)]
        RET_FLORVER_99 = 0x581,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FLORVER_999", Value = 0x582)]
        RET_FLORVER_999 = 0x582,

        /// <summary>
        /// Hero members run from 0x5dc (1500) to 0x5e0 (1504). Other hero members, with values from
        /// 12002 to 12018, are declared much further down.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_NOT_RESOLVE", Value = 0x5dc)]
        RET_HERO_NOT_RESOLVE = 0x5dc,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_NOT_COMPOSE", Value = 0x5dd)]
        RET_HERO_NOT_COMPOSE = 0x5dd,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_NOT_COMPOSENUM", Value = 0x5de)]
        RET_HERO_NOT_COMPOSENUM = 0x5de,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_PINZI_MAX", Value = 0x5df)]
        RET_HERO_PINZI_MAX = 0x5df,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_EVOLVE_LESS", Value = 0x5e0)]
        RET_HERO_EVOLVE_LESS = 0x5e0,

        /// <summary>
        /// Twenty-eight consecutive values, 0x640 (1600) through 0x65b (1627), all carry the
        /// RET_FRIEND_ prefix.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_QUERY_SELF", Value = 0x640)]
        RET_FRIEND_QUERY_SELF = 0x640,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_QUERY_LEAGUE_NOT_EXIST", Value = 0x641)]
        RET_FRIEND_QUERY_LEAGUE_NOT_EXIST = 0x641,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_ALREADY_FRIEND", Value = 0x642)]
        RET_FRIEND_ALREADY_FRIEND = 0x642,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_SELF_MAX_FRIEND_NUM", Value = 0x643)]
        RET_FRIEND_SELF_MAX_FRIEND_NUM = 0x643,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OPPOSITE_MAX_FRIEND_NUM", Value = 0x644)]
        RET_FRIEND_OPPOSITE_MAX_FRIEND_NUM = 0x644,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OPPOSITE_MAX_REQ_NUM", Value = 0x645)]
        RET_FRIEND_OPPOSITE_MAX_REQ_NUM = 0x645,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_REQ_TIME_OUT", Value = 0x646)]
        RET_FRIEND_REQ_TIME_OUT = 0x646,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_ALREAAY_ENEMY_LIST", Value = 0x647)]
        RET_FRIEND_ALREAAY_ENEMY_LIST = 0x647,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_MAX_ENEMY_NUM", Value = 0x648)]
        RET_FRIEND_MAX_ENEMY_NUM = 0x648,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_ALREADY_BLACK_LIST", Value = 0x649)]
        RET_FRIEND_ALREADY_BLACK_LIST = 0x649,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_MAX_BLACK_NUM", Value = 0x64a)]
        RET_FRIEND_MAX_BLACK_NUM = 0x64a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OPPOSITE_NOT_FRIEND", Value = 0x64b)]
        RET_FRIEND_OPPOSITE_NOT_FRIEND = 0x64b,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OPPOSITE_NOT_ENEMY", Value = 0x64c)]
        RET_FRIEND_OPPOSITE_NOT_ENEMY = 0x64c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OPPOSITE_NOT_BLACK", Value = 0x64d)]
        RET_FRIEND_OPPOSITE_NOT_BLACK = 0x64d,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_LACK_PRESENT_NUM", Value = 0x64e)]
        RET_FRIEND_LACK_PRESENT_NUM = 0x64e,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_LACK_PRESENT_ONE_NUM", Value = 0x64f)]
        RET_FRIEND_LACK_PRESENT_ONE_NUM = 0x64f,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OPPOSITE_LACK_ACCEPT_NUM", Value = 0x650)]
        RET_FRIEND_OPPOSITE_LACK_ACCEPT_NUM = 0x650,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_LACK_FETCH_NUM", Value = 0x651)]
        RET_FRIEND_LACK_FETCH_NUM = 0x651,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_NO_ENERGY_FETCH", Value = 0x652)]
        RET_FRIEND_NO_ENERGY_FETCH = 0x652,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_ALREADY_MAX_BUY_FRIEND", Value = 0x653)]
        RET_FRIEND_ALREADY_MAX_BUY_FRIEND = 0x653,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_ALREADY_MAX_BUY_ENEMY", Value = 0x654)]
        RET_FRIEND_ALREADY_MAX_BUY_ENEMY = 0x654,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_MAX_BUY_REVENGE_NUM", Value = 0x655)]
        RET_FRIEND_MAX_BUY_REVENGE_NUM = 0x655,

        /// <summary>
        /// Despite SUCCESS in their names, this member and the next two are 0x656, 0x657 and 0x658
        /// (1622 to 1624), not 0. A comparison with RET_SUCCESS is therefore false for all three.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_REFUSE_FRIEND_SUCCESS", Value = 0x656)]
        RET_FRIEND_REFUSE_FRIEND_SUCCESS = 0x656,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_ADD_FRIEND_SUCCESS", Value = 0x657)]
        RET_FRIEND_ADD_FRIEND_SUCCESS = 0x657,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_REQ_ADD_FRIEND_SUCCESS", Value = 0x658)]
        RET_FRIEND_REQ_ADD_FRIEND_SUCCESS = 0x658,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_REQ_ADD_FRIEND_ALREADY", Value = 0x659)]
        RET_FRIEND_REQ_ADD_FRIEND_ALREADY = 0x659,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_REQ_ADD_FRIEND_NO_TIMES", Value = 0x65a)]
        RET_FRIEND_REQ_ADD_FRIEND_NO_TIMES = 0x65a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_OBJECT_REQ_ADD_FRIEND_ALREADY", Value = 0x65b)]
        RET_FRIEND_OBJECT_REQ_ADD_FRIEND_ALREADY = 0x65b,

        /// <summary>
        /// Twenty-seven consecutive values, 0x6a4 (1700) through 0x6be (1726), hold the ACTIVITY,
        /// SIGN, REWARD, ONLINE, VIP, LVL, RECHARGE and ACT members, among others. They share no
        /// single prefix, so they must be found by value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVITY_OUT_DATE", Value = 0x6a4)]
        RET_ACTIVITY_OUT_DATE = 0x6a4,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TODAY_ALREADY_SIGN", Value = 0x6a5)]
        RET_TODAY_ALREADY_SIGN = 0x6a5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ALREADY_FETCH_REWARD", Value = 0x6a6)]
        RET_ALREADY_FETCH_REWARD = 0x6a6,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_REWARD_ALREADY_OUT_DATE", Value = 0x6a7)]
        RET_REWARD_ALREADY_OUT_DATE = 0x6a7,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_REWARD_CAN_NOT_FETCH", Value = 0x6a8)]
        RET_REWARD_CAN_NOT_FETCH = 0x6a8,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CAN_NOT_ADD_SIGN", Value = 0x6a9)]
        RET_CAN_NOT_ADD_SIGN = 0x6a9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_NO_ONLINE_REWARD", Value = 0x6aa)]
        RET_NO_ONLINE_REWARD = 0x6aa,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ONLINE_REWARD_NOT_FETCH_TIME", Value = 0x6ab)]
        RET_ONLINE_REWARD_NOT_FETCH_TIME = 0x6ab,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_VIP_LVL_REWARD_CAN_NOT_FETCH", Value = 0x6ac)]
        RET_VIP_LVL_REWARD_CAN_NOT_FETCH = 0x6ac,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_VIP_EVERY_DAY_FETCH_OVER", Value = 0x6ad)]
        RET_VIP_EVERY_DAY_FETCH_OVER = 0x6ad,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_VIP_FETCH_NOT_VIP", Value = 0x6ae)]
        RET_VIP_FETCH_NOT_VIP = 0x6ae,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_VIP_LVL_REWARD_FETCH_OVER", Value = 0x6af)]
        RET_VIP_LVL_REWARD_FETCH_OVER = 0x6af,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LVL_REWARD_FETCH_OVER", Value = 0x6b0)]
        RET_LVL_REWARD_FETCH_OVER = 0x6b0,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LVL_REWARD_FETCH_LACK_LVL", Value = 0x6b1)]
        RET_LVL_REWARD_FETCH_LACK_LVL = 0x6b1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_EVERY_LOGIN_FETCH_OVER", Value = 0x6b2)]
        RET_EVERY_LOGIN_FETCH_OVER = 0x6b2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FIRST_RECHARGE_FETCH_OVER", Value = 0x6b3)]
        RET_FIRST_RECHARGE_FETCH_OVER = 0x6b3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LVL_RANK_FETCH_OVER", Value = 0x6b4)]
        RET_LVL_RANK_FETCH_OVER = 0x6b4,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LVL_RANK_CAN_NOT_FETCH", Value = 0x6b5)]
        RET_LVL_RANK_CAN_NOT_FETCH = 0x6b5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACT_NOT_START", Value = 0x6b6)]
        RET_ACT_NOT_START = 0x6b6,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACT_ALREADY_FINISH", Value = 0x6b7)]
        RET_ACT_ALREADY_FINISH = 0x6b7,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FIRST_RECHARGE_FETCH_NO_PAY", Value = 0x6b8)]
        RET_FIRST_RECHARGE_FETCH_NO_PAY = 0x6b8,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_RAND_FB_TRRIGER_NUM_LACK", Value = 0x6b9)]
        RET_RAND_FB_TRRIGER_NUM_LACK = 0x6b9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_PRAY_ALREADY_SIGN", Value = 0x6ba)]
        RET_PRAY_ALREADY_SIGN = 0x6ba,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HAS_NO_CAN_FETCH", Value = 0x6bb)]
        RET_HAS_NO_CAN_FETCH = 0x6bb,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TODAY_ALREADY_FETCH", Value = 0x6bc)]
        RET_TODAY_ALREADY_FETCH = 0x6bc,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LACK_FETCH_NUM", Value = 0x6bd)]
        RET_LACK_FETCH_NUM = 0x6bd,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_LACK_BET_NUM", Value = 0x6be)]
        RET_LACK_BET_NUM = 0x6be,

        /// <summary>
        /// Task members take only 0x708 and 0x709 (1800, 1801). The RET_ACTIVE_ members follow at
        /// 0x76c (1900) through 0x76f (1903).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_TASK_UN_FINISHED", Value = 0x708)]
        RET_TASK_UN_FINISHED = 0x708,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TASK_REWARD_ALREADY_FETCH", Value = 0x709)]
        RET_TASK_REWARD_ALREADY_FETCH = 0x709,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVE_REWARD_CAN_NOT_FETHC", Value = 0x76c)]
        RET_ACTIVE_REWARD_CAN_NOT_FETHC = 0x76c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVE_REWARD_ALREADY_FETCH", Value = 0x76d)]
        RET_ACTIVE_REWARD_ALREADY_FETCH = 0x76d,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVE_TASK_CAN_NOT_FETCH", Value = 0x76e)]
        RET_ACTIVE_TASK_CAN_NOT_FETCH = 0x76e,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ACTIVE_TASK_ALREADY_FETCH", Value = 0x76f)]
        RET_ACTIVE_TASK_ALREADY_FETCH = 0x76f,

        /// <summary>
        /// Title members run from 0x7d1 (2001) to 0x7d6 (2006); this run starts at 2001, not 2000.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_TITLE_ALREADY_FETCH", Value = 0x7d1)]
        RET_TITLE_ALREADY_FETCH = 0x7d1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TITLE_LEVEL_LIMIT", Value = 0x7d2)]
        RET_TITLE_LEVEL_LIMIT = 0x7d2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TITLE_FEATS_LACK", Value = 0x7d3)]
        RET_TITLE_FEATS_LACK = 0x7d3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TITLE_NO_PVP_SHOP_ITEM", Value = 0x7d4)]
        RET_TITLE_NO_PVP_SHOP_ITEM = 0x7d4,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TITLE_PVP_SHOP_SELL_OUT", Value = 0x7d5)]
        RET_TITLE_PVP_SHOP_SELL_OUT = 0x7d5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_TITLE_PVP_SHOP_CONQUEST_LACK", Value = 0x7d6)]
        RET_TITLE_PVP_SHOP_CONQUEST_LACK = 0x7d6,

        /// <summary>
        /// Values 0x835 through 0x838 (2101 to 2104) hold the invest members and
        /// RET_REWARD_FETCH_FINISH, which has no INVEST in its name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_INVEST_ALREADY_BUY", Value = 0x835)]
        RET_INVEST_ALREADY_BUY = 0x835,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_NOT_BUY_INVEST", Value = 0x836)]
        RET_NOT_BUY_INVEST = 0x836,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_ALREAY_FETCH_INVEST", Value = 0x837)]
        RET_ALREAY_FETCH_INVEST = 0x837,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_REWARD_FETCH_FINISH", Value = 0x838)]
        RET_REWARD_FETCH_FINISH = 0x838,

        /// <summary>
        /// Thirty-eight consecutive values, 0x899 (2201) through 0x8be (2238), all carry the
        /// RET_FACTION_ prefix. RET_SOLDIER_NO_OPEN and RET_SOLDIER_OPENED continue the count at
        /// 2239 and 2240.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_LAST_QUIT_LACK_TIME", Value = 0x899)]
        RET_FACTION_LAST_QUIT_LACK_TIME = 0x899,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NAME_LEN_ERROR", Value = 0x89a)]
        RET_FACTION_NAME_LEN_ERROR = 0x89a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NAME_EXISTS", Value = 0x89b)]
        RET_FACTION_NAME_EXISTS = 0x89b,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NOT_EXISTS", Value = 0x89c)]
        RET_FACTION_NOT_EXISTS = 0x89c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ALREADY_JOIN", Value = 0x89d)]
        RET_FACTION_ALREADY_JOIN = 0x89d,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_MAX_MEMBER_NUM", Value = 0x89e)]
        RET_FACTION_MAX_MEMBER_NUM = 0x89e,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_KICK_CAN_NOT_SELF", Value = 0x89f)]
        RET_FACTION_KICK_CAN_NOT_SELF = 0x89f,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_KICK_NOT_MEMBER", Value = 0x8a0)]
        RET_FACTION_KICK_NOT_MEMBER = 0x8a0,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_KICK_CAN_NOT_LEADER", Value = 0x8a1)]
        RET_FACTION_KICK_CAN_NOT_LEADER = 0x8a1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NO_PERMISSION", Value = 0x8a2)]
        RET_FACTION_NO_PERMISSION = 0x8a2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_KICK_IN_OCCUPY", Value = 0x8a3)]
        RET_FACTION_KICK_IN_OCCUPY = 0x8a3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_CAN_NOT_LEAVE", Value = 0x8a4)]
        RET_FACTION_CAN_NOT_LEAVE = 0x8a4,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NO_LEADER_NO_TRANS", Value = 0x8a5)]
        RET_FACTION_NO_LEADER_NO_TRANS = 0x8a5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_TRANS_NOT_MEMBER", Value = 0x8a6)]
        RET_FACTION_TRANS_NOT_MEMBER = 0x8a6,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_SET_NOT_MEMBER", Value = 0x8a7)]
        RET_FACTION_SET_NOT_MEMBER = 0x8a7,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_SET_VICE_LEADER_MAX", Value = 0x8a8)]
        RET_FACTION_SET_VICE_LEADER_MAX = 0x8a8,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ALREADY_VICE_LEADER", Value = 0x8a9)]
        RET_FACTION_ALREADY_VICE_LEADER = 0x8a9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ADMIRE_NO_MEMBER", Value = 0x8aa)]
        RET_FACTION_ADMIRE_NO_MEMBER = 0x8aa,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ADMIRE_LACK_CNT", Value = 0x8ab)]
        RET_FACTION_ADMIRE_LACK_CNT = 0x8ab,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ADMIRE_CAN_NOT_FETCH", Value = 0x8ac)]
        RET_FACTION_ADMIRE_CAN_NOT_FETCH = 0x8ac,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_SHOP_ALREADY_EXCHANGE", Value = 0x8ad)]
        RET_FACTION_SHOP_ALREADY_EXCHANGE = 0x8ad,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_SHOP_LACK_COIN", Value = 0x8ae)]
        RET_FACTION_SHOP_LACK_COIN = 0x8ae,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NOT_LEADER_SET_INFO", Value = 0x8af)]
        RET_FACTION_NOT_LEADER_SET_INFO = 0x8af,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NOTICE_LEN_ERR", Value = 0x8b0)]
        RET_FACTION_NOTICE_LEN_ERR = 0x8b0,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ALREADY_MEMBER", Value = 0x8b1)]
        RET_FACTION_ALREADY_MEMBER = 0x8b1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_FB_LACK_NUM", Value = 0x8b2)]
        RET_FACTION_FB_LACK_NUM = 0x8b2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ALREAY_OCCUPY", Value = 0x8b3)]
        RET_FACTION_ALREAY_OCCUPY = 0x8b3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_INVITE_NOT_MEMBER", Value = 0x8b4)]
        RET_FACTION_INVITE_NOT_MEMBER = 0x8b4,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_INVITE_LACK_COUNT", Value = 0x8b5)]
        RET_FACTION_INVITE_LACK_COUNT = 0x8b5,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_LACK_BUY_FB_NUM", Value = 0x8b6)]
        RET_FACTION_LACK_BUY_FB_NUM = 0x8b6,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_CAN_NOT_GARRISON", Value = 0x8b7)]
        RET_FACTION_CAN_NOT_GARRISON = 0x8b7,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_NOT_IN_GARRISON_TIME", Value = 0x8b8)]
        RET_FACTION_NOT_IN_GARRISON_TIME = 0x8b8,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_GARRISON_FB_NOT_EXIST", Value = 0x8b9)]
        RET_FACTION_GARRISON_FB_NOT_EXIST = 0x8b9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_GARRISON_NOT_MEMBER", Value = 0x8ba)]
        RET_FACTION_GARRISON_NOT_MEMBER = 0x8ba,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_REWARD_CAN_NOT_FETCH", Value = 0x8bb)]
        RET_FACTION_REWARD_CAN_NOT_FETCH = 0x8bb,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_JOIN_TIME_OUT", Value = 0x8bc)]
        RET_FACTION_JOIN_TIME_OUT = 0x8bc,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ALREADY_FETCH", Value = 0x8bd)]
        RET_FACTION_ALREADY_FETCH = 0x8bd,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_FACTION_ADMIRE_LVL_LACK", Value = 0x8be)]
        RET_FACTION_ADMIRE_LVL_LACK = 0x8be,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_SOLDIER_NO_OPEN", Value = 0x8bf)]
        RET_SOLDIER_NO_OPEN = 0x8bf,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_SOLDIER_OPENED", Value = 0x8c0)]
        RET_SOLDIER_OPENED = 0x8c0,

        /// <summary>
        /// From here to the end, declaration order no longer follows value: this member is 0x4652
        /// (18002), and the next ones are 20001, 22009, 15004 and 22001. Every constant is
        /// explicit, so moving lines changes nothing on the wire, but finding a code by number
        /// means scanning the whole remaining list.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_QUEIP_COMPOSE", Value = 0x4652)]
        RET_QUEIP_COMPOSE = 0x4652,

        /// <summary>
        /// 0x4e21 is 20001. A varint of 16384 or more needs three bytes, so this value, the one
        /// above and most of the values below take three bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_FRIEND_POINT_LESS", Value = 0x4e21)]
        RET_FRIEND_POINT_LESS = 0x4e21,

        /// <summary>
        /// RET_MAIL_ADD_LESS is 0x55f9 (22009) and RET_MAIL_GET_FULL, two members below, is 0x55f1
        /// (22001). The two mail members are 8 apart, with the higher one declared first and
        /// RET_GOODS_BUY_LESS between them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_MAIL_ADD_LESS", Value = 0x55f9)]
        RET_MAIL_ADD_LESS = 0x55f9,

        /// <summary>
        /// 0x3a9c is 15004, below 16384, so unlike its neighbours it encodes in two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_GOODS_BUY_LESS", Value = 0x3a9c)]
        RET_GOODS_BUY_LESS = 0x3a9c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_MAIL_GET_FULL", Value = 0x55f1)]
        RET_MAIL_GET_FULL = 0x55f1,

        /// <summary>
        /// RET_HERO_IS_LOCK and RET_HERO_NOT_LOCK are 0x2ef1 and 0x2ef2 (12017, 12018). The hero
        /// pack members at 12002 and 12003 are declared much further down.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_IS_LOCK", Value = 0x2ef1)]
        RET_HERO_IS_LOCK = 0x2ef1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_NOT_LOCK", Value = 0x2ef2)]
        RET_HERO_NOT_LOCK = 0x2ef2,

        /// <summary>
        /// 0x2ee4 is 12004, so despite its name this member is not equal to RET_SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_BUY_SUCCUSS", Value = 0x2ee4)]
        RET_HERO_BUY_SUCCUSS = 0x2ee4,

        /// <summary>
        /// The number at the end of each RET_DIAN_SHI_GONGGAO name does not equal its value, and
        /// the values are unevenly spaced. Numbers 1 to 3 are 0x88b9 to 0x88bb (35001 to 35003), 4
        /// is 0x88c3 (35011), and 5 and 6 are 0x88cd and 0x88ce (35021, 35022).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO1", Value = 0x88b9)]
        RET_DIAN_SHI_GONGGAO1 = 0x88b9,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO2", Value = 0x88ba)]
        RET_DIAN_SHI_GONGGAO2 = 0x88ba,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO3", Value = 0x88bb)]
        RET_DIAN_SHI_GONGGAO3 = 0x88bb,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO4", Value = 0x88c3)]
        RET_DIAN_SHI_GONGGAO4 = 0x88c3,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO5", Value = 0x88cd)]
        RET_DIAN_SHI_GONGGAO5 = 0x88cd,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO6", Value = 0x88ce)]
        RET_DIAN_SHI_GONGGAO6 = 0x88ce,

        /// <summary>
        /// Continuing the uneven steps: 0x88d7 is 35031, 0x88e1 is 35041, 0x88eb and 0x88ec are
        /// 35051 and 35052, and 0x88f5 is 35061.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO7", Value = 0x88d7)]
        RET_DIAN_SHI_GONGGAO7 = 0x88d7,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO8", Value = 0x88e1)]
        RET_DIAN_SHI_GONGGAO8 = 0x88e1,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO9", Value = 0x88eb)]
        RET_DIAN_SHI_GONGGAO9 = 0x88eb,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO10", Value = 0x88ec)]
        RET_DIAN_SHI_GONGGAO10 = 0x88ec,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO11", Value = 0x88f5)]
        RET_DIAN_SHI_GONGGAO11 = 0x88f5,

        /// <summary>
        /// 0x88ff is 35071, then come 0x8909 (35081), 0x8913 (35091) and 0x891d (35101). The run
        /// closes with 0x8927 to 0x8929 (35111 to 35113).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO12", Value = 0x88ff)]
        RET_DIAN_SHI_GONGGAO12 = 0x88ff,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO13", Value = 0x8909)]
        RET_DIAN_SHI_GONGGAO13 = 0x8909,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO14", Value = 0x8913)]
        RET_DIAN_SHI_GONGGAO14 = 0x8913,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO15", Value = 0x891d)]
        RET_DIAN_SHI_GONGGAO15 = 0x891d,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO16", Value = 0x8927)]
        RET_DIAN_SHI_GONGGAO16 = 0x8927,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO17", Value = 0x8928)]
        RET_DIAN_SHI_GONGGAO17 = 0x8928,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_DIAN_SHI_GONGGAO18", Value = 0x8929)]
        RET_DIAN_SHI_GONGGAO18 = 0x8929,

        /// <summary>
        /// 0x2ee2 and 0x2ee3 (12002, 12003) sit just below RET_HERO_BUY_SUCCUSS at 12004, although
        /// that member is declared well above them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_PACK_FULLTOBUY", Value = 0x2ee2)]
        RET_HERO_PACK_FULLTOBUY = 0x2ee2,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_PACK_FULLTOTUNSHI", Value = 0x2ee3)]
        RET_HERO_PACK_FULLTOTUNSHI = 0x2ee3,

        /// <summary>
        /// 0x3e81 is 16001, still under 16384, so it takes two varint bytes.
        /// RET_HERO_PACK_FULLTOSWALLOW below, at 0x426c (17004), crosses that line and takes three.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_EQUIP_PACK_FULL", Value = 0x3e81)]
        RET_EQUIP_PACK_FULL = 0x3e81,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_HERO_PACK_FULLTOSWALLOW", Value = 0x426c)]
        RET_HERO_PACK_FULLTOSWALLOW = 0x426c,

        /// <summary>
        /// 0x7d01 is 32001, a separate value from RET_EQUIP_PACK_FULL at 16001 even though the
        /// names begin alike.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_EQUIP_PACK_FULL_TO_MAIL", Value = 0x7d01)]
        RET_EQUIP_PACK_FULL_TO_MAIL = 0x7d01,

        /// <summary>
        /// 0x90ac is 37036, below both the consecutive RET_CDK_ members from 37082 and the members
        /// from 37121 at the end.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_BUY_DIAMOND_NO_EXIT", Value = 0x90ac)]
        RET_BUY_DIAMOND_NO_EXIT = 0x90ac,

        /// <summary>
        /// These three values, 0x892a to 0x892c (35114 to 35116), continue directly after
        /// RET_DIAN_SHI_GONGGAO18 at 35113, although they carry a different prefix. The 50 and the
        /// 9 in their names are not their values.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_MEIREN_TIANFU50", Value = 0x892a)]
        RET_MEIREN_TIANFU50 = 0x892a,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_MEIREN_TIANFU_MANJI", Value = 0x892b)]
        RET_MEIREN_TIANFU_MANJI = 0x892b,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_MEIREN_TIANFU_MANJI_9", Value = 0x892c)]
        RET_MEIREN_TIANFU_MANJI_9 = 0x892c,

        /// <summary>
        /// RET_CDK_CUWU is 0x697c (27004), far from the other RET_CDK_ members, which run
        /// consecutively from 0x90da (37082) to 0x90de (37086).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_CDK_CUWU", Value = 0x697c)]
        RET_CDK_CUWU = 0x697c,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CDK_WUXIAO", Value = 0x90da)]
        RET_CDK_WUXIAO = 0x90da,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CDK_USER_BY_MYSELF", Value = 0x90db)]
        RET_CDK_USER_BY_MYSELF = 0x90db,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CDK_USER_BY_OTHER", Value = 0x90dc)]
        RET_CDK_USER_BY_OTHER = 0x90dc,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CDK_USER_SAME", Value = 0x90dd)]
        RET_CDK_USER_SAME = 0x90dd,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_CDK_NOT_USE", Value = 0x90de)]
        RET_CDK_NOT_USE = 0x90de,

        /// <summary>
        /// 0x9101 and 0x9103 below are 37121 and 37123.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_BUY_INVEST_GONGGAO", Value = 0x9101)]
        RET_BUY_INVEST_GONGGAO = 0x9101,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_BUY_WEALTH_GONGGAO", Value = 0x9103)]
        RET_BUY_WEALTH_GONGGAO = 0x9103,

        /// <summary>
        /// From here on, each RET_GONGGAO_ name ends in its own decimal value: 0x9106 is 9 × 4096 +
        /// 1 × 256 + 6 = 37126, which matches the suffix. Nothing in the code ties the suffix to
        /// the constant, so keep the two in step when adding or editing a member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37126", Value = 0x9106)]
        RET_GONGGAO_37126 = 0x9106,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37127", Value = 0x9107)]
        RET_GONGGAO_37127 = 0x9107,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37128", Value = 0x9108)]
        RET_GONGGAO_37128 = 0x9108,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37129", Value = 0x9109)]
        RET_GONGGAO_37129 = 0x9109,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37130", Value = 0x910a)]
        RET_GONGGAO_37130 = 0x910a,

        /// <summary>
        /// The suffixes jump where the values jump: 37130 above is followed here by 37134 (0x910e)
        /// and then 37135 (0x910f).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37134", Value = 0x910e)]
        RET_GONGGAO_37134 = 0x910e,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37135", Value = 0x910f)]
        RET_GONGGAO_37135 = 0x910f,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37137", Value = 0x9111)]
        RET_GONGGAO_37137 = 0x9111,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37138", Value = 0x9112)]
        RET_GONGGAO_37138 = 0x9112,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37139", Value = 0x9113)]
        RET_GONGGAO_37139 = 0x9113,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37140", Value = 0x9114)]
        RET_GONGGAO_37140 = 0x9114,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37143", Value = 0x9117)]
        RET_GONGGAO_37143 = 0x9117,

        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37149", Value = 0x911d)]
        RET_GONGGAO_37149 = 0x911d,

        /// <summary>
        /// 0x911e (37150) is the largest value in this enum and, like every value of 16384 or more,
        /// takes three varint bytes. Every value here is non-negative and no two members share one,
        /// so each integer read back maps to exactly one member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RET_GONGGAO_37150", Value = 0x911e)]
        RET_GONGGAO_37150 = 0x911e,
    }

}
