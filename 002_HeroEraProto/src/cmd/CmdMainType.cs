/*
 * Assigns the integer ids used for protocol messages, with each member's C# name repeated in a
 * protobuf-net ProtoEnum attribute. Fields of this type therefore travel as numbers only.
 * Numbering restarts at 1 for each group of names, and the CS and SC members that go together
 * mostly share one number, though several groups number them apart. Because dozens of names hold
 * the same value, an integer alone cannot say which group or message it is. The members after the
 * last group add second names for existing numbers, ids borrowed from CmdRootType, and four names
 * for zero.
 */
using ProtoBuf;

namespace cmd
{
    /// <summary>
    /// ProtoContract marks the enum for protobuf-net, and Name fixes the type name that
    /// protobuf-net reports for it, independent of the C# namespace. A field of this type is
    /// written as its integer, so renaming a member changes nothing on the wire. Changing a number
    /// breaks agreement with any data or peer still using the old one.
    /// </summary>
    [ProtoContract(Name = "CmdMainType")]
    public enum CmdMainType
    {
        /// <summary>
        /// The ROOTLOGIN group runs from 1 to 6. Value 1 is shared by this member,
        /// ROOTLOGIN_SC_MAIN_SERVERVER and the first member of most later groups, so
        /// ROOTLOGIN_CS_MAIN_CLIENTVER == ROOTTIPS_SC_MAIN_ERRORINFO is true in C#. A switch on
        /// CmdMainType also cannot take both as case labels, because the compiler rejects two
        /// labels with the same constant value.
        /// </summary>
        [ProtoEnum(Name = "ROOTLOGIN_CS_MAIN_CLIENTVER", Value = 1)]
        ROOTLOGIN_CS_MAIN_CLIENTVER = 1,
        /// <summary>
        /// This SC name sits on the same 1 as the CS name above, so the value does not tell the two
        /// apart. Enum.ToString or Enum.GetName on 1 returns one of the many names bound to 1, and
        /// which one is not guaranteed, so a log line can show a member from an unrelated group.
        /// </summary>
        [ProtoEnum(Name = "ROOTLOGIN_SC_MAIN_SERVERVER", Value = 1)]
        ROOTLOGIN_SC_MAIN_SERVERVER = 1,
        [ProtoEnum(Name = "ROOTLOGIN_CS_MAIN_USERLOGIN", Value = 2)]
        ROOTLOGIN_CS_MAIN_USERLOGIN = 2,
        [ProtoEnum(Name = "ROOTLOGIN_SC_MAIN_USERLOGIN", Value = 2)]
        ROOTLOGIN_SC_MAIN_USERLOGIN = 2,
        /// <summary>
        /// FORBID_ENDTIME at 3 and MAIN_LISTNUM at 4 have SC names and no CS name in this group. A
        /// CS name added later for either would take the same number, as the pairs at 2, 5 and 6
        /// do, rather than a new one.
        /// </summary>
        [ProtoEnum(Name = "ROOTLOGIN_SC_FORBID_ENDTIME", Value = 3)]
        ROOTLOGIN_SC_FORBID_ENDTIME = 3,
        [ProtoEnum(Name = "ROOTLOGIN_SC_MAIN_LISTNUM", Value = 4)]
        ROOTLOGIN_SC_MAIN_LISTNUM = 4,
        /// <summary>
        /// USERCREATE at 5 and USERLOGINONLY at 6 follow the pair pattern, with the same literal in
        /// the initializer and in the ProtoEnum Value of both members. Keeping attribute and
        /// initializer equal keeps the number protobuf-net associates with a name the same as the
        /// constant C# code compares against.
        /// </summary>
        [ProtoEnum(Name = "ROOTLOGIN_CS_MAIN_USERCREATE", Value = 5)]
        ROOTLOGIN_CS_MAIN_USERCREATE = 5,
        [ProtoEnum(Name = "ROOTLOGIN_SC_MAIN_USERCREATE", Value = 5)]
        ROOTLOGIN_SC_MAIN_USERCREATE = 5,
        [ProtoEnum(Name = "ROOTLOGIN_CS_MAIN_USERLOGINONLY", Value = 6)]
        ROOTLOGIN_CS_MAIN_USERLOGINONLY = 6,
        [ProtoEnum(Name = "ROOTLOGIN_SC_MAIN_USERLOGINONLY", Value = 6)]
        ROOTLOGIN_SC_MAIN_USERLOGINONLY = 6,
        /// <summary>
        /// ROOTTIPS has one member, an SC name on 1, and no CS name. Casting an incoming 1 to
        /// CmdMainType gives a value that compares equal to this member and to the ROOTLOGIN,
        /// ROOTLEAGUE, CHAT and ROOTFRIEND members at 1 alike.
        /// </summary>
        [ProtoEnum(Name = "ROOTTIPS_SC_MAIN_ERRORINFO", Value = 1)]
        ROOTTIPS_SC_MAIN_ERRORINFO = 1,
        /// <summary>
        /// ROOTLEAGUE restarts at 1 and runs to 6. ROOTLEAGUE_CS_MAIN_LOGIN_GAME equals
        /// ROOTLOGIN_CS_MAIN_CLIENTVER because both are 1. The prefix is what separates them, and
        /// it is gone once the value is held as an integer.
        /// </summary>
        [ProtoEnum(Name = "ROOTLEAGUE_CS_MAIN_LOGIN_GAME", Value = 1)]
        ROOTLEAGUE_CS_MAIN_LOGIN_GAME = 1,
        [ProtoEnum(Name = "ROOTLEAGUE_SC_MAIN_LOGIN_GAME", Value = 1)]
        ROOTLEAGUE_SC_MAIN_LOGIN_GAME = 1,
        [ProtoEnum(Name = "ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE", Value = 2)]
        ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE = 2,
        [ProtoEnum(Name = "ROOTLEAGUE_SC_MAIN_CREATE_LEAGUE", Value = 2)]
        ROOTLEAGUE_SC_MAIN_CREATE_LEAGUE = 2,
        /// <summary>
        /// CHANGE_INFO at 3 and INPUT_ACTIVATION_CODE at 4 are SC names with no CS partner. The
        /// names share a stem with the ACTIVATION_CODE pair but not a number: INPUT_ACTIVATION_CODE
        /// is 4, while the CS and SC ACTIVATION_CODE members are both 5.
        /// </summary>
        [ProtoEnum(Name = "ROOTLEAGUE_SC_MAIN_CHANGE_INFO", Value = 3)]
        ROOTLEAGUE_SC_MAIN_CHANGE_INFO = 3,
        [ProtoEnum(Name = "ROOTLEAGUE_SC_MAIN_INPUT_ACTIVATION_CODE", Value = 4)]
        ROOTLEAGUE_SC_MAIN_INPUT_ACTIVATION_CODE = 4,
        [ProtoEnum(Name = "ROOTLEAGUE_CS_MAIN_ACTIVATION_CODE", Value = 5)]
        ROOTLEAGUE_CS_MAIN_ACTIVATION_CODE = 5,
        [ProtoEnum(Name = "ROOTLEAGUE_SC_MAIN_ACTIVATION_CODE", Value = 5)]
        ROOTLEAGUE_SC_MAIN_ACTIVATION_CODE = 5,
        /// <summary>
        /// UNADULT_INFO closes ROOTLEAGUE at 6 with an SC name alone, and the next member starts
        /// CHAT again at 1.
        /// </summary>
        [ProtoEnum(Name = "ROOTLEAGUE_SC_MAIN_UNADULT_INFO", Value = 6)]
        ROOTLEAGUE_SC_MAIN_UNADULT_INFO = 6,
        /// <summary>
        /// The first two CHAT names carry neither CS nor SC, unlike CHAT_SC_SENDCHANNAL_MSG at 3.
        /// At 1 and 2 they also equal the first two members of ROOTLOGIN, ROOTLEAGUE and most other
        /// groups.
        /// </summary>
        [ProtoEnum(Name = "CHAT_BROADCAST_MSG", Value = 1)]
        CHAT_BROADCAST_MSG = 1,
        [ProtoEnum(Name = "CHAT_CHANNAL_MSG", Value = 2)]
        CHAT_CHANNAL_MSG = 2,
        [ProtoEnum(Name = "CHAT_SC_SENDCHANNAL_MSG", Value = 3)]
        CHAT_SC_SENDCHANNAL_MSG = 3,
        /// <summary>
        /// ROOTFRIEND runs from 1 to 35, mostly as CS and SC names sharing one number.
        /// ROOTFRIEND_CS_FRIEND_LIST and ROOTLOGIN_CS_MAIN_CLIENTVER are both 1, so a Dictionary
        /// keyed by CmdMainType cannot hold handlers for both. Dictionary.Add throws on the second,
        /// because the keys are equal.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_CS_FRIEND_LIST", Value = 1)]
        ROOTFRIEND_CS_FRIEND_LIST = 1,
        [ProtoEnum(Name = "ROOTFRIEND_SC_FRIEND_LIST", Value = 1)]
        ROOTFRIEND_SC_FRIEND_LIST = 1,
        [ProtoEnum(Name = "ROOTFRIEND_CS_ENEMY_LIST", Value = 2)]
        ROOTFRIEND_CS_ENEMY_LIST = 2,
        [ProtoEnum(Name = "ROOTFRIEND_SC_ENEMY_LIST", Value = 2)]
        ROOTFRIEND_SC_ENEMY_LIST = 2,
        [ProtoEnum(Name = "ROOTFRIEND_CS_BLACK_LIST", Value = 3)]
        ROOTFRIEND_CS_BLACK_LIST = 3,
        [ProtoEnum(Name = "ROOTFRIEND_SC_BLACK_LIST", Value = 3)]
        ROOTFRIEND_SC_BLACK_LIST = 3,
        [ProtoEnum(Name = "ROOTFRIEND_CS_REQ_LIST", Value = 4)]
        ROOTFRIEND_CS_REQ_LIST = 4,
        [ProtoEnum(Name = "ROOTFRIEND_SC_REQ_LIST", Value = 4)]
        ROOTFRIEND_SC_REQ_LIST = 4,
        /// <summary>
        /// REQ_NUM at 5 has an SC name alone, while REQ_LIST at 4 has both a CS and an SC name.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_SC_REQ_NUM", Value = 5)]
        ROOTFRIEND_SC_REQ_NUM = 5,
        [ProtoEnum(Name = "ROOTFRIEND_CS_FIND_FRIEND", Value = 6)]
        ROOTFRIEND_CS_FIND_FRIEND = 6,
        [ProtoEnum(Name = "ROOTFRIEND_SC_FIND_FRIEND", Value = 6)]
        ROOTFRIEND_SC_FIND_FRIEND = 6,
        /// <summary>
        /// REQ_FRIEND at 7 and REPLY_REQ at 8 have CS names alone. An SC name for either would keep
        /// this group's pattern by taking 7 or 8. Taking the next unused number, 36, would not.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_CS_REQ_FRIEND", Value = 7)]
        ROOTFRIEND_CS_REQ_FRIEND = 7,
        [ProtoEnum(Name = "ROOTFRIEND_CS_REPLY_REQ", Value = 8)]
        ROOTFRIEND_CS_REPLY_REQ = 8,
        [ProtoEnum(Name = "ROOTFRIEND_CS_ADD_ENEMY", Value = 9)]
        ROOTFRIEND_CS_ADD_ENEMY = 9,
        [ProtoEnum(Name = "ROOTFRIEND_SC_ADD_ENEMY", Value = 9)]
        ROOTFRIEND_SC_ADD_ENEMY = 9,
        [ProtoEnum(Name = "ROOTFRIEND_CS_ADD_BLACK", Value = 10)]
        ROOTFRIEND_CS_ADD_BLACK = 10,
        [ProtoEnum(Name = "ROOTFRIEND_SC_ADD_BLACK", Value = 10)]
        ROOTFRIEND_SC_ADD_BLACK = 10,
        [ProtoEnum(Name = "ROOTFRIEND_CS_DEL", Value = 11)]
        ROOTFRIEND_CS_DEL = 11,
        [ProtoEnum(Name = "ROOTFRIEND_SC_DEL", Value = 11)]
        ROOTFRIEND_SC_DEL = 11,
        [ProtoEnum(Name = "ROOTFRIEND_CS_PRESENT", Value = 12)]
        ROOTFRIEND_CS_PRESENT = 12,
        [ProtoEnum(Name = "ROOTFRIEND_SC_PRESENT", Value = 12)]
        ROOTFRIEND_SC_PRESENT = 12,
        [ProtoEnum(Name = "ROOTFRIEND_CS_FETCH", Value = 13)]
        ROOTFRIEND_CS_FETCH = 13,
        [ProtoEnum(Name = "ROOTFRIEND_SC_FETCH", Value = 13)]
        ROOTFRIEND_SC_FETCH = 13,
        [ProtoEnum(Name = "ROOTFRIEND_CS_BUY_MAX_LIMIT", Value = 14)]
        ROOTFRIEND_CS_BUY_MAX_LIMIT = 14,
        [ProtoEnum(Name = "ROOTFRIEND_SC_BUY_MAX_LIMIT", Value = 14)]
        ROOTFRIEND_SC_BUY_MAX_LIMIT = 14,
        /// <summary>
        /// UPDATE_FRND_INFO at 15 and RET_CODE at 16 are SC names alone, as are 18, 19 and 20
        /// below. They sit between pairs rather than after them, so the size of a number tells
        /// nothing about whether it is a pair or a single SC name.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_SC_UPDATE_FRND_INFO", Value = 15)]
        ROOTFRIEND_SC_UPDATE_FRND_INFO = 15,
        [ProtoEnum(Name = "ROOTFRIEND_SC_RET_CODE", Value = 16)]
        ROOTFRIEND_SC_RET_CODE = 16,
        [ProtoEnum(Name = "ROOTFRIEND_CS_LOOK_DETAIL_INFO", Value = 17)]
        ROOTFRIEND_CS_LOOK_DETAIL_INFO = 17,
        [ProtoEnum(Name = "ROOTFRIEND_SC_LOOK_DETAIL_INFO", Value = 17)]
        ROOTFRIEND_SC_LOOK_DETAIL_INFO = 17,
        [ProtoEnum(Name = "ROOTFRIEND_SC_UPDATE_REQ_INFO", Value = 18)]
        ROOTFRIEND_SC_UPDATE_REQ_INFO = 18,
        [ProtoEnum(Name = "ROOTFRIEND_SC_UPDATE_FRIEND_POINT", Value = 19)]
        ROOTFRIEND_SC_UPDATE_FRIEND_POINT = 19,
        [ProtoEnum(Name = "ROOTFRIEND_SC_UPDATE_LIKE_LEV", Value = 20)]
        ROOTFRIEND_SC_UPDATE_LIKE_LEV = 20,
        /// <summary>
        /// AGREE_ALL_APP at 21 and FRESH_LIST at 22 are ordinary pairs. From 23 to 25 the SC names
        /// end in _RET while the CS names do not; the suffix does not affect the number, and both
        /// members of 23 are 23.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_CS_AGREE_ALL_APP", Value = 21)]
        ROOTFRIEND_CS_AGREE_ALL_APP = 21,
        [ProtoEnum(Name = "ROOTFRIEND_SC_AGREE_ALL_APP", Value = 21)]
        ROOTFRIEND_SC_AGREE_ALL_APP = 21,
        [ProtoEnum(Name = "ROOTFRIEND_CS_FRESH_LIST", Value = 22)]
        ROOTFRIEND_CS_FRESH_LIST = 22,
        [ProtoEnum(Name = "ROOTFRIEND_SC_FRESH_LIST", Value = 22)]
        ROOTFRIEND_SC_FRESH_LIST = 22,
        [ProtoEnum(Name = "ROOTFRIEND_CS_BATTLE", Value = 23)]
        ROOTFRIEND_CS_BATTLE = 23,
        [ProtoEnum(Name = "ROOTFRIEND_SC_BATTLE_RET", Value = 23)]
        ROOTFRIEND_SC_BATTLE_RET = 23,
        [ProtoEnum(Name = "ROOTFRIEND_CS_REFUSE", Value = 24)]
        ROOTFRIEND_CS_REFUSE = 24,
        [ProtoEnum(Name = "ROOTFRIEND_SC_REFUSE_RET", Value = 24)]
        ROOTFRIEND_SC_REFUSE_RET = 24,
        [ProtoEnum(Name = "ROOTFRIEND_CS_GET", Value = 25)]
        ROOTFRIEND_CS_GET = 25,
        [ProtoEnum(Name = "ROOTFRIEND_SC_GET_RET", Value = 25)]
        ROOTFRIEND_SC_GET_RET = 25,
        /// <summary>
        /// The MYSTREE and FRUIT members fill 26 to 34 as pairs on shared numbers.
        /// ROOTFRIEND_CS_GET_OTHERMYSTREE at 30 equals ROOTFB_CS_MAIN_TALK, which is declared much
        /// later and is also 30.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_CS_OPEN_MYSTREE", Value = 26)]
        ROOTFRIEND_CS_OPEN_MYSTREE = 26,
        [ProtoEnum(Name = "ROOTFRIEND_SC_OPEN_MYSTREE", Value = 26)]
        ROOTFRIEND_SC_OPEN_MYSTREE = 26,
        [ProtoEnum(Name = "ROOTFRIEND_CS_GET_MYSTREE", Value = 27)]
        ROOTFRIEND_CS_GET_MYSTREE = 27,
        [ProtoEnum(Name = "ROOTFRIEND_SC_GET_MYSTREE", Value = 27)]
        ROOTFRIEND_SC_GET_MYSTREE = 27,
        [ProtoEnum(Name = "ROOTFRIEND_CS_OPEN_MYSFRUIT", Value = 28)]
        ROOTFRIEND_CS_OPEN_MYSFRUIT = 28,
        [ProtoEnum(Name = "ROOTFRIEND_SC_OPEN_MYSFRUIT", Value = 28)]
        ROOTFRIEND_SC_OPEN_MYSFRUIT = 28,
        [ProtoEnum(Name = "ROOTFRIEND_CS_ACTIVE_FRUIT", Value = 29)]
        ROOTFRIEND_CS_ACTIVE_FRUIT = 29,
        [ProtoEnum(Name = "ROOTFRIEND_SC_ACTIVE_FRUIT", Value = 29)]
        ROOTFRIEND_SC_ACTIVE_FRUIT = 29,
        [ProtoEnum(Name = "ROOTFRIEND_CS_GET_OTHERMYSTREE", Value = 30)]
        ROOTFRIEND_CS_GET_OTHERMYSTREE = 30,
        [ProtoEnum(Name = "ROOTFRIEND_SC_GET_OTHERMYSTREE", Value = 30)]
        ROOTFRIEND_SC_GET_OTHERMYSTREE = 30,
        [ProtoEnum(Name = "ROOTFRIEND_CS_BUY_ACTIONNUM", Value = 31)]
        ROOTFRIEND_CS_BUY_ACTIONNUM = 31,
        [ProtoEnum(Name = "ROOTFRIEND_SC_BUY_ACTIONNUM", Value = 31)]
        ROOTFRIEND_SC_BUY_ACTIONNUM = 31,
        [ProtoEnum(Name = "ROOTFRIEND_CS_PICK_FRUIT", Value = 32)]
        ROOTFRIEND_CS_PICK_FRUIT = 32,
        [ProtoEnum(Name = "ROOTFRIEND_SC_PICK_FRUIT", Value = 32)]
        ROOTFRIEND_SC_PICK_FRUIT = 32,
        [ProtoEnum(Name = "ROOTFRIEND_CS_CHANGE_FRUIT", Value = 33)]
        ROOTFRIEND_CS_CHANGE_FRUIT = 33,
        [ProtoEnum(Name = "ROOTFRIEND_SC_CHANGE_FRUIT", Value = 33)]
        ROOTFRIEND_SC_CHANGE_FRUIT = 33,
        [ProtoEnum(Name = "ROOTFRIEND_CS_GET_GROW_RECORD", Value = 34)]
        ROOTFRIEND_CS_GET_GROW_RECORD = 34,
        [ProtoEnum(Name = "ROOTFRIEND_SC_GET_GROW_RECORD", Value = 34)]
        ROOTFRIEND_SC_GET_GROW_RECORD = 34,
        /// <summary>
        /// HELP_FRIENDAWARD closes ROOTFRIEND at 35 with an SC name alone. The next member starts
        /// ROOTRANK at 1.
        /// </summary>
        [ProtoEnum(Name = "ROOTFRIEND_SC_HELP_FRIENDAWARD", Value = 35)]
        ROOTFRIEND_SC_HELP_FRIENDAWARD = 35,
        /// <summary>
        /// ROOTRANK runs from 1 to 10 in CS and SC pairs. Through 6 the CS names end in _REQ and
        /// the SC names in _RET. Several of these numbers get second names near the end of the
        /// enum: 3 as ROOTRANK_CS_ROOTRANK_WEAPONRANK_REQ and 5 as ROOTRANK_CS_HEROPOWERRANK_REQ.
        /// </summary>
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUELEV_REQ", Value = 1)]
        ROOTRANK_CS_LEAGUELEV_REQ = 1,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUELEV_RET", Value = 1)]
        ROOTRANK_SC_LEAGUELEV_RET = 1,
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEMEIREN_REQ", Value = 2)]
        ROOTRANK_CS_LEAGUEMEIREN_REQ = 2,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEMEIREN_RET", Value = 2)]
        ROOTRANK_SC_LEAGUEMEIREN_RET = 2,
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEARENA_REQ", Value = 3)]
        ROOTRANK_CS_LEAGUEARENA_REQ = 3,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEARENA_RET", Value = 3)]
        ROOTRANK_SC_LEAGUEARENA_RET = 3,
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEWEEKARENA_REQ", Value = 4)]
        ROOTRANK_CS_LEAGUEWEEKARENA_REQ = 4,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEWEEKARENA_RET", Value = 4)]
        ROOTRANK_SC_LEAGUEWEEKARENA_RET = 4,
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEPOWERRANK_REQ", Value = 5)]
        ROOTRANK_CS_LEAGUEPOWERRANK_REQ = 5,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEPOWERRANK_RET", Value = 5)]
        ROOTRANK_SC_LEAGUEPOWERRANK_RET = 5,
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEWEEKRANK_REQ", Value = 6)]
        ROOTRANK_CS_LEAGUEWEEKRANK_REQ = 6,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEWEEKRANK_RET", Value = 6)]
        ROOTRANK_SC_LEAGUEWEEKRANK_RET = 6,
        /// <summary>
        /// OLDREQ and OLDRET at 7 are separate from LEAGUEWEEKARENA_REQ and _RET at 4, so the
        /// week-arena names use two numbers. GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_OLDRET, near
        /// the end, copies 7 from the SC member here.
        /// </summary>
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEWEEKARENA_OLDREQ", Value = 7)]
        ROOTRANK_CS_LEAGUEWEEKARENA_OLDREQ = 7,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET", Value = 7)]
        ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET = 7,
        /// <summary>
        /// At 8 and 9 the CS names spell the stem LEAGUEWEEKAREAN and the SC names LEAGUEWEEKARENA.
        /// These are different identifiers, so Enum.Parse on a name finds only the member declared
        /// with that exact spelling. The numbers still pair as usual.
        /// </summary>
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEWEEKAREAN_LIKE", Value = 8)]
        ROOTRANK_CS_LEAGUEWEEKAREAN_LIKE = 8,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEWEEKARENA_LIKE", Value = 8)]
        ROOTRANK_SC_LEAGUEWEEKARENA_LIKE = 8,
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEWEEKAREAN_LIKEGET", Value = 9)]
        ROOTRANK_CS_LEAGUEWEEKAREAN_LIKEGET = 9,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET", Value = 9)]
        ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET = 9,
        /// <summary>
        /// LEAGUEDANMU_SEND closes ROOTRANK at 10. GAMESERVER_SC_ROOTRANK_LEAGUEDANMU_SEND, near
        /// the end, takes its value from the SC member here.
        /// </summary>
        [ProtoEnum(Name = "ROOTRANK_CS_LEAGUEDANMU_SEND", Value = 10)]
        ROOTRANK_CS_LEAGUEDANMU_SEND = 10,
        [ProtoEnum(Name = "ROOTRANK_SC_LEAGUEDANMU_SEND", Value = 10)]
        ROOTRANK_SC_LEAGUEDANMU_SEND = 10,
        /// <summary>
        /// ROOTBEAUTY does not pair CS and SC names by number. SEND_INFO is 1, SC_CHANMIAN is 2 and
        /// CS_CHANMIAN is 3. Code that reuses a CS id to find its SC member would, for CHANMIAN,
        /// get 3, which in this group is the CS name itself.
        /// </summary>
        [ProtoEnum(Name = "ROOTBEAUTY_SC_SEND_INFO", Value = 1)]
        ROOTBEAUTY_SC_SEND_INFO = 1,
        [ProtoEnum(Name = "ROOTBEAUTY_SC_CHANMIAN", Value = 2)]
        ROOTBEAUTY_SC_CHANMIAN = 2,
        [ProtoEnum(Name = "ROOTBEAUTY_CS_CHANMIAN", Value = 3)]
        ROOTBEAUTY_CS_CHANMIAN = 3,
        /// <summary>
        /// TIAODOU and CHONGXING are interleaved: CS_TIAODOU is 4, CS_CHONGXING 5, SC_TIAODOU 6 and
        /// SC_CHONGXING 7. For these two stems the SC number is the CS number plus 2. That relation
        /// holds for no other name in the group.
        /// </summary>
        [ProtoEnum(Name = "ROOTBEAUTY_CS_TIAODOU", Value = 4)]
        ROOTBEAUTY_CS_TIAODOU = 4,
        [ProtoEnum(Name = "ROOTBEAUTY_CS_CHONGXING", Value = 5)]
        ROOTBEAUTY_CS_CHONGXING = 5,
        [ProtoEnum(Name = "ROOTBEAUTY_SC_TIAODOU", Value = 6)]
        ROOTBEAUTY_SC_TIAODOU = 6,
        [ProtoEnum(Name = "ROOTBEAUTY_SC_CHONGXING", Value = 7)]
        ROOTBEAUTY_SC_CHONGXING = 7,
        /// <summary>
        /// From 8 the group returns to shared numbers. LEARN_TIANFU, RELEARN_TIANFU and JINJIE each
        /// have a CS name and an SC _RET name, on 8, 9 and 10.
        /// </summary>
        [ProtoEnum(Name = "ROOTBEAUTY_CS_LEARN_TIANFU", Value = 8)]
        ROOTBEAUTY_CS_LEARN_TIANFU = 8,
        [ProtoEnum(Name = "ROOTBEAUTY_SC_LEARN_TIANFU_RET", Value = 8)]
        ROOTBEAUTY_SC_LEARN_TIANFU_RET = 8,
        [ProtoEnum(Name = "ROOTBEAUTY_CS_RELEARN_TIANFU", Value = 9)]
        ROOTBEAUTY_CS_RELEARN_TIANFU = 9,
        [ProtoEnum(Name = "ROOTBEAUTY_SC_RELEARN_TIANFU_RET", Value = 9)]
        ROOTBEAUTY_SC_RELEARN_TIANFU_RET = 9,
        [ProtoEnum(Name = "ROOTBEAUTY_CS_JINJIE", Value = 10)]
        ROOTBEAUTY_CS_JINJIE = 10,
        [ProtoEnum(Name = "ROOTBEAUTY_SC_JINJIE_RET", Value = 10)]
        ROOTBEAUTY_SC_JINJIE_RET = 10,
        /// <summary>
        /// UPDATE_NUM at 11 has an SC name alone and BUY_PLAY_NUM at 12 a CS name alone. There is
        /// no SC name on 12 and no CS name on 11.
        /// </summary>
        [ProtoEnum(Name = "ROOTBEAUTY_SC_UPDATE_NUM", Value = 11)]
        ROOTBEAUTY_SC_UPDATE_NUM = 11,
        [ProtoEnum(Name = "ROOTBEAUTY_CS_BUY_PLAY_NUM", Value = 12)]
        ROOTBEAUTY_CS_BUY_PLAY_NUM = 12,
        /// <summary>
        /// ROOTHERO runs from 1 to 18. Its first four members, SEND_ALL_HERO through SUB_HERO, are
        /// SC names alone. SALE_HERO at 5 is the first number here with both a CS and an SC name.
        /// </summary>
        [ProtoEnum(Name = "ROOTHERO_SC_SEND_ALL_HERO", Value = 1)]
        ROOTHERO_SC_SEND_ALL_HERO = 1,
        [ProtoEnum(Name = "ROOTHERO_SC_UPDATE_HERO", Value = 2)]
        ROOTHERO_SC_UPDATE_HERO = 2,
        [ProtoEnum(Name = "ROOTHERO_SC_ADD_HERO", Value = 3)]
        ROOTHERO_SC_ADD_HERO = 3,
        [ProtoEnum(Name = "ROOTHERO_SC_SUB_HERO", Value = 4)]
        ROOTHERO_SC_SUB_HERO = 4,
        [ProtoEnum(Name = "ROOTHERO_CS_SALE_HERO", Value = 5)]
        ROOTHERO_CS_SALE_HERO = 5,
        [ProtoEnum(Name = "ROOTHERO_SC_SALE_HERO", Value = 5)]
        ROOTHERO_SC_SALE_HERO = 5,
        [ProtoEnum(Name = "ROOTHERO_SC_UPDATE_HERO_PROP", Value = 6)]
        ROOTHERO_SC_UPDATE_HERO_PROP = 6,
        /// <summary>
        /// RESOLVE at 7, EVOLVE at 9, SWALLOW at 10 and RATE_CHANGE at 11 have CS names alone,
        /// while COMPOSE at 8 pairs a CS name with an SC _RET name. ROOTHERO_CS_HERO_RESOLVE also
        /// equals ROOTHERO_SC_ADD_HEROMES, which sits in the ROOTDDHERO run with the same ROOTHERO
        /// prefix and value 7.
        /// </summary>
        [ProtoEnum(Name = "ROOTHERO_CS_HERO_RESOLVE", Value = 7)]
        ROOTHERO_CS_HERO_RESOLVE = 7,
        [ProtoEnum(Name = "ROOTHERO_CS_HERO_COMPOSE", Value = 8)]
        ROOTHERO_CS_HERO_COMPOSE = 8,
        [ProtoEnum(Name = "ROOTHERO_SC_HERO_COMPOSE_RET", Value = 8)]
        ROOTHERO_SC_HERO_COMPOSE_RET = 8,
        [ProtoEnum(Name = "ROOTHERO_CS_HERO_EVOLVE", Value = 9)]
        ROOTHERO_CS_HERO_EVOLVE = 9,
        [ProtoEnum(Name = "ROOTHERO_CS_HERO_SWALLOW", Value = 10)]
        ROOTHERO_CS_HERO_SWALLOW = 10,
        [ProtoEnum(Name = "ROOTHERO_CS_HERO_RATE_CHANGE", Value = 11)]
        ROOTHERO_CS_HERO_RATE_CHANGE = 11,
        /// <summary>
        /// HERO_LOCK puts its CS name on 12 and its SC name on 13. COMPSUCCUSS at 14 is an SC name
        /// alone, and the CAPTAIN_SKILL pairs at 15 and 16 go back to shared numbers.
        /// </summary>
        [ProtoEnum(Name = "ROOTHERO_CS_HERO_LOCK", Value = 12)]
        ROOTHERO_CS_HERO_LOCK = 12,
        [ProtoEnum(Name = "ROOTHERO_SC_HERO_LOCK", Value = 13)]
        ROOTHERO_SC_HERO_LOCK = 13,
        [ProtoEnum(Name = "ROOTHERO_SC_HERO_COMPSUCCUSS", Value = 14)]
        ROOTHERO_SC_HERO_COMPSUCCUSS = 14,
        [ProtoEnum(Name = "ROOTHERO_CS_REFRESH_CAPTAIN_SKILL", Value = 15)]
        ROOTHERO_CS_REFRESH_CAPTAIN_SKILL = 15,
        [ProtoEnum(Name = "ROOTHERO_SC_REFRESH_CAPTAIN_SKILL", Value = 15)]
        ROOTHERO_SC_REFRESH_CAPTAIN_SKILL = 15,
        [ProtoEnum(Name = "ROOTHERO_CS_SAVE_CAPTAIN_SKILL", Value = 16)]
        ROOTHERO_CS_SAVE_CAPTAIN_SKILL = 16,
        [ProtoEnum(Name = "ROOTHERO_SC_SAVE_CAPTAIN_SKILL", Value = 16)]
        ROOTHERO_SC_SAVE_CAPTAIN_SKILL = 16,
        /// <summary>
        /// LEARN_FINAL_SKILL is a pair on 17. HERO_SYSTEMRESOLVE at 18 is an SC name alone and
        /// closes the group; it is a different number from the CS RESOLVE name at 7.
        /// </summary>
        [ProtoEnum(Name = "ROOTHERO_CS_LEARN_FINAL_SKILL", Value = 17)]
        ROOTHERO_CS_LEARN_FINAL_SKILL = 17,
        [ProtoEnum(Name = "ROOTHERO_SC_LEARN_FINAL_SKILL", Value = 17)]
        ROOTHERO_SC_LEARN_FINAL_SKILL = 17,
        [ProtoEnum(Name = "ROOTHERO_SC_HERO_SYSTEMRESOLVE", Value = 18)]
        ROOTHERO_SC_HERO_SYSTEMRESOLVE = 18,
        /// <summary>
        /// ROOTFORMATION runs from 1 to 6. Members 1 and 3 are SC names alone, and 2, 4, 5 and 6
        /// are CS and SC pairs on one value.
        /// </summary>
        [ProtoEnum(Name = "ROOTFORMATION_SC_SEND_FORMATION", Value = 1)]
        ROOTFORMATION_SC_SEND_FORMATION = 1,
        [ProtoEnum(Name = "ROOTFORMATION_CS_CHANGE_TEAM_FORMATION", Value = 2)]
        ROOTFORMATION_CS_CHANGE_TEAM_FORMATION = 2,
        [ProtoEnum(Name = "ROOTFORMATION_SC_CHANGE_TEAM_FORMATION", Value = 2)]
        ROOTFORMATION_SC_CHANGE_TEAM_FORMATION = 2,
        [ProtoEnum(Name = "ROOTFORMATION_SC_UPDATE_FORMATION", Value = 3)]
        ROOTFORMATION_SC_UPDATE_FORMATION = 3,
        [ProtoEnum(Name = "ROOTFORMATION_CS_SAVE_FB_FORMATION", Value = 4)]
        ROOTFORMATION_CS_SAVE_FB_FORMATION = 4,
        [ProtoEnum(Name = "ROOTFORMATION_SC_SAVE_FB_FORMATION", Value = 4)]
        ROOTFORMATION_SC_SAVE_FB_FORMATION = 4,
        [ProtoEnum(Name = "ROOTFORMATION_CS_OUT_TEAM_FORMATION", Value = 5)]
        ROOTFORMATION_CS_OUT_TEAM_FORMATION = 5,
        [ProtoEnum(Name = "ROOTFORMATION_SC_OUT_TEAM_FORMATION", Value = 5)]
        ROOTFORMATION_SC_OUT_TEAM_FORMATION = 5,
        [ProtoEnum(Name = "ROOTFORMATION_CS_SET_TEAM_LEADER", Value = 6)]
        ROOTFORMATION_CS_SET_TEAM_LEADER = 6,
        [ProtoEnum(Name = "ROOTFORMATION_SC_SET_TEAM_LEADER", Value = 6)]
        ROOTFORMATION_SC_SET_TEAM_LEADER = 6,
        /// <summary>
        /// The first ROOTPACKETITEM run goes from 1 to 40. Members 1 to 7 are SC names alone, 8 to
        /// 11 CS names alone, and 12 to 20 SC names alone. No number holds both a CS and an SC name
        /// until 26.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_SEND_COMMONITEM", Value = 1)]
        ROOTPACKETITEM_SC_SEND_COMMONITEM = 1,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_SEND_EQUIP", Value = 2)]
        ROOTPACKETITEM_SC_SEND_EQUIP = 2,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_SEND_RUNE", Value = 3)]
        ROOTPACKETITEM_SC_SEND_RUNE = 3,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_CHANGE_NUM", Value = 4)]
        ROOTPACKETITEM_SC_CHANGE_NUM = 4,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_CHANGE_LEV", Value = 5)]
        ROOTPACKETITEM_SC_CHANGE_LEV = 5,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_CHANGE_EXP", Value = 6)]
        ROOTPACKETITEM_SC_CHANGE_EXP = 6,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_DELETE_ITEM", Value = 7)]
        ROOTPACKETITEM_SC_DELETE_ITEM = 7,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_DELETE_ITEM", Value = 8)]
        ROOTPACKETITEM_CS_DELETE_ITEM = 8,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_USE_ITEM", Value = 9)]
        ROOTPACKETITEM_CS_USE_ITEM = 9,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_BUY_ITEM", Value = 10)]
        ROOTPACKETITEM_CS_BUY_ITEM = 10,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_SELL_ITEM", Value = 11)]
        ROOTPACKETITEM_CS_SELL_ITEM = 11,
        /// <summary>
        /// Numbers 12 to 20 hold SC names here, and the second ROOTPACKETITEM run near the end
        /// reuses the same numbers. ROOTPACKETITEM_SC_SEND_CHIP and ROOTPACKETITEM_SC_GAIN_TIPS are
        /// both 16, so prefix plus number does not pick out one message.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_GAIN_ITEM_TIPS", Value = 12)]
        ROOTPACKETITEM_SC_GAIN_ITEM_TIPS = 12,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_COMMONITEM", Value = 13)]
        ROOTPACKETITEM_SC_ADD_COMMONITEM = 13,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_EQUIP", Value = 14)]
        ROOTPACKETITEM_SC_ADD_EQUIP = 14,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_RUNE", Value = 15)]
        ROOTPACKETITEM_SC_ADD_RUNE = 15,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_SEND_CHIP", Value = 16)]
        ROOTPACKETITEM_SC_SEND_CHIP = 16,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_CHANGE_GRABNUM", Value = 17)]
        ROOTPACKETITEM_SC_CHANGE_GRABNUM = 17,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_CHIP", Value = 18)]
        ROOTPACKETITEM_SC_ADD_CHIP = 18,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPDATE_SOUL", Value = 19)]
        ROOTPACKETITEM_SC_UPDATE_SOUL = 19,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPDATE_EQUIPPOS", Value = 20)]
        ROOTPACKETITEM_SC_UPDATE_EQUIPPOS = 20,
        /// <summary>
        /// USE_EQUIP at 21 is a CS name alone. STREN_EQUIP splits across two numbers, CS at 22 and
        /// SC _RET at 23, while ONE_STREN_EQUIP at 26 keeps its CS and SC names on one value.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_USE_EQUIP", Value = 21)]
        ROOTPACKETITEM_CS_USE_EQUIP = 21,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_STREN_EQUIP", Value = 22)]
        ROOTPACKETITEM_CS_STREN_EQUIP = 22,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_STREN_EQUIP_RET", Value = 23)]
        ROOTPACKETITEM_SC_STREN_EQUIP_RET = 23,
        /// <summary>
        /// CHIP_COMPOSE at 24 and DELETE_ARR_ITEM at 25 are SC names alone. Like the other single
        /// names in this run, they have no CS counterpart to share their number.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_CHIP_COMPOSE", Value = 24)]
        ROOTPACKETITEM_SC_CHIP_COMPOSE = 24,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_DELETE_ARR_ITEM", Value = 25)]
        ROOTPACKETITEM_SC_DELETE_ARR_ITEM = 25,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_ONE_STREN_EQUIP", Value = 26)]
        ROOTPACKETITEM_CS_ONE_STREN_EQUIP = 26,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ONE_STREN_EQUIP", Value = 26)]
        ROOTPACKETITEM_SC_ONE_STREN_EQUIP = 26,
        /// <summary>
        /// The GEMSTONE members fill 27 to 35. At 33 the CS name is ADD_GEMSTONE_PACKET and the SC
        /// name is UPDATE_GEMSTONE_PACKET_NUM: different stems on one number, so members are
        /// matched by value, not by name.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_SEND_GEMSTONE", Value = 27)]
        ROOTPACKETITEM_SC_SEND_GEMSTONE = 27,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_UPLEV_GEMSTONE", Value = 28)]
        ROOTPACKETITEM_CS_UPLEV_GEMSTONE = 28,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPLEV_GEMSTONE_RET", Value = 28)]
        ROOTPACKETITEM_SC_UPLEV_GEMSTONE_RET = 28,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_UPLEV_GEMSTONE_EQUIP", Value = 29)]
        ROOTPACKETITEM_CS_UPLEV_GEMSTONE_EQUIP = 29,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPLEV_GEMSTONE_EQUIP_RET", Value = 29)]
        ROOTPACKETITEM_SC_UPLEV_GEMSTONE_EQUIP_RET = 29,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_FILL_GEMSTONE", Value = 30)]
        ROOTPACKETITEM_CS_FILL_GEMSTONE = 30,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_FILL_GEMSTONE_RET", Value = 30)]
        ROOTPACKETITEM_SC_FILL_GEMSTONE_RET = 30,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_UNFILL_GEMSTONE", Value = 31)]
        ROOTPACKETITEM_CS_UNFILL_GEMSTONE = 31,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UNFILL_GEMSTONE_RET", Value = 31)]
        ROOTPACKETITEM_SC_UNFILL_GEMSTONE_RET = 31,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPDATE_GEMSTONE_INFO", Value = 32)]
        ROOTPACKETITEM_SC_UPDATE_GEMSTONE_INFO = 32,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_ADD_GEMSTONE_PACKET", Value = 33)]
        ROOTPACKETITEM_CS_ADD_GEMSTONE_PACKET = 33,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPDATE_GEMSTONE_PACKET_NUM", Value = 33)]
        ROOTPACKETITEM_SC_UPDATE_GEMSTONE_PACKET_NUM = 33,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_GEMSTONE", Value = 34)]
        ROOTPACKETITEM_SC_ADD_GEMSTONE = 34,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_ADD_GEMSTONE_HOLE", Value = 35)]
        ROOTPACKETITEM_CS_ADD_GEMSTONE_HOLE = 35,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_GEMSTONE_HOLE_RET", Value = 35)]
        ROOTPACKETITEM_SC_ADD_GEMSTONE_HOLE_RET = 35,
        /// <summary>
        /// PLAY_EFFECT at 36, SEND_SKILLBOOK at 37 and ADD_SKILLBOOK at 38 are SC names alone.
        /// ADVANCED_EQUIP at 39 and DECOMPOSITION_EQUIP at 40 are pairs and close the run.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_PLAY_EFFECT", Value = 36)]
        ROOTPACKETITEM_SC_PLAY_EFFECT = 36,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_SEND_SKILLBOOK", Value = 37)]
        ROOTPACKETITEM_SC_SEND_SKILLBOOK = 37,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADD_SKILLBOOK", Value = 38)]
        ROOTPACKETITEM_SC_ADD_SKILLBOOK = 38,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_ADVANCED_EQUIP", Value = 39)]
        ROOTPACKETITEM_CS_ADVANCED_EQUIP = 39,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_ADVANCED_EQUIP", Value = 39)]
        ROOTPACKETITEM_SC_ADVANCED_EQUIP = 39,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_DECOMPOSITION_EQUIP", Value = 40)]
        ROOTPACKETITEM_CS_DECOMPOSITION_EQUIP = 40,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_DECOMPOSITION_EQUIP", Value = 40)]
        ROOTPACKETITEM_SC_DECOMPOSITION_EQUIP = 40,
        /// <summary>
        /// ROOTFB runs from 1 to 8, with 1, 2 and 7 as SC names alone. ROOTFB_CS_MAIN_TALK and
        /// ROOTFB_CS_MAIN_TALK_REQUEST, declared later, take 30 and 31 from the ROOTSYSTEM run they
        /// sit inside, not from this count.
        /// </summary>
        [ProtoEnum(Name = "ROOTFB_SC_AREA_FB_DATA_SEND", Value = 1)]
        ROOTFB_SC_AREA_FB_DATA_SEND = 1,
        [ProtoEnum(Name = "ROOTFB_SC_PASS_ONE_FB_SEND", Value = 2)]
        ROOTFB_SC_PASS_ONE_FB_SEND = 2,
        [ProtoEnum(Name = "ROOTFB_CS_FB_BATTLE", Value = 3)]
        ROOTFB_CS_FB_BATTLE = 3,
        [ProtoEnum(Name = "ROOTFB_SC_FB_BATTLE", Value = 3)]
        ROOTFB_SC_FB_BATTLE = 3,
        /// <summary>
        /// The QUIT and USE_CD pairs use REQUEST and RETURN suffixes rather than one shared name.
        /// The values 4 and 5 are what tie each CS name to its SC name.
        /// </summary>
        [ProtoEnum(Name = "ROOTFB_CS_QUIT_FB_BATTLE_REQUEST", Value = 4)]
        ROOTFB_CS_QUIT_FB_BATTLE_REQUEST = 4,
        [ProtoEnum(Name = "ROOTFB_SC_QUIT_FB_BATTLE_RETURN", Value = 4)]
        ROOTFB_SC_QUIT_FB_BATTLE_RETURN = 4,
        [ProtoEnum(Name = "ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST", Value = 5)]
        ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST = 5,
        [ProtoEnum(Name = "ROOTFB_SC_USE_CD_FB_BATTLE_RETURN", Value = 5)]
        ROOTFB_SC_USE_CD_FB_BATTLE_RETURN = 5,
        [ProtoEnum(Name = "ROOTFB_CS_FB_BUYNUM", Value = 6)]
        ROOTFB_CS_FB_BUYNUM = 6,
        [ProtoEnum(Name = "ROOTFB_SC_FB_BUYNUMRET", Value = 6)]
        ROOTFB_SC_FB_BUYNUMRET = 6,
        /// <summary>
        /// FB_RESTARE_DATA at 7 is an SC name alone. TIME_GETINFO at 8 is a pair and closes ROOTFB.
        /// </summary>
        [ProtoEnum(Name = "ROOTFB_SC_FB_RESTARE_DATA", Value = 7)]
        ROOTFB_SC_FB_RESTARE_DATA = 7,
        [ProtoEnum(Name = "ROOTFB_CS_TIME_GETINFO", Value = 8)]
        ROOTFB_CS_TIME_GETINFO = 8,
        [ProtoEnum(Name = "ROOTFB_SC_TIME_GETINFO", Value = 8)]
        ROOTFB_SC_TIME_GETINFO = 8,
        /// <summary>
        /// ROOTTASK runs from 1 to 6. 1 and 4 are pairs, 2 is a CS name alone, and 3, 5 and 6 are
        /// SC names alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTTASK_CS_ALL_TASK_DATA_GET", Value = 1)]
        ROOTTASK_CS_ALL_TASK_DATA_GET = 1,
        [ProtoEnum(Name = "ROOTTASK_SC_ALL_TASK_DATA_SEND", Value = 1)]
        ROOTTASK_SC_ALL_TASK_DATA_SEND = 1,
        [ProtoEnum(Name = "ROOTTASK_CS_FETCH_TASK_REWARD", Value = 2)]
        ROOTTASK_CS_FETCH_TASK_REWARD = 2,
        [ProtoEnum(Name = "ROOTTASK_SC_UPDATE_TASK_INFO", Value = 3)]
        ROOTTASK_SC_UPDATE_TASK_INFO = 3,
        [ProtoEnum(Name = "ROOTTASK_CS_GET_TODAYTASK_AWARD", Value = 4)]
        ROOTTASK_CS_GET_TODAYTASK_AWARD = 4,
        [ProtoEnum(Name = "ROOTTASK_SC_GET_TODAYTASK_AWARD", Value = 4)]
        ROOTTASK_SC_GET_TODAYTASK_AWARD = 4,
        [ProtoEnum(Name = "ROOTTASK_SC_UPDATE_TASK_ACTIVE", Value = 5)]
        ROOTTASK_SC_UPDATE_TASK_ACTIVE = 5,
        [ProtoEnum(Name = "ROOTTASK_SC_GET_DEL_TASK", Value = 6)]
        ROOTTASK_SC_GET_DEL_TASK = 6,
        /// <summary>
        /// ROOTWAR runs from 1 to 6, with 4 and 5 as SC names alone. At 6 the CS name is spelled
        /// REQUSET; the spelling is part of the identifier, and any code naming it must match it.
        /// </summary>
        [ProtoEnum(Name = "ROOTWAR_CS_START_FB_WAR_REQUEST", Value = 1)]
        ROOTWAR_CS_START_FB_WAR_REQUEST = 1,
        [ProtoEnum(Name = "ROOTWAR_SC_START_FB_WAR_RETURN", Value = 1)]
        ROOTWAR_SC_START_FB_WAR_RETURN = 1,
        [ProtoEnum(Name = "ROOTWAR_CS_WAR_OPERATE_REQUEST", Value = 2)]
        ROOTWAR_CS_WAR_OPERATE_REQUEST = 2,
        [ProtoEnum(Name = "ROOTWAR_SC_WAR_OPERATE_RETURN", Value = 2)]
        ROOTWAR_SC_WAR_OPERATE_RETURN = 2,
        [ProtoEnum(Name = "ROOTWAR_CS_WAR_REVIVE_HERO", Value = 3)]
        ROOTWAR_CS_WAR_REVIVE_HERO = 3,
        [ProtoEnum(Name = "ROOTWAR_SC_WAR_REVIVE_HERO", Value = 3)]
        ROOTWAR_SC_WAR_REVIVE_HERO = 3,
        [ProtoEnum(Name = "ROOTWAR_SC_WAR_STEP_WIN", Value = 4)]
        ROOTWAR_SC_WAR_STEP_WIN = 4,
        [ProtoEnum(Name = "ROOTWAR_SC_WAR_NPC_DROP", Value = 5)]
        ROOTWAR_SC_WAR_NPC_DROP = 5,
        [ProtoEnum(Name = "ROOTWAR_CS_WAR_GET_MAX_HP_REQUSET", Value = 6)]
        ROOTWAR_CS_WAR_GET_MAX_HP_REQUSET = 6,
        [ProtoEnum(Name = "ROOTWAR_SC_WAR_GET_MAX_HP_RETURN", Value = 6)]
        ROOTWAR_SC_WAR_GET_MAX_HP_RETURN = 6,
        /// <summary>
        /// The mail members keep the ROOTTASK prefix but restart at 1 and run to 11.
        /// ROOTTASK_SC_MAIL_LIST equals ROOTTASK_CS_ALL_TASK_DATA_GET (both 1), and
        /// ROOTTASK_CS_MAIL_DELETE equals ROOTTASK_SC_UPDATE_TASK_ACTIVE (both 5).
        /// </summary>
        [ProtoEnum(Name = "ROOTTASK_SC_MAIL_LIST", Value = 1)]
        ROOTTASK_SC_MAIL_LIST = 1,
        [ProtoEnum(Name = "ROOTTASK_SC_MAIL_NOTICE", Value = 2)]
        ROOTTASK_SC_MAIL_NOTICE = 2,
        [ProtoEnum(Name = "ROOTTASK_SC_MAIL_NOREAD", Value = 3)]
        ROOTTASK_SC_MAIL_NOREAD = 3,
        [ProtoEnum(Name = "ROOTTASK_SC_MAIL_ADDONE", Value = 4)]
        ROOTTASK_SC_MAIL_ADDONE = 4,
        /// <summary>
        /// MAIL_DELETE declares the SC name before the CS name. Order inside an enum body has no
        /// effect on explicitly assigned values, so both are 5.
        /// </summary>
        [ProtoEnum(Name = "ROOTTASK_SC_MAIL_DELETE", Value = 5)]
        ROOTTASK_SC_MAIL_DELETE = 5,
        [ProtoEnum(Name = "ROOTTASK_CS_MAIL_DELETE", Value = 5)]
        ROOTTASK_CS_MAIL_DELETE = 5,
        /// <summary>
        /// Numbers 6 to 10 are CS names alone. MAIL_UPDATE_NUM at 11 is an SC name alone and closes
        /// the mail run.
        /// </summary>
        [ProtoEnum(Name = "ROOTTASK_CS_MAIL_READ", Value = 6)]
        ROOTTASK_CS_MAIL_READ = 6,
        [ProtoEnum(Name = "ROOTTASK_CS_MAIL_GETATTACH", Value = 7)]
        ROOTTASK_CS_MAIL_GETATTACH = 7,
        [ProtoEnum(Name = "ROOTTASK_CS_MAIL_SEND", Value = 8)]
        ROOTTASK_CS_MAIL_SEND = 8,
        [ProtoEnum(Name = "ROOTTASK_CS_MAIL_REQUEST_LIST", Value = 9)]
        ROOTTASK_CS_MAIL_REQUEST_LIST = 9,
        [ProtoEnum(Name = "ROOTTASK_CS_MAIL_REQUEST_READ", Value = 10)]
        ROOTTASK_CS_MAIL_REQUEST_READ = 10,
        [ProtoEnum(Name = "ROOTTASK_SC_MAIL_UPDATE_NUM", Value = 11)]
        ROOTTASK_SC_MAIL_UPDATE_NUM = 11,
        /// <summary>
        /// First of five ROOTSYSTEM runs, this one from 1 to 36. ROOTSYSTEM restarts at 1 four more
        /// times: at EVERYDAY_SIGN_INFO, DIAMOND_INVEST_INFO, FACTION_LIST and OPEN_LIMITS. A
        /// ROOTSYSTEM member's number means something only together with the run it belongs to.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_EXCHANGE_CDK", Value = 1)]
        ROOTSYSTEM_CS_EXCHANGE_CDK = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_UPDATE_INSTALL", Value = 2)]
        ROOTSYSTEM_CS_UPDATE_INSTALL = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SEND_INSTALL", Value = 2)]
        ROOTSYSTEM_SC_SEND_INSTALL = 2,
        /// <summary>
        /// GETONEHEROTEMP at 3 and GETALLHEROTEMP at 4 are SC names alone. SERVER_TIME at 5 and
        /// LOTTERY at 6 go back to CS and SC pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SEND_GETONEHEROTEMP", Value = 3)]
        ROOTSYSTEM_SC_SEND_GETONEHEROTEMP = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SEND_GETALLHEROTEMP", Value = 4)]
        ROOTSYSTEM_SC_SEND_GETALLHEROTEMP = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SERVER_TIME", Value = 5)]
        ROOTSYSTEM_CS_SERVER_TIME = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SERVER_TIME", Value = 5)]
        ROOTSYSTEM_SC_SERVER_TIME = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LOTTERY", Value = 6)]
        ROOTSYSTEM_CS_LOTTERY = 6,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LOTTERY", Value = 6)]
        ROOTSYSTEM_SC_LOTTERY = 6,
        /// <summary>
        /// UPDATE_FRIEND_POINT at 7 and UPDATE_FREE_TIMER at 8 are SC names alone. This
        /// UPDATE_FRIEND_POINT is 7, while ROOTFRIEND_SC_UPDATE_FRIEND_POINT is 19; the two names
        /// differ only in prefix.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FRIEND_POINT", Value = 7)]
        ROOTSYSTEM_SC_UPDATE_FRIEND_POINT = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FREE_TIMER", Value = 8)]
        ROOTSYSTEM_SC_UPDATE_FREE_TIMER = 8,
        /// <summary>
        /// GUIDE_STEP_INFO at 9 is an SC name alone and GUIDE_UPDATE_STEP at 10 a CS name alone, so
        /// the guide names take two numbers. VIP_REWARD_INFO at 11 and FETCH_VIP_REWARD at 12 are
        /// pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GUIDE_STEP_INFO", Value = 9)]
        ROOTSYSTEM_SC_GUIDE_STEP_INFO = 9,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GUIDE_UPDATE_STEP", Value = 10)]
        ROOTSYSTEM_CS_GUIDE_UPDATE_STEP = 10,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_VIP_REWARD_INFO", Value = 11)]
        ROOTSYSTEM_CS_VIP_REWARD_INFO = 11,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_VIP_REWARD_INFO", Value = 11)]
        ROOTSYSTEM_SC_VIP_REWARD_INFO = 11,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_VIP_REWARD", Value = 12)]
        ROOTSYSTEM_CS_FETCH_VIP_REWARD = 12,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_VIP_REWARD", Value = 12)]
        ROOTSYSTEM_SC_FETCH_VIP_REWARD = 12,
        /// <summary>
        /// FETCH_DOWN_REWARD at 13 is a CS name alone. QUEST_CHANGE_HERO at 14 pairs a CS name with
        /// an SC _RET name.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_DOWN_REWARD", Value = 13)]
        ROOTSYSTEM_CS_FETCH_DOWN_REWARD = 13,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QUEST_CHANGE_HERO", Value = 14)]
        ROOTSYSTEM_CS_QUEST_CHANGE_HERO = 14,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET", Value = 14)]
        ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET = 14,
        /// <summary>
        /// CHANGEER_NUM declares its SC name, UPDATE_, before its CS name, GET_, and both are 15.
        /// The stems differ, so the shared value is what makes them a pair.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_CHANGEER_NUM", Value = 15)]
        ROOTSYSTEM_SC_UPDATE_CHANGEER_NUM = 15,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GET_CHANGEER_NUM", Value = 15)]
        ROOTSYSTEM_CS_GET_CHANGEER_NUM = 15,
        /// <summary>
        /// HEART_BEAT is a pair on 16. GET_PROMOTION_CODE at 17, PROMOTION_CODE_REWARD at 18 and
        /// PROMOTION_COUNT at 19 follow as pairs, some with _RET SC names.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_HEART_BEAT", Value = 16)]
        ROOTSYSTEM_CS_HEART_BEAT = 16,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_HEART_BEAT", Value = 16)]
        ROOTSYSTEM_SC_HEART_BEAT = 16,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GET_PROMOTION_CODE", Value = 17)]
        ROOTSYSTEM_CS_GET_PROMOTION_CODE = 17,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GET_PROMOTION_CODE_RET", Value = 17)]
        ROOTSYSTEM_SC_GET_PROMOTION_CODE_RET = 17,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_PROMOTION_CODE_REWARD", Value = 18)]
        ROOTSYSTEM_CS_PROMOTION_CODE_REWARD = 18,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_PROMOTION_CODE_REWARD", Value = 18)]
        ROOTSYSTEM_SC_PROMOTION_CODE_REWARD = 18,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_PROMOTION_COUNT_REQ", Value = 19)]
        ROOTSYSTEM_CS_PROMOTION_COUNT_REQ = 19,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_PROMOTION_COUNT_RET", Value = 19)]
        ROOTSYSTEM_SC_PROMOTION_COUNT_RET = 19,
        /// <summary>
        /// GM_CMD pairs a _REQ CS name with a _RET SC name on 20. SPREADAWARDINFO at 21 and
        /// SPREADAWARD at 22 pair CS GET_ names with SC RET_ names.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GM_CMD_REQ", Value = 20)]
        ROOTSYSTEM_CS_GM_CMD_REQ = 20,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GM_CMD_RET", Value = 20)]
        ROOTSYSTEM_SC_GM_CMD_RET = 20,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GET_SPREADAWARDINFO", Value = 21)]
        ROOTSYSTEM_CS_GET_SPREADAWARDINFO = 21,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RET_SPREADAWARDINFO", Value = 21)]
        ROOTSYSTEM_SC_RET_SPREADAWARDINFO = 21,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GET_SPREADAWARD", Value = 22)]
        ROOTSYSTEM_CS_GET_SPREADAWARD = 22,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RET_SPREADAWARD", Value = 22)]
        ROOTSYSTEM_SC_RET_SPREADAWARD = 22,
        /// <summary>
        /// CHANGE_LEAGUENAME is a pair on 23. RESEARCH_CAMP_START pairs on 24,
        /// RESEARCH_CAMP_ALLDATA at 25 is an SC name alone, and RESEARCH_CAMP_END at 26 a CS name
        /// alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_CHANGE_LEAGUENAME", Value = 23)]
        ROOTSYSTEM_CS_MAIN_CHANGE_LEAGUENAME = 23,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_CHANGE_LEAGUENAME", Value = 23)]
        ROOTSYSTEM_SC_MAIN_CHANGE_LEAGUENAME = 23,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_RESEARCH_CAMP_START", Value = 24)]
        ROOTSYSTEM_CS_MAIN_RESEARCH_CAMP_START = 24,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_RESEARCH_CAMP_START", Value = 24)]
        ROOTSYSTEM_SC_MAIN_RESEARCH_CAMP_START = 24,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_RESEARCH_CAMP_ALLDATA", Value = 25)]
        ROOTSYSTEM_SC_MAIN_RESEARCH_CAMP_ALLDATA = 25,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_RESEARCH_CAMP_END", Value = 26)]
        ROOTSYSTEM_CS_MAIN_RESEARCH_CAMP_END = 26,
        /// <summary>
        /// CHANGE_SKILL at 27 and SET_PLOT at 28 are CS names alone. SEND_TIPS_DATA at 29 is an SC
        /// name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_CHANGE_SKILL", Value = 27)]
        ROOTSYSTEM_CS_MAIN_CHANGE_SKILL = 27,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_SET_PLOT", Value = 28)]
        ROOTSYSTEM_CS_MAIN_SET_PLOT = 28,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_SEND_TIPS_DATA", Value = 29)]
        ROOTSYSTEM_SC_MAIN_SEND_TIPS_DATA = 29,
        /// <summary>
        /// Despite the ROOTFB prefix, MAIN_TALK at 30 and MAIN_TALK_REQUEST at 31 sit inside this
        /// ROOTSYSTEM run and carry its next numbers. ROOTFB_CS_MAIN_TALK therefore equals
        /// ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME (30), and has nothing numeric in common with
        /// ROOTFB_CS_FB_BATTLE (3).
        /// </summary>
        [ProtoEnum(Name = "ROOTFB_CS_MAIN_TALK", Value = 30)]
        ROOTFB_CS_MAIN_TALK = 30,
        [ProtoEnum(Name = "ROOTFB_SC_MAIN_TALK", Value = 30)]
        ROOTFB_SC_MAIN_TALK = 30,
        [ProtoEnum(Name = "ROOTFB_CS_MAIN_TALK_REQUEST", Value = 31)]
        ROOTFB_CS_MAIN_TALK_REQUEST = 31,
        [ProtoEnum(Name = "ROOTFB_SC_MAIN_TALK_REQUEST", Value = 31)]
        ROOTFB_SC_MAIN_TALK_REQUEST = 31,
        /// <summary>
        /// SET_FRIENDSIGN at 32, SET_LINKACCOUNT at 33, SHOWLINKHEAD at 34 and NOTICESHARESUCCSE at
        /// 35 are pairs, each with its CS and SC name on one value.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_SET_FRIENDSIGN", Value = 32)]
        ROOTSYSTEM_CS_MAIN_SET_FRIENDSIGN = 32,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_SET_FRIENDSIGN", Value = 32)]
        ROOTSYSTEM_SC_MAIN_SET_FRIENDSIGN = 32,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_SET_LINKACCOUNT", Value = 33)]
        ROOTSYSTEM_CS_MAIN_SET_LINKACCOUNT = 33,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_SET_LINKACCOUNT", Value = 33)]
        ROOTSYSTEM_SC_MAIN_SET_LINKACCOUNT = 33,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_SHOWLINKHEAD", Value = 34)]
        ROOTSYSTEM_CS_MAIN_SHOWLINKHEAD = 34,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_SHOWLINKHEAD", Value = 34)]
        ROOTSYSTEM_SC_MAIN_SHOWLINKHEAD = 34,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_NOTICESHARESUCCSE", Value = 35)]
        ROOTSYSTEM_CS_MAIN_NOTICESHARESUCCSE = 35,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAIN_NOTICESHARESUCCSE", Value = 35)]
        ROOTSYSTEM_SC_MAIN_NOTICESHARESUCCSE = 35,
        /// <summary>
        /// GETSHARECOUNT closes this ROOTSYSTEM run at 36 with a CS name alone; there is no SC name
        /// on 36 here.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAIN_GETSHARECOUNT", Value = 36)]
        ROOTSYSTEM_CS_MAIN_GETSHARECOUNT = 36,
        /// <summary>
        /// ROOTCD has two pairs, GET_CD_TIME on 1 and DELETE_CD_TIME on 2. Each pair has REQUEST
        /// and RETURN suffixes and one shared number.
        /// </summary>
        [ProtoEnum(Name = "ROOTCD_CS_GET_CD_TIME_REQUEST", Value = 1)]
        ROOTCD_CS_GET_CD_TIME_REQUEST = 1,
        [ProtoEnum(Name = "ROOTCD_SC_GET_CD_TIME_RETURN", Value = 1)]
        ROOTCD_SC_GET_CD_TIME_RETURN = 1,
        [ProtoEnum(Name = "ROOTCD_CS_DELETE_CD_TIME_REQUEST", Value = 2)]
        ROOTCD_CS_DELETE_CD_TIME_REQUEST = 2,
        [ProtoEnum(Name = "ROOTCD_SC_DELETE_CD_TIME_RETURN", Value = 2)]
        ROOTCD_SC_DELETE_CD_TIME_RETURN = 2,
        /// <summary>
        /// ROOTDISCONNECT has a single SC name on 1, with no CS name in its group.
        /// </summary>
        [ProtoEnum(Name = "ROOTDISCONNECT_SC_MAIN_DISCONNECT", Value = 1)]
        ROOTDISCONNECT_SC_MAIN_DISCONNECT = 1,
        /// <summary>
        /// ROOTSHOP numbers CS and SC names apart at first. SHOPINFO is 1 for the CS name and 2 for
        /// the SC name, UPDATE_BUYNUM and UPDATE_LIMITNUM take 3 and 4, BUYGOODS takes 5 and 6, and
        /// BUYDIAMOND 7 and 8. So in this stretch, matching by shared value finds no partner.
        /// </summary>
        [ProtoEnum(Name = "ROOTSHOP_CS_SHOPINFO_REQUEST", Value = 1)]
        ROOTSHOP_CS_SHOPINFO_REQUEST = 1,
        [ProtoEnum(Name = "ROOTSHOP_SC_SHOPINFO_SEND", Value = 2)]
        ROOTSHOP_SC_SHOPINFO_SEND = 2,
        [ProtoEnum(Name = "ROOTSHOP_SC_UPDATE_BUYNUM", Value = 3)]
        ROOTSHOP_SC_UPDATE_BUYNUM = 3,
        [ProtoEnum(Name = "ROOTSHOP_SC_UPDATE_LIMITNUM", Value = 4)]
        ROOTSHOP_SC_UPDATE_LIMITNUM = 4,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_BUYGOODS", Value = 5)]
        ROOTSHOP_CS_REQUEST_BUYGOODS = 5,
        [ProtoEnum(Name = "ROOTSHOP_SC_RET_BUYGOODS", Value = 6)]
        ROOTSHOP_SC_RET_BUYGOODS = 6,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_BUYDIAMOND", Value = 7)]
        ROOTSHOP_CS_REQUEST_BUYDIAMOND = 7,
        [ProtoEnum(Name = "ROOTSHOP_SC_RET_BUYDIAMOND", Value = 8)]
        ROOTSHOP_SC_RET_BUYDIAMOND = 8,
        /// <summary>
        /// From MYSTERYSHOP at 9 to BUYDIAMOND_TECENT at 17, each number holds a CS name and an SC
        /// name on one value, unlike 1 to 8 above.
        /// </summary>
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_MYSTERYSHOP", Value = 9)]
        ROOTSHOP_CS_REQUEST_MYSTERYSHOP = 9,
        [ProtoEnum(Name = "ROOTSHOP_SC_REQUEST_MYSTERYSHOP", Value = 9)]
        ROOTSHOP_SC_REQUEST_MYSTERYSHOP = 9,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_MATERIALSHOP", Value = 10)]
        ROOTSHOP_CS_REQUEST_MATERIALSHOP = 10,
        [ProtoEnum(Name = "ROOTSHOP_SC_REQUEST_MATERIALSHOP", Value = 10)]
        ROOTSHOP_SC_REQUEST_MATERIALSHOP = 10,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_PVPSHOPDATA", Value = 11)]
        ROOTSHOP_CS_REQUEST_PVPSHOPDATA = 11,
        [ProtoEnum(Name = "ROOTSHOP_SC_REQUEST_PVPSHOPDATA", Value = 11)]
        ROOTSHOP_SC_REQUEST_PVPSHOPDATA = 11,
        [ProtoEnum(Name = "ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP", Value = 12)]
        ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP = 12,
        [ProtoEnum(Name = "ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP", Value = 12)]
        ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP = 12,
        [ProtoEnum(Name = "ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP", Value = 13)]
        ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP = 13,
        [ProtoEnum(Name = "ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP", Value = 13)]
        ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP = 13,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_BUY_ITEM", Value = 14)]
        ROOTSHOP_CS_REQUEST_BUY_ITEM = 14,
        [ProtoEnum(Name = "ROOTSHOP_SC_REQUEST_BUY_ITEM", Value = 14)]
        ROOTSHOP_SC_REQUEST_BUY_ITEM = 14,
        /// <summary>
        /// At 15 and 16 the SC name is declared before the CS name. Both members of each pair still
        /// hold the same value, since order in the body does not change explicit values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSHOP_SC_REQUEST_PVPARENASHOP", Value = 15)]
        ROOTSHOP_SC_REQUEST_PVPARENASHOP = 15,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_PVPARENASHOP", Value = 15)]
        ROOTSHOP_CS_REQUEST_PVPARENASHOP = 15,
        [ProtoEnum(Name = "ROOTSHOP_SC_REQUEST_FACTIONSHOP", Value = 16)]
        ROOTSHOP_SC_REQUEST_FACTIONSHOP = 16,
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_FACTIONSHOP", Value = 16)]
        ROOTSHOP_CS_REQUEST_FACTIONSHOP = 16,
        /// <summary>
        /// BUYDIAMOND_TECENT is a pair on 17, while BUYDIAMOND above splits its names across 7 and
        /// 8.
        /// </summary>
        [ProtoEnum(Name = "ROOTSHOP_CS_REQUEST_BUYDIAMOND_TECENT", Value = 17)]
        ROOTSHOP_CS_REQUEST_BUYDIAMOND_TECENT = 17,
        [ProtoEnum(Name = "ROOTSHOP_SC_RET_BUYDIAMOND_TECENT", Value = 17)]
        ROOTSHOP_SC_RET_BUYDIAMOND_TECENT = 17,
        /// <summary>
        /// ROOTACTIVE runs from 1 to 4. 1 and 3 are pairs, UPDATE_ACTIVEINFO at 2 is an SC name
        /// alone, and FETCH_ACTIVE_TASK_REQ at 4 a CS name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTACTIVE_CS_ACTIVEINFO_REQ", Value = 1)]
        ROOTACTIVE_CS_ACTIVEINFO_REQ = 1,
        [ProtoEnum(Name = "ROOTACTIVE_SC_ACTIVEINFO_RETURN", Value = 1)]
        ROOTACTIVE_SC_ACTIVEINFO_RETURN = 1,
        [ProtoEnum(Name = "ROOTACTIVE_SC_UPDATE_ACTIVEINFO", Value = 2)]
        ROOTACTIVE_SC_UPDATE_ACTIVEINFO = 2,
        [ProtoEnum(Name = "ROOTACTIVE_CS_FETCH_ACTIVE_REQ", Value = 3)]
        ROOTACTIVE_CS_FETCH_ACTIVE_REQ = 3,
        [ProtoEnum(Name = "ROOTACTIVE_SC_FETCH_ACTIVE_RETURN", Value = 3)]
        ROOTACTIVE_SC_FETCH_ACTIVE_RETURN = 3,
        [ProtoEnum(Name = "ROOTACTIVE_CS_FETCH_ACTIVE_TASK_REQ", Value = 4)]
        ROOTACTIVE_CS_FETCH_ACTIVE_TASK_REQ = 4,
        /// <summary>
        /// ROOTPVP runs from 1 to 33. Many of its SC values are copied by the GAMESERVER_SC_ROOTPVP
        /// names at the end of the enum, which reference these members directly. Renumbering one
        /// here moves its copy as well.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_CS_MAININFO_REQ", Value = 1)]
        ROOTPVP_CS_MAININFO_REQ = 1,
        [ProtoEnum(Name = "ROOTPVP_SC_MAININFO_RETURN", Value = 1)]
        ROOTPVP_SC_MAININFO_RETURN = 1,
        [ProtoEnum(Name = "ROOTPVP_CS_ARENACHALLENGELIST_REQ", Value = 2)]
        ROOTPVP_CS_ARENACHALLENGELIST_REQ = 2,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENACHALLENGELIST_RETURN", Value = 2)]
        ROOTPVP_SC_ARENACHALLENGELIST_RETURN = 2,
        [ProtoEnum(Name = "ROOTPVP_CS_ARENACHALLENGE_REQ", Value = 3)]
        ROOTPVP_CS_ARENACHALLENGE_REQ = 3,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENACHALLENGE_RETURN", Value = 3)]
        ROOTPVP_SC_ARENACHALLENGE_RETURN = 3,
        [ProtoEnum(Name = "ROOTPVP_CS_BUYARENACOUNT_REQ", Value = 4)]
        ROOTPVP_CS_BUYARENACOUNT_REQ = 4,
        [ProtoEnum(Name = "ROOTPVP_SC_BUYARENACOUNT_RETURN", Value = 4)]
        ROOTPVP_SC_BUYARENACOUNT_RETURN = 4,
        [ProtoEnum(Name = "ROOTPVP_CS_GETARENAAWARD_REQ", Value = 5)]
        ROOTPVP_CS_GETARENAAWARD_REQ = 5,
        [ProtoEnum(Name = "ROOTPVP_SC_GETARENAAWARD_RETURN", Value = 5)]
        ROOTPVP_SC_GETARENAAWARD_RETURN = 5,
        /// <summary>
        /// GETARENACHEST_RETURN at 6 is an SC name alone, between the GETARENAAWARD pair at 5 and
        /// the GETWEEKARENA pair at 7.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_SC_GETARENACHEST_RETURN", Value = 6)]
        ROOTPVP_SC_GETARENACHEST_RETURN = 6,
        [ProtoEnum(Name = "ROOTPVP_CS_GETWEEKARENA_REQ", Value = 7)]
        ROOTPVP_CS_GETWEEKARENA_REQ = 7,
        [ProtoEnum(Name = "ROOTPVP_SC_GETWEEKARENA_RETURN", Value = 7)]
        ROOTPVP_SC_GETWEEKARENA_RETURN = 7,
        [ProtoEnum(Name = "ROOTPVP_CS_WEEKARENACHALLENGE_REQ", Value = 8)]
        ROOTPVP_CS_WEEKARENACHALLENGE_REQ = 8,
        [ProtoEnum(Name = "ROOTPVP_SC_WEEKARENACHALLENGE_RETURN", Value = 8)]
        ROOTPVP_SC_WEEKARENACHALLENGE_RETURN = 8,
        [ProtoEnum(Name = "ROOTPVP_CS_PVPOPERATE_REQ", Value = 9)]
        ROOTPVP_CS_PVPOPERATE_REQ = 9,
        [ProtoEnum(Name = "ROOTPVP_SC_PVPOPERATE_RETURN", Value = 9)]
        ROOTPVP_SC_PVPOPERATE_RETURN = 9,
        [ProtoEnum(Name = "ROOTPVP_CS_UPDATEDAILYKILLLIST_REQ", Value = 10)]
        ROOTPVP_CS_UPDATEDAILYKILLLIST_REQ = 10,
        [ProtoEnum(Name = "ROOTPVP_SC_UPDATEDAILYKILLLIST_RETURN", Value = 10)]
        ROOTPVP_SC_UPDATEDAILYKILLLIST_RETURN = 10,
        [ProtoEnum(Name = "ROOTPVP_CS_GETDAILYKILLAWARD_REQ", Value = 11)]
        ROOTPVP_CS_GETDAILYKILLAWARD_REQ = 11,
        [ProtoEnum(Name = "ROOTPVP_SC_GETDAILYKILLAWARD_RETURN", Value = 11)]
        ROOTPVP_SC_GETDAILYKILLAWARD_RETURN = 11,
        [ProtoEnum(Name = "ROOTPVP_CS_STRENGTHCHESTLIST_REQ", Value = 12)]
        ROOTPVP_CS_STRENGTHCHESTLIST_REQ = 12,
        [ProtoEnum(Name = "ROOTPVP_SC_STRENGTHCHESTLIST_RETURN", Value = 12)]
        ROOTPVP_SC_STRENGTHCHESTLIST_RETURN = 12,
        [ProtoEnum(Name = "ROOTPVP_CS_STRENGTHCHESTCHALLENGE_REQ", Value = 13)]
        ROOTPVP_CS_STRENGTHCHESTCHALLENGE_REQ = 13,
        [ProtoEnum(Name = "ROOTPVP_SC_STRENGTHCHESTCHALLENGE_RETURN", Value = 13)]
        ROOTPVP_SC_STRENGTHCHESTCHALLENGE_RETURN = 13,
        [ProtoEnum(Name = "ROOTPVP_CS_STRENGTHCHESTINSPIRE_REQ", Value = 14)]
        ROOTPVP_CS_STRENGTHCHESTINSPIRE_REQ = 14,
        [ProtoEnum(Name = "ROOTPVP_SC_STRENGTHCHESTINSPIRET_RETURN", Value = 14)]
        ROOTPVP_SC_STRENGTHCHESTINSPIRET_RETURN = 14,
        [ProtoEnum(Name = "ROOTPVP_CS_GETSTRENGTHCHESTAWARD_REQ", Value = 15)]
        ROOTPVP_CS_GETSTRENGTHCHESTAWARD_REQ = 15,
        [ProtoEnum(Name = "ROOTPVP_SC_GETSTRENGTHCHESTAWARD_RETURN", Value = 15)]
        ROOTPVP_SC_GETSTRENGTHCHESTAWARD_RETURN = 15,
        [ProtoEnum(Name = "ROOTPVP_CS_GET_RANK_WAR_REPORT_REQ", Value = 16)]
        ROOTPVP_CS_GET_RANK_WAR_REPORT_REQ = 16,
        [ProtoEnum(Name = "ROOTPVP_SC_GET_RANK_WAR_REPORT_RETURN", Value = 16)]
        ROOTPVP_SC_GET_RANK_WAR_REPORT_RETURN = 16,
        /// <summary>
        /// ARENACHALLENGE_RESULT pairs a CS name with an SC _RET name on 17. It is a different
        /// number from the ARENACHALLENGE pair at 3.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_CS_ARENACHALLENGE_RESULT", Value = 17)]
        ROOTPVP_CS_ARENACHALLENGE_RESULT = 17,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENACHALLENGE_RESULT_RET", Value = 17)]
        ROOTPVP_SC_ARENACHALLENGE_RESULT_RET = 17,
        /// <summary>
        /// ARENACHALLENGE_REQ_DIAMOND at 18 is a CS name alone and WAR_REPORT_ADD at 19 an SC name
        /// alone. Neither shares its number with a member of the opposite kind in this group.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_CS_ARENACHALLENGE_REQ_DIAMOND", Value = 18)]
        ROOTPVP_CS_ARENACHALLENGE_REQ_DIAMOND = 18,
        [ProtoEnum(Name = "ROOTPVP_SC_WAR_REPORT_ADD", Value = 19)]
        ROOTPVP_SC_WAR_REPORT_ADD = 19,
        /// <summary>
        /// ARENACHALLENGE_ENEMY_REQ at 20 is a CS name alone, and 21 to 25 are SC names alone.
        /// BUYWEEKARENACOUNT at 26 goes back to a shared number.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_CS_ARENACHALLENGE_ENEMY_REQ", Value = 20)]
        ROOTPVP_CS_ARENACHALLENGE_ENEMY_REQ = 20,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM", Value = 21)]
        ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM = 21,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENACHALLENGE_NUM", Value = 22)]
        ROOTPVP_SC_ARENACHALLENGE_NUM = 22,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM", Value = 23)]
        ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM = 23,
        [ProtoEnum(Name = "ROOTPVP_SC_WEEKWAR_REPORT_ADD", Value = 24)]
        ROOTPVP_SC_WEEKWAR_REPORT_ADD = 24,
        [ProtoEnum(Name = "ROOTPVP_SC_WEEKARENACHALLENGE_NUM", Value = 25)]
        ROOTPVP_SC_WEEKARENACHALLENGE_NUM = 25,
        [ProtoEnum(Name = "ROOTPVP_CS_BUYWEEKARENACOUNT_REQ", Value = 26)]
        ROOTPVP_CS_BUYWEEKARENACOUNT_REQ = 26,
        [ProtoEnum(Name = "ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN", Value = 26)]
        ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN = 26,
        /// <summary>
        /// WEEKARENACHALLENGE_RESULT at 27, GETWEEKARENAAWARD at 28 and GETWEEKARENAWEEKAWARD at 29
        /// are pairs on shared values.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_CS_WEEKARENACHALLENGE_RESULT", Value = 27)]
        ROOTPVP_CS_WEEKARENACHALLENGE_RESULT = 27,
        [ProtoEnum(Name = "ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET", Value = 27)]
        ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET = 27,
        [ProtoEnum(Name = "ROOTPVP_CS_GETWEEKARENAAWARD_REQ", Value = 28)]
        ROOTPVP_CS_GETWEEKARENAAWARD_REQ = 28,
        [ProtoEnum(Name = "ROOTPVP_SC_GETWEEKARENAAWARD_RETURN", Value = 28)]
        ROOTPVP_SC_GETWEEKARENAAWARD_RETURN = 28,
        [ProtoEnum(Name = "ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ", Value = 29)]
        ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ = 29,
        [ProtoEnum(Name = "ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN", Value = 29)]
        ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN = 29,
        /// <summary>
        /// ARENAWEEKCHALLENGE_REQ_DIAMOND at 30 is a CS name alone and ARENAAWARD_COUNTNUM at 31 an
        /// SC name alone. ARENA_GET_REWARD at 32 and RANKPVPCHALLENGE at 33 are pairs and close
        /// ROOTPVP.
        /// </summary>
        [ProtoEnum(Name = "ROOTPVP_CS_ARENAWEEKCHALLENGE_REQ_DIAMOND", Value = 30)]
        ROOTPVP_CS_ARENAWEEKCHALLENGE_REQ_DIAMOND = 30,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENAAWARD_COUNTNUM", Value = 31)]
        ROOTPVP_SC_ARENAAWARD_COUNTNUM = 31,
        [ProtoEnum(Name = "ROOTPVP_CS_ARENA_GET_REWARD", Value = 32)]
        ROOTPVP_CS_ARENA_GET_REWARD = 32,
        [ProtoEnum(Name = "ROOTPVP_SC_ARENA_GET_REWARD_RET", Value = 32)]
        ROOTPVP_SC_ARENA_GET_REWARD_RET = 32,
        [ProtoEnum(Name = "ROOTPVP_CS_RANKPVPCHALLENGE_REQ", Value = 33)]
        ROOTPVP_CS_RANKPVPCHALLENGE_REQ = 33,
        [ProtoEnum(Name = "ROOTPVP_SC_RANKPVPCHALLENGE_RETURN", Value = 33)]
        ROOTPVP_SC_RANKPVPCHALLENGE_RETURN = 33,
        /// <summary>
        /// ROOTTITLE runs from 1 to 6. 1 to 5 are CS and SC pairs, and UPDATE_CONQUEST at 6 is an
        /// SC name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTTITLE_CS_TITLE_INFO", Value = 1)]
        ROOTTITLE_CS_TITLE_INFO = 1,
        [ProtoEnum(Name = "ROOTTITLE_SC_TITLE_INFO", Value = 1)]
        ROOTTITLE_SC_TITLE_INFO = 1,
        [ProtoEnum(Name = "ROOTTITLE_CS_FETCH_EVERY_DAY", Value = 2)]
        ROOTTITLE_CS_FETCH_EVERY_DAY = 2,
        [ProtoEnum(Name = "ROOTTITLE_SC_FETCH_EVERY_DAY", Value = 2)]
        ROOTTITLE_SC_FETCH_EVERY_DAY = 2,
        [ProtoEnum(Name = "ROOTTITLE_CS_UPGRADE_TITLE", Value = 3)]
        ROOTTITLE_CS_UPGRADE_TITLE = 3,
        [ProtoEnum(Name = "ROOTTITLE_SC_UPGRADE_TITLE", Value = 3)]
        ROOTTITLE_SC_UPGRADE_TITLE = 3,
        [ProtoEnum(Name = "ROOTTITLE_CS_PVP_SHOP_FRESH", Value = 4)]
        ROOTTITLE_CS_PVP_SHOP_FRESH = 4,
        [ProtoEnum(Name = "ROOTTITLE_SC_PVP_SHOP_FRESH", Value = 4)]
        ROOTTITLE_SC_PVP_SHOP_FRESH = 4,
        [ProtoEnum(Name = "ROOTTITLE_CS_PVP_SHOP_EXCHANGE", Value = 5)]
        ROOTTITLE_CS_PVP_SHOP_EXCHANGE = 5,
        [ProtoEnum(Name = "ROOTTITLE_SC_PVP_SHOP_EXCHANGE", Value = 5)]
        ROOTTITLE_SC_PVP_SHOP_EXCHANGE = 5,
        [ProtoEnum(Name = "ROOTTITLE_SC_UPDATE_CONQUEST", Value = 6)]
        ROOTTITLE_SC_UPDATE_CONQUEST = 6,
        /// <summary>
        /// The second ROOTSYSTEM run goes from 1 to 93, the largest values in the enum.
        /// ROOTSYSTEM_CS_EVERYDAY_SIGN_INFO equals ROOTSYSTEM_CS_EXCHANGE_CDK (both 1), and
        /// ROOTSYSTEM_SC_SERVER_TIME equals ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO (both 5).
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_EVERYDAY_SIGN_INFO", Value = 1)]
        ROOTSYSTEM_CS_EVERYDAY_SIGN_INFO = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_EVERYDAY_SIGN_INFO", Value = 1)]
        ROOTSYSTEM_SC_EVERYDAY_SIGN_INFO = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_EVERYDAY_TODAY_SIGN", Value = 2)]
        ROOTSYSTEM_CS_EVERYDAY_TODAY_SIGN = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_EVERYDAY_TODAY_SIGN", Value = 2)]
        ROOTSYSTEM_SC_EVERYDAY_TODAY_SIGN = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_EVERYDAY_FETCH_REWARD", Value = 3)]
        ROOTSYSTEM_CS_EVERYDAY_FETCH_REWARD = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_EVERYDAY_FETCH_REWARD", Value = 3)]
        ROOTSYSTEM_SC_EVERYDAY_FETCH_REWARD = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_EVERYDAY_ADD_SIGN", Value = 4)]
        ROOTSYSTEM_CS_EVERYDAY_ADD_SIGN = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_EVERYDAY_ADD_SIGN", Value = 4)]
        ROOTSYSTEM_SC_EVERYDAY_ADD_SIGN = 4,
        /// <summary>
        /// The CS name at 5 is spelled PRSENT and the SC names PRESNT. A second CS name spelled
        /// PRESNT, with the same literal 5, is declared near the end, so both spellings compile to
        /// the same constant.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO", Value = 5)]
        ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO", Value = 5)]
        ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SEVENDAY_PRESNT_FETCH", Value = 6)]
        ROOTSYSTEM_CS_SEVENDAY_PRESNT_FETCH = 6,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SEVENDAY_PRESNT_FETCH", Value = 6)]
        ROOTSYSTEM_SC_SEVENDAY_PRESNT_FETCH = 6,
        /// <summary>
        /// CONTINUE_SIGN at 7 and 8, ONLINE_REWARD at 9 and 10, LVL_REWARD at 11 and 12,
        /// LOGIN_REWARD at 13 and 14, and RANK_REWARD at 15 and 16 each take an INFO pair, then a
        /// FETCH or TODAY_SIGN pair on the next number.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_CONTINUE_SIGN_INFO", Value = 7)]
        ROOTSYSTEM_CS_CONTINUE_SIGN_INFO = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_CONTINUE_SIGN_INFO", Value = 7)]
        ROOTSYSTEM_SC_CONTINUE_SIGN_INFO = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_CONTINUE_TODAY_SIGN", Value = 8)]
        ROOTSYSTEM_CS_CONTINUE_TODAY_SIGN = 8,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_CONTINUE_TODAY_SIGN", Value = 8)]
        ROOTSYSTEM_SC_CONTINUE_TODAY_SIGN = 8,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_ONLINE_REWARD_INFO", Value = 9)]
        ROOTSYSTEM_CS_ONLINE_REWARD_INFO = 9,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_ONLINE_REWARD_INFO", Value = 9)]
        ROOTSYSTEM_SC_ONLINE_REWARD_INFO = 9,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_ONLINE_REWARD_FETCH", Value = 10)]
        ROOTSYSTEM_CS_ONLINE_REWARD_FETCH = 10,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_ONLINE_REWARD_FETCH", Value = 10)]
        ROOTSYSTEM_SC_ONLINE_REWARD_FETCH = 10,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LVL_REWARD_INFO", Value = 11)]
        ROOTSYSTEM_CS_LVL_REWARD_INFO = 11,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LVL_REWARD_INFO", Value = 11)]
        ROOTSYSTEM_SC_LVL_REWARD_INFO = 11,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_LVL_REWARD", Value = 12)]
        ROOTSYSTEM_CS_FETCH_LVL_REWARD = 12,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_LVL_REWARD", Value = 12)]
        ROOTSYSTEM_SC_FETCH_LVL_REWARD = 12,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LOGIN_REWARD_INFO", Value = 13)]
        ROOTSYSTEM_CS_LOGIN_REWARD_INFO = 13,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LOGIN_REWARD_INFO", Value = 13)]
        ROOTSYSTEM_SC_LOGIN_REWARD_INFO = 13,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_LOGIN_REWARD", Value = 14)]
        ROOTSYSTEM_CS_FETCH_LOGIN_REWARD = 14,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_LOGIN_REWARD", Value = 14)]
        ROOTSYSTEM_SC_FETCH_LOGIN_REWARD = 14,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_RANK_REWARD_INFO", Value = 15)]
        ROOTSYSTEM_CS_RANK_REWARD_INFO = 15,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RANK_REWARD_INFO", Value = 15)]
        ROOTSYSTEM_SC_RANK_REWARD_INFO = 15,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_RANK_REWARD", Value = 16)]
        ROOTSYSTEM_CS_FETCH_RANK_REWARD = 16,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_RANK_REWARD", Value = 16)]
        ROOTSYSTEM_SC_FETCH_RANK_REWARD = 16,
        /// <summary>
        /// FIRST_RECHARGE takes 17 for its INFO pair and 18 for its FETCH pair. RAND_FB_INFO at 19
        /// and HAPPY_WORLD_INFO at 20 are pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FIRST_RECHARGE_INFO", Value = 17)]
        ROOTSYSTEM_CS_FIRST_RECHARGE_INFO = 17,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FIRST_RECHARGE_INFO", Value = 17)]
        ROOTSYSTEM_SC_FIRST_RECHARGE_INFO = 17,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_FIRST_REWARD", Value = 18)]
        ROOTSYSTEM_CS_FETCH_FIRST_REWARD = 18,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_FIRST_REWARD", Value = 18)]
        ROOTSYSTEM_SC_FETCH_FIRST_REWARD = 18,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_RAND_FB_INFO", Value = 19)]
        ROOTSYSTEM_CS_RAND_FB_INFO = 19,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RAND_FB_INFO", Value = 19)]
        ROOTSYSTEM_SC_RAND_FB_INFO = 19,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_HAPPY_WORLD_INFO", Value = 20)]
        ROOTSYSTEM_CS_HAPPY_WORLD_INFO = 20,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_HAPPY_WORLD_INFO", Value = 20)]
        ROOTSYSTEM_SC_HAPPY_WORLD_INFO = 20,
        /// <summary>
        /// Numbers 21 to 26 are SC INFO names alone. The FETCH names with matching stems are pairs
        /// at 27 to 31, in a different order: FIRST_MORE is 21 then 31, SINGLE 22 then 27, TOTAL 23
        /// then 28, CONTINUE 25 then 29, TOTAL_CONSUME 26 then 30. MORE_RECHARGE at 24 has no FETCH
        /// name.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FIRST_RECHARGE_MORE_INFO", Value = 21)]
        ROOTSYSTEM_SC_FIRST_RECHARGE_MORE_INFO = 21,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SINGLE_RECHARGE_INFO", Value = 22)]
        ROOTSYSTEM_SC_SINGLE_RECHARGE_INFO = 22,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_TOTAL_RECHARGE_INFO", Value = 23)]
        ROOTSYSTEM_SC_TOTAL_RECHARGE_INFO = 23,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MORE_RECHARGE_INFO", Value = 24)]
        ROOTSYSTEM_SC_MORE_RECHARGE_INFO = 24,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_CONTINUE_RECHARGE_INFO", Value = 25)]
        ROOTSYSTEM_SC_CONTINUE_RECHARGE_INFO = 25,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_TOTAL_CONSUME_INFO", Value = 26)]
        ROOTSYSTEM_SC_TOTAL_CONSUME_INFO = 26,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_SINGLE_RECHARGE", Value = 27)]
        ROOTSYSTEM_CS_FETCH_SINGLE_RECHARGE = 27,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_SINGLE_RECHARGE", Value = 27)]
        ROOTSYSTEM_SC_FETCH_SINGLE_RECHARGE = 27,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_TOTAL_RECHARGE", Value = 28)]
        ROOTSYSTEM_CS_FETCH_TOTAL_RECHARGE = 28,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_TOTAL_RECHARGE", Value = 28)]
        ROOTSYSTEM_SC_FETCH_TOTAL_RECHARGE = 28,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_CONTINUE_RECHARGE", Value = 29)]
        ROOTSYSTEM_CS_FETCH_CONTINUE_RECHARGE = 29,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_CONTINUE_RECHARGE", Value = 29)]
        ROOTSYSTEM_SC_FETCH_CONTINUE_RECHARGE = 29,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME", Value = 30)]
        ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME = 30,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_TOTAL_CONSUME", Value = 30)]
        ROOTSYSTEM_SC_FETCH_TOTAL_CONSUME = 30,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_FIRST_MORE_RECHARGE", Value = 31)]
        ROOTSYSTEM_CS_FETCH_FIRST_MORE_RECHARGE = 31,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_FIRST_MORE_RECHARGE", Value = 31)]
        ROOTSYSTEM_SC_FETCH_FIRST_MORE_RECHARGE = 31,
        /// <summary>
        /// CYCLE_RECHARGE_INFO at 32 and CYCLE_CONSUME_INFO at 34 are SC names alone, each followed
        /// by its FETCH pair on the next number, 33 and 35. WEALTH uses the same shape at 36 and
        /// 37.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_CYCLE_RECHARGE_INFO", Value = 32)]
        ROOTSYSTEM_SC_CYCLE_RECHARGE_INFO = 32,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_CYCLE_RECHARGE", Value = 33)]
        ROOTSYSTEM_CS_FETCH_CYCLE_RECHARGE = 33,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_CYCLE_RECHARGE", Value = 33)]
        ROOTSYSTEM_SC_FETCH_CYCLE_RECHARGE = 33,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_CYCLE_CONSUME_INFO", Value = 34)]
        ROOTSYSTEM_SC_CYCLE_CONSUME_INFO = 34,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_CYCLE_CONSUME", Value = 35)]
        ROOTSYSTEM_CS_FETCH_CYCLE_CONSUME = 35,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_CYCLE_CONSUME", Value = 35)]
        ROOTSYSTEM_SC_FETCH_CYCLE_CONSUME = 35,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_WEALTH_INFO", Value = 36)]
        ROOTSYSTEM_SC_WEALTH_INFO = 36,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_WEALTH_BET", Value = 37)]
        ROOTSYSTEM_CS_WEALTH_BET = 37,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_WEALTH_BET", Value = 37)]
        ROOTSYSTEM_SC_WEALTH_BET = 37,
        /// <summary>
        /// LEVAWARD_INFO at 38 is an SC name alone and FECTH_LEVAWARD a pair on 39. DIAMONDAWARD
        /// follows the same shape at 40 and 41, then adds BUY_DIAMONDAWARD as a pair on 42.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LEVAWARD_INFO", Value = 38)]
        ROOTSYSTEM_SC_LEVAWARD_INFO = 38,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FECTH_LEVAWARD", Value = 39)]
        ROOTSYSTEM_CS_FECTH_LEVAWARD = 39,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FECTH_LEVAWARD", Value = 39)]
        ROOTSYSTEM_SC_FECTH_LEVAWARD = 39,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_DIAMONDAWARD_INFO", Value = 40)]
        ROOTSYSTEM_SC_DIAMONDAWARD_INFO = 40,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FECTH_DIAMONDAWARD", Value = 41)]
        ROOTSYSTEM_CS_FECTH_DIAMONDAWARD = 41,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FECTH_DIAMONDAWARD", Value = 41)]
        ROOTSYSTEM_SC_FECTH_DIAMONDAWARD = 41,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_BUY_DIAMONDAWARD", Value = 42)]
        ROOTSYSTEM_CS_BUY_DIAMONDAWARD = 42,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_BUY_DIAMONDAWARD", Value = 42)]
        ROOTSYSTEM_SC_BUY_DIAMONDAWARD = 42,
        /// <summary>
        /// The ROBGRAIN members take 43 to 52. ADD_GRAINRERECORD at 46 is an SC name alone, and the
        /// others are CS and SC pairs on shared values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_ROBGRAINLIST", Value = 43)]
        ROOTSYSTEM_CS_REQ_ROBGRAINLIST = 43,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_ROBGRAINLIST", Value = 43)]
        ROOTSYSTEM_SC_REQ_ROBGRAINLIST = 43,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_START_ROBGRAIN", Value = 44)]
        ROOTSYSTEM_CS_START_ROBGRAIN = 44,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_START_ROBGRAIN", Value = 44)]
        ROOTSYSTEM_SC_START_ROBGRAIN = 44,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SUB_GRAINREZULT", Value = 45)]
        ROOTSYSTEM_CS_SUB_GRAINREZULT = 45,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SUB_GRAINREZULT", Value = 45)]
        ROOTSYSTEM_SC_SUB_GRAINREZULT = 45,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_ADD_GRAINRERECORD", Value = 46)]
        ROOTSYSTEM_SC_ADD_GRAINRERECORD = 46,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_GRAINRERECORD", Value = 47)]
        ROOTSYSTEM_CS_REQ_GRAINRERECORD = 47,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_GRAINRERECORD", Value = 47)]
        ROOTSYSTEM_SC_REQ_GRAINRERECORD = 47,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_REFRESHROBLIST", Value = 48)]
        ROOTSYSTEM_CS_REQ_REFRESHROBLIST = 48,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_REFRESHROBLIST", Value = 48)]
        ROOTSYSTEM_SC_REQ_REFRESHROBLIST = 48,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_ROBGRAINRANK", Value = 49)]
        ROOTSYSTEM_CS_REQ_ROBGRAINRANK = 49,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_ROBGRAINRANK", Value = 49)]
        ROOTSYSTEM_SC_REQ_ROBGRAINRANK = 49,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_ROBGRAINAWARD", Value = 50)]
        ROOTSYSTEM_CS_REQ_ROBGRAINAWARD = 50,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_ROBGRAINAWARD", Value = 50)]
        ROOTSYSTEM_SC_REQ_ROBGRAINAWARD = 50,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM", Value = 51)]
        ROOTSYSTEM_CS_REQ_BUYROBGRAINNUM = 51,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_BUYROBGRAINNUM", Value = 51)]
        ROOTSYSTEM_SC_REQ_BUYROBGRAINNUM = 51,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO", Value = 52)]
        ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO = 52,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_ROBGRAINAWARDINFO", Value = 52)]
        ROOTSYSTEM_SC_REQ_ROBGRAINAWARDINFO = 52,
        /// <summary>
        /// QUESTIONS_INFO at 53 and FECTH_QUESTIONS_LEVAWARD at 54 are pairs. REQ_FIRST_DOUBLE at
        /// 55 and the CRERUIT members at 56 to 58 are pairs as well.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_QUESTIONS_INFO", Value = 53)]
        ROOTSYSTEM_CS_REQ_QUESTIONS_INFO = 53,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_QUESTIONS_INFO", Value = 53)]
        ROOTSYSTEM_SC_REQ_QUESTIONS_INFO = 53,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD", Value = 54)]
        ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD = 54,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FECTH_QUESTIONS_LEVAWARD", Value = 54)]
        ROOTSYSTEM_SC_FECTH_QUESTIONS_LEVAWARD = 54,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_FIRST_DOUBLE", Value = 55)]
        ROOTSYSTEM_CS_REQ_FIRST_DOUBLE = 55,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_FIRST_DOUBLE", Value = 55)]
        ROOTSYSTEM_SC_REQ_FIRST_DOUBLE = 55,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_CRERUIT_INFO", Value = 56)]
        ROOTSYSTEM_CS_REQ_CRERUIT_INFO = 56,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_CRERUIT_INFO", Value = 56)]
        ROOTSYSTEM_SC_REQ_CRERUIT_INFO = 56,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO", Value = 57)]
        ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO = 57,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_REFRESH_CRERUIT_HERO", Value = 57)]
        ROOTSYSTEM_SC_REQ_REFRESH_CRERUIT_HERO = 57,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_CRERUIT_HERO", Value = 58)]
        ROOTSYSTEM_CS_REQ_CRERUIT_HERO = 58,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_CRERUIT_HERO", Value = 58)]
        ROOTSYSTEM_SC_REQ_CRERUIT_HERO = 58,
        /// <summary>
        /// FESTIVAL takes 59 for INFO, 60 for SIGN and 61 for EXCHANGE, each a pair on one value.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_FESTIVAL_INFO", Value = 59)]
        ROOTSYSTEM_CS_REQ_FESTIVAL_INFO = 59,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_FESTIVAL_INFO", Value = 59)]
        ROOTSYSTEM_SC_REQ_FESTIVAL_INFO = 59,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN", Value = 60)]
        ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN = 60,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_FESTIVAL_SIGN", Value = 60)]
        ROOTSYSTEM_SC_REQ_FESTIVAL_SIGN = 60,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE", Value = 61)]
        ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE = 61,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_FESTIVAL_EXCHANGE", Value = 61)]
        ROOTSYSTEM_SC_REQ_FESTIVAL_EXCHANGE = 61,
        /// <summary>
        /// REQ_SHOOT at 62 and REQ_SHOOT_COUNT at 63 are pairs. The other SHOOT names,
        /// GETSHOOT_AWARD and SHOOT_GETINFO, sit at 87 and 88, so the SHOOT members do not occupy
        /// one block of numbers.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_SHOOT", Value = 62)]
        ROOTSYSTEM_CS_REQ_SHOOT = 62,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_SHOOT", Value = 62)]
        ROOTSYSTEM_SC_REQ_SHOOT = 62,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_SHOOT_COUNT", Value = 63)]
        ROOTSYSTEM_CS_REQ_SHOOT_COUNT = 63,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_SHOOT_COUNT", Value = 63)]
        ROOTSYSTEM_SC_REQ_SHOOT_COUNT = 63,
        /// <summary>
        /// REQ_DAYS at 64 and DAYS_RECHARGE_INFO at 65 are pairs on shared values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_DAYS", Value = 64)]
        ROOTSYSTEM_CS_REQ_DAYS = 64,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_DAYS", Value = 64)]
        ROOTSYSTEM_SC_REQ_DAYS = 64,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_DAYS_RECHARGE_INFO", Value = 65)]
        ROOTSYSTEM_CS_DAYS_RECHARGE_INFO = 65,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_DAYS_RECHARGE_INFO", Value = 65)]
        ROOTSYSTEM_SC_DAYS_RECHARGE_INFO = 65,
        /// <summary>
        /// RED_PACKET_NOTICE at 66 is an SC name alone. RED_PACKET_GET at 67 is a pair.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RED_PACKET_NOTICE", Value = 66)]
        ROOTSYSTEM_SC_RED_PACKET_NOTICE = 66,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_RED_PACKET_GET", Value = 67)]
        ROOTSYSTEM_CS_RED_PACKET_GET = 67,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RED_PACKET_GET", Value = 67)]
        ROOTSYSTEM_SC_RED_PACKET_GET = 67,
        /// <summary>
        /// OPERATION_FIGHT_POWER at 68 and the two OPERATION_CHALLENG members at 69 and 70 are
        /// pairs. The spelling CHALLENG is part of both identifiers of each pair.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_OPERATION_FIGHT_POWER", Value = 68)]
        ROOTSYSTEM_CS_OPERATION_FIGHT_POWER = 68,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_OPERATION_FIGHT_POWER", Value = 68)]
        ROOTSYSTEM_SC_OPERATION_FIGHT_POWER = 68,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT", Value = 69)]
        ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT = 69,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_OPERATION_CHALLENG_COUNT", Value = 69)]
        ROOTSYSTEM_SC_OPERATION_CHALLENG_COUNT = 69,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD", Value = 70)]
        ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD = 70,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_OPERATION_CHALLENG_AWARD", Value = 70)]
        ROOTSYSTEM_SC_OPERATION_CHALLENG_AWARD = 70,
        /// <summary>
        /// LUCKYPA takes 71 for INFO (a CS _GET name and an SC _RETURN name), 72 for MONEY_UPDATE
        /// (an SC name alone) and 73 for START. LUCKYPA_PULL_INFO is a pair on 80, away from this
        /// block.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LUCKYPA_INFO_GET", Value = 71)]
        ROOTSYSTEM_CS_LUCKYPA_INFO_GET = 71,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LUCKYPA_INFO_RETURN", Value = 71)]
        ROOTSYSTEM_SC_LUCKYPA_INFO_RETURN = 71,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LUCKYPA_MONEY_UPDATE", Value = 72)]
        ROOTSYSTEM_SC_LUCKYPA_MONEY_UPDATE = 72,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LUCKYPA_START", Value = 73)]
        ROOTSYSTEM_CS_LUCKYPA_START = 73,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LUCKYPA_START_RETURN", Value = 73)]
        ROOTSYSTEM_SC_LUCKYPA_START_RETURN = 73,
        /// <summary>
        /// PREPARE_ENEMY_INFO at 74 and PREPARE_ENEMY_GET at 75 pair a CS name with an SC _RETURN
        /// name.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_PREPARE_ENEMY_INFO", Value = 74)]
        ROOTSYSTEM_CS_PREPARE_ENEMY_INFO = 74,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_PREPARE_ENEMY_INFO_RETURN", Value = 74)]
        ROOTSYSTEM_SC_PREPARE_ENEMY_INFO_RETURN = 74,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_PREPARE_ENEMY_GET", Value = 75)]
        ROOTSYSTEM_CS_PREPARE_ENEMY_GET = 75,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_PREPARE_ENEMY_GET_RETURN", Value = 75)]
        ROOTSYSTEM_SC_PREPARE_ENEMY_GET_RETURN = 75,
        /// <summary>
        /// WISHPOOL_INFO at 76, SURE_WISHPOOL at 77 and WISHPOOL_GET at 78 are pairs, with _RETURN
        /// on the SC names.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_WISHPOOL_INFO", Value = 76)]
        ROOTSYSTEM_CS_WISHPOOL_INFO = 76,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN", Value = 76)]
        ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN = 76,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SURE_WISHPOOL", Value = 77)]
        ROOTSYSTEM_CS_SURE_WISHPOOL = 77,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SURE_WISHPOOL_RETURN", Value = 77)]
        ROOTSYSTEM_SC_SURE_WISHPOOL_RETURN = 77,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_WISHPOOL_GET", Value = 78)]
        ROOTSYSTEM_CS_WISHPOOL_GET = 78,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_WISHPOOL_GET_RETURN", Value = 78)]
        ROOTSYSTEM_SC_WISHPOOL_GET_RETURN = 78,
        /// <summary>
        /// UPDATE_ACTIVEFOUR_NUM at 79 is an SC name alone, between the WISHPOOL pairs and
        /// LUCKYPA_PULL_INFO at 80.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM", Value = 79)]
        ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM = 79,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET", Value = 80)]
        ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET = 80,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LUCKYPA_PULL_INFO_RETURN", Value = 80)]
        ROOTSYSTEM_SC_LUCKYPA_PULL_INFO_RETURN = 80,
        /// <summary>
        /// TODAY_CHAGER_UPDATE at 81 is an SC name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_TODAY_CHAGER_UPDATE", Value = 81)]
        ROOTSYSTEM_SC_TODAY_CHAGER_UPDATE = 81,
        /// <summary>
        /// LUCKY_ZHUANPAN_GG at 82 is a CS name alone. LUCKY_GETNUM and LUCKY_UPDATE_NUM share 83,
        /// and LUCKY_START_ZHUANPAN and LUCKY_NOTICE_AWARD share 84. A further CS name spelled
        /// STATR, declared at the end, also takes 84.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LUCKY_ZHUANPAN_GG", Value = 82)]
        ROOTSYSTEM_CS_LUCKY_ZHUANPAN_GG = 82,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LUCKY_GETNUM", Value = 83)]
        ROOTSYSTEM_CS_LUCKY_GETNUM = 83,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LUCKY_UPDATE_NUM", Value = 83)]
        ROOTSYSTEM_SC_LUCKY_UPDATE_NUM = 83,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN", Value = 84)]
        ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN = 84,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD", Value = 84)]
        ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD = 84,
        /// <summary>
        /// WABAO_GETINFO and WABAO_GETINFORET share 85. START_WABAORET at 86 is an SC name alone,
        /// with no CS name on 86.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_WABAO_GETINFO", Value = 85)]
        ROOTSYSTEM_CS_WABAO_GETINFO = 85,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_WABAO_GETINFORET", Value = 85)]
        ROOTSYSTEM_SC_WABAO_GETINFORET = 85,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_START_WABAORET", Value = 86)]
        ROOTSYSTEM_SC_START_WABAORET = 86,
        /// <summary>
        /// GETSHOOT_AWARD at 87, SHOOT_GETINFO at 88 and GETLUCKY_AWARD at 89 are pairs on shared
        /// values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GETSHOOT_AWARD", Value = 87)]
        ROOTSYSTEM_CS_GETSHOOT_AWARD = 87,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GETSHOOT_AWARD", Value = 87)]
        ROOTSYSTEM_SC_GETSHOOT_AWARD = 87,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SHOOT_GETINFO", Value = 88)]
        ROOTSYSTEM_CS_SHOOT_GETINFO = 88,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SHOOT_GETINFORET", Value = 88)]
        ROOTSYSTEM_SC_SHOOT_GETINFORET = 88,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GETLUCKY_AWARD", Value = 89)]
        ROOTSYSTEM_CS_GETLUCKY_AWARD = 89,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GETLUCKY_AWARD", Value = 89)]
        ROOTSYSTEM_SC_GETLUCKY_AWARD = 89,
        /// <summary>
        /// UPDATEBIGEVENTAWARD at 90 and the EVERYCHANGE members at 91 and 92 are pairs.
        /// UPDATE_EVERYCHANGECOUNT at 93 is an SC name alone and closes the run.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD", Value = 90)]
        ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD = 90,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD", Value = 90)]
        ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD = 90,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GET_EVERYCHANGEINFO", Value = 91)]
        ROOTSYSTEM_CS_GET_EVERYCHANGEINFO = 91,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GET_EVERYCHANGEINFO", Value = 91)]
        ROOTSYSTEM_SC_GET_EVERYCHANGEINFO = 91,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD", Value = 92)]
        ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD = 92,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GET_EVERYCHANGEAWARD", Value = 92)]
        ROOTSYSTEM_SC_GET_EVERYCHANGEAWARD = 92,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_EVERYCHANGECOUNT", Value = 93)]
        ROOTSYSTEM_SC_UPDATE_EVERYCHANGECOUNT = 93,
        /// <summary>
        /// The third ROOTSYSTEM run, 1 to 9. Four INVEST kinds (DIAMOND, BEAUTY, GEM, HERO) each
        /// take an INFO pair and then a FETCH pair, so the kind at position k from 0 uses 2k+1 and
        /// 2k+2; GEM, at k=2, gets 5 and 6. BUY_INVEST takes 9.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_DIAMOND_INVEST_INFO", Value = 1)]
        ROOTSYSTEM_CS_DIAMOND_INVEST_INFO = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_DIAMOND_INVEST_INFO", Value = 1)]
        ROOTSYSTEM_SC_DIAMOND_INVEST_INFO = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_DIAMOND_INVEST", Value = 2)]
        ROOTSYSTEM_CS_FETCH_DIAMOND_INVEST = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_DIAMOND_INVEST", Value = 2)]
        ROOTSYSTEM_SC_FETCH_DIAMOND_INVEST = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_BEAUTY_INVEST_INFO", Value = 3)]
        ROOTSYSTEM_CS_BEAUTY_INVEST_INFO = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_BEAUTY_INVEST_INFO", Value = 3)]
        ROOTSYSTEM_SC_BEAUTY_INVEST_INFO = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_BEAUTY_INVEST", Value = 4)]
        ROOTSYSTEM_CS_FETCH_BEAUTY_INVEST = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_BEAUTY_INVEST", Value = 4)]
        ROOTSYSTEM_SC_FETCH_BEAUTY_INVEST = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GEM_INVEST_INFO", Value = 5)]
        ROOTSYSTEM_CS_GEM_INVEST_INFO = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GEM_INVEST_INFO", Value = 5)]
        ROOTSYSTEM_SC_GEM_INVEST_INFO = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_GEM_INVEST", Value = 6)]
        ROOTSYSTEM_CS_FETCH_GEM_INVEST = 6,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_GEM_INVEST", Value = 6)]
        ROOTSYSTEM_SC_FETCH_GEM_INVEST = 6,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_HERO_INVEST_INFO", Value = 7)]
        ROOTSYSTEM_CS_HERO_INVEST_INFO = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_HERO_INVEST_INFO", Value = 7)]
        ROOTSYSTEM_SC_HERO_INVEST_INFO = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_HERO_INVEST", Value = 8)]
        ROOTSYSTEM_CS_FETCH_HERO_INVEST = 8,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_HERO_INVEST", Value = 8)]
        ROOTSYSTEM_SC_FETCH_HERO_INVEST = 8,
        /// <summary>
        /// BUY_INVEST closes the INVEST run at 9 with a CS and an SC name. The next member restarts
        /// ROOTSYSTEM at 1 again.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_BUY_INVEST", Value = 9)]
        ROOTSYSTEM_CS_BUY_INVEST = 9,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_BUY_INVEST", Value = 9)]
        ROOTSYSTEM_SC_BUY_INVEST = 9,
        /// <summary>
        /// The fourth ROOTSYSTEM run, 1 to 80. ROOTSYSTEM_CS_FACTION_LIST,
        /// ROOTSYSTEM_CS_EXCHANGE_CDK, ROOTSYSTEM_CS_EVERYDAY_SIGN_INFO and
        /// ROOTSYSTEM_CS_DIAMOND_INVEST_INFO all equal 1, and ROOTSYSTEM_CS_OPEN_LIMITS makes five
        /// ROOTSYSTEM CS names on 1.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_LIST", Value = 1)]
        ROOTSYSTEM_CS_FACTION_LIST = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_LIST", Value = 1)]
        ROOTSYSTEM_SC_FACTION_LIST = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_DETAIL_INFO", Value = 2)]
        ROOTSYSTEM_CS_FACTION_DETAIL_INFO = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_DETAIL_INFO", Value = 2)]
        ROOTSYSTEM_SC_FACTION_DETAIL_INFO = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_CREATE_FACTION", Value = 3)]
        ROOTSYSTEM_CS_CREATE_FACTION = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_CREATE_FACTION", Value = 3)]
        ROOTSYSTEM_SC_CREATE_FACTION = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_JOIN_FACTION", Value = 4)]
        ROOTSYSTEM_CS_JOIN_FACTION = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_JOIN_FACTION", Value = 4)]
        ROOTSYSTEM_SC_JOIN_FACTION = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_KICK_FACTION", Value = 5)]
        ROOTSYSTEM_CS_KICK_FACTION = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_KICK_FACTION", Value = 5)]
        ROOTSYSTEM_SC_KICK_FACTION = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LEAVE_FACTION", Value = 6)]
        ROOTSYSTEM_CS_LEAVE_FACTION = 6,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LEAVE_FACTION", Value = 6)]
        ROOTSYSTEM_SC_LEAVE_FACTION = 6,
        /// <summary>
        /// TRANS_LEADER at 7, SET_VICE_LEADER at 8 and SET_MEMBER at 9 are pairs. Changing faction
        /// leadership also appears at 80, as REQ_CHANGE_FACTION_LEADER, under a separate number.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_TRANS_LEADER", Value = 7)]
        ROOTSYSTEM_CS_TRANS_LEADER = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_TRANS_LEADER", Value = 7)]
        ROOTSYSTEM_SC_TRANS_LEADER = 7,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SET_VICE_LEADER", Value = 8)]
        ROOTSYSTEM_CS_SET_VICE_LEADER = 8,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SET_VICE_LEADER", Value = 8)]
        ROOTSYSTEM_SC_SET_VICE_LEADER = 8,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SET_MEMBER", Value = 9)]
        ROOTSYSTEM_CS_SET_MEMBER = 9,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SET_MEMBER", Value = 9)]
        ROOTSYSTEM_SC_SET_MEMBER = 9,
        /// <summary>
        /// UPDATE_FACTION_INFO at 10, UPDATE_FACTION_MEMBER_INFO at 11 and ADD_FACTION_MEMBER at 12
        /// are SC names alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FACTION_INFO", Value = 10)]
        ROOTSYSTEM_SC_UPDATE_FACTION_INFO = 10,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FACTION_MEMBER_INFO", Value = 11)]
        ROOTSYSTEM_SC_UPDATE_FACTION_MEMBER_INFO = 11,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_ADD_FACTION_MEMBER", Value = 12)]
        ROOTSYSTEM_SC_ADD_FACTION_MEMBER = 12,
        /// <summary>
        /// FIND_FACTION at 13, FACTION_ADMIRE at 14, FETCH_BE_ADMIRE_REWARD at 15 and
        /// FACTION_INVITE at 16 are pairs on shared values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FIND_FACTION", Value = 13)]
        ROOTSYSTEM_CS_FIND_FACTION = 13,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FIND_FACTION", Value = 13)]
        ROOTSYSTEM_SC_FIND_FACTION = 13,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_ADMIRE", Value = 14)]
        ROOTSYSTEM_CS_FACTION_ADMIRE = 14,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_ADMIRE", Value = 14)]
        ROOTSYSTEM_SC_FACTION_ADMIRE = 14,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_BE_ADMIRE_REWARD", Value = 15)]
        ROOTSYSTEM_CS_FETCH_BE_ADMIRE_REWARD = 15,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_BE_ADMIRE_REWARD", Value = 15)]
        ROOTSYSTEM_SC_FETCH_BE_ADMIRE_REWARD = 15,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_INVITE", Value = 16)]
        ROOTSYSTEM_CS_FACTION_INVITE = 16,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_INVITE", Value = 16)]
        ROOTSYSTEM_SC_FACTION_INVITE = 16,
        /// <summary>
        /// FACTION_OCCUPY_INFO at 17 and FETCH_OCCUPY_REWARD at 18 are pairs, and FACTION_GARRISON
        /// at 19 is one too. OCCUPY_CHALLENGE is a pair at 28, away from this block.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_OCCUPY_INFO", Value = 17)]
        ROOTSYSTEM_CS_FACTION_OCCUPY_INFO = 17,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_OCCUPY_INFO", Value = 17)]
        ROOTSYSTEM_SC_FACTION_OCCUPY_INFO = 17,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FETCH_OCCUPY_REWARD", Value = 18)]
        ROOTSYSTEM_CS_FETCH_OCCUPY_REWARD = 18,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FETCH_OCCUPY_REWARD", Value = 18)]
        ROOTSYSTEM_SC_FETCH_OCCUPY_REWARD = 18,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_GARRISON", Value = 19)]
        ROOTSYSTEM_CS_FACTION_GARRISON = 19,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_GARRISON", Value = 19)]
        ROOTSYSTEM_SC_FACTION_GARRISON = 19,
        /// <summary>
        /// The faction shop uses 20 for INFO, 21 for EXCHANGE and 25 for FRESH, all pairs.
        /// UPDATE_FACTION_COIN at 22 is an SC name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_SHOP_INFO", Value = 20)]
        ROOTSYSTEM_CS_FACTION_SHOP_INFO = 20,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_SHOP_INFO", Value = 20)]
        ROOTSYSTEM_SC_FACTION_SHOP_INFO = 20,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_SHOP_EXCHANGE", Value = 21)]
        ROOTSYSTEM_CS_FACTION_SHOP_EXCHANGE = 21,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE", Value = 21)]
        ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE = 21,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FACTION_COIN", Value = 22)]
        ROOTSYSTEM_SC_UPDATE_FACTION_COIN = 22,
        /// <summary>
        /// SET_FACTION_INFO at 23 and SET_FACTION_NOTICE at 24 are pairs. They fall between the
        /// shop members at 22 and 25.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SET_FACTION_INFO", Value = 23)]
        ROOTSYSTEM_CS_SET_FACTION_INFO = 23,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SET_FACTION_INFO", Value = 23)]
        ROOTSYSTEM_SC_SET_FACTION_INFO = 23,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SET_FACTION_NOTICE", Value = 24)]
        ROOTSYSTEM_CS_SET_FACTION_NOTICE = 24,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SET_FACTION_NOTICE", Value = 24)]
        ROOTSYSTEM_SC_SET_FACTION_NOTICE = 24,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FRESH_FACTION_SHOP", Value = 25)]
        ROOTSYSTEM_CS_FRESH_FACTION_SHOP = 25,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FRESH_FACTION_SHOP", Value = 25)]
        ROOTSYSTEM_SC_FRESH_FACTION_SHOP = 25,
        /// <summary>
        /// FACTION_FB_INFO at 26 and BUY_FACTION_FB_NUM at 27 are pairs. The FACIONT FB members at
        /// 70 to 79 are a separate set of numbers.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_FB_INFO", Value = 26)]
        ROOTSYSTEM_CS_FACTION_FB_INFO = 26,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_FB_INFO", Value = 26)]
        ROOTSYSTEM_SC_FACTION_FB_INFO = 26,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_BUY_FACTION_FB_NUM", Value = 27)]
        ROOTSYSTEM_CS_BUY_FACTION_FB_NUM = 27,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_BUY_FACTION_FB_NUM", Value = 27)]
        ROOTSYSTEM_SC_BUY_FACTION_FB_NUM = 27,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_OCCUPY_CHALLENGE", Value = 28)]
        ROOTSYSTEM_CS_OCCUPY_CHALLENGE = 28,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_OCCUPY_CHALLENGE", Value = 28)]
        ROOTSYSTEM_SC_OCCUPY_CHALLENGE = 28,
        /// <summary>
        /// FACTION_REQLIST at 29 through FACTION_REFUSE_ALLREQ at 33 are pairs on consecutive
        /// values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_REQLIST", Value = 29)]
        ROOTSYSTEM_CS_FACTION_REQLIST = 29,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_REQLIST", Value = 29)]
        ROOTSYSTEM_SC_FACTION_REQLIST = 29,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_REMOVE_REQ", Value = 30)]
        ROOTSYSTEM_CS_FACTION_REMOVE_REQ = 30,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_REMOVE_REQ", Value = 30)]
        ROOTSYSTEM_SC_FACTION_REMOVE_REQ = 30,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_AGREE_REQ", Value = 31)]
        ROOTSYSTEM_CS_FACTION_AGREE_REQ = 31,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_AGREE_REQ", Value = 31)]
        ROOTSYSTEM_SC_FACTION_AGREE_REQ = 31,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_REFUSE_REQ", Value = 32)]
        ROOTSYSTEM_CS_FACTION_REFUSE_REQ = 32,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_REFUSE_REQ", Value = 32)]
        ROOTSYSTEM_SC_FACTION_REFUSE_REQ = 32,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FACTION_REFUSE_ALLREQ", Value = 33)]
        ROOTSYSTEM_CS_FACTION_REFUSE_ALLREQ = 33,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FACTION_REFUSE_ALLREQ", Value = 33)]
        ROOTSYSTEM_SC_FACTION_REFUSE_ALLREQ = 33,
        /// <summary>
        /// SET_ELDERS at 34, UPLEVEL_FACTION at 35 and LOOK_FACTION_INFO at 36 are pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SET_ELDERS", Value = 34)]
        ROOTSYSTEM_CS_SET_ELDERS = 34,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SET_ELDERS", Value = 34)]
        ROOTSYSTEM_SC_SET_ELDERS = 34,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_UPLEVEL_FACTION", Value = 35)]
        ROOTSYSTEM_CS_UPLEVEL_FACTION = 35,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPLEVEL_FACTION", Value = 35)]
        ROOTSYSTEM_SC_UPLEVEL_FACTION = 35,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LOOK_FACTION_INFO", Value = 36)]
        ROOTSYSTEM_CS_LOOK_FACTION_INFO = 36,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LOOK_FACTION_INFO", Value = 36)]
        ROOTSYSTEM_SC_LOOK_FACTION_INFO = 36,
        /// <summary>
        /// BEFORE_WAR_APPOINT at 37 and REQUEST_BATTLE_INFO at 38 are pairs on shared values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_BEFORE_WAR_APPOINT", Value = 37)]
        ROOTSYSTEM_CS_BEFORE_WAR_APPOINT = 37,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_BEFORE_WAR_APPOINT", Value = 37)]
        ROOTSYSTEM_SC_BEFORE_WAR_APPOINT = 37,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQUEST_BATTLE_INFO", Value = 38)]
        ROOTSYSTEM_CS_REQUEST_BATTLE_INFO = 38,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQUEST_BATTLE_INFO", Value = 38)]
        ROOTSYSTEM_SC_REQUEST_BATTLE_INFO = 38,
        /// <summary>
        /// The city members take 39 to 45. 39 to 43 are pairs, and UPDATE_CITY_INFO at 44 and
        /// UPDATE_UNITCITY_INFO at 45 are SC names alone. UPDATE_CITY_CHANGE, also an SC name
        /// alone, is at 56.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_BATTLECITY_INFO", Value = 39)]
        ROOTSYSTEM_CS_REQ_BATTLECITY_INFO = 39,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_BATTLECITY_INFO", Value = 39)]
        ROOTSYSTEM_SC_REQ_BATTLECITY_INFO = 39,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GRAB_EMPTYCITY", Value = 40)]
        ROOTSYSTEM_CS_GRAB_EMPTYCITY = 40,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GRAB_EMPTYCITY", Value = 40)]
        ROOTSYSTEM_SC_GRAB_EMPTYCITY = 40,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LEAVE_CITY", Value = 41)]
        ROOTSYSTEM_CS_LEAVE_CITY = 41,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LEAVE_CITY", Value = 41)]
        ROOTSYSTEM_SC_LEAVE_CITY = 41,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_GRAB_OTHERCITY", Value = 42)]
        ROOTSYSTEM_CS_GRAB_OTHERCITY = 42,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_GRAB_OTHERCITY", Value = 42)]
        ROOTSYSTEM_SC_GRAB_OTHERCITY = 42,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_DRIVE_OTHERCITY", Value = 43)]
        ROOTSYSTEM_CS_DRIVE_OTHERCITY = 43,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_DRIVE_OTHERCITY", Value = 43)]
        ROOTSYSTEM_SC_DRIVE_OTHERCITY = 43,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_CITY_INFO", Value = 44)]
        ROOTSYSTEM_SC_UPDATE_CITY_INFO = 44,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_UNITCITY_INFO", Value = 45)]
        ROOTSYSTEM_SC_UPDATE_UNITCITY_INFO = 45,
        /// <summary>
        /// ENTER_FACTION_MAP at 46 and LEAVE_FACTION_MAP at 47 are pairs. UPDATE_NUM_LIMIT at 48 is
        /// an SC name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_ENTER_FACTION_MAP", Value = 46)]
        ROOTSYSTEM_CS_ENTER_FACTION_MAP = 46,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_ENTER_FACTION_MAP", Value = 46)]
        ROOTSYSTEM_SC_ENTER_FACTION_MAP = 46,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LEAVE_FACTION_MAP", Value = 47)]
        ROOTSYSTEM_CS_LEAVE_FACTION_MAP = 47,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LEAVE_FACTION_MAP", Value = 47)]
        ROOTSYSTEM_SC_LEAVE_FACTION_MAP = 47,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_NUM_LIMIT", Value = 48)]
        ROOTSYSTEM_SC_UPDATE_NUM_LIMIT = 48,
        /// <summary>
        /// BATTLE_REZULT_SUB pairs a CS name with an SC _RET name on 49. SUPPORT_FACTION_ELEM at 50
        /// and FIRE_OTHERFACTION_ELEM at 51 are plain pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_BATTLE_REZULT_SUB", Value = 49)]
        ROOTSYSTEM_CS_BATTLE_REZULT_SUB = 49,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_BATTLE_REZULT_SUB_RET", Value = 49)]
        ROOTSYSTEM_SC_BATTLE_REZULT_SUB_RET = 49,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SUPPORT_FACTION_ELEM", Value = 50)]
        ROOTSYSTEM_CS_SUPPORT_FACTION_ELEM = 50,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SUPPORT_FACTION_ELEM", Value = 50)]
        ROOTSYSTEM_SC_SUPPORT_FACTION_ELEM = 50,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_FIRE_OTHERFACTION_ELEM", Value = 51)]
        ROOTSYSTEM_CS_FIRE_OTHERFACTION_ELEM = 51,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_FIRE_OTHERFACTION_ELEM", Value = 51)]
        ROOTSYSTEM_SC_FIRE_OTHERFACTION_ELEM = 51,
        /// <summary>
        /// REQ_BATTLE_RECORD is a pair on 52, and UPDATE_NEW_BATTLE_RECORD at 53 is an SC name
        /// alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_BATTLE_RECORD", Value = 52)]
        ROOTSYSTEM_CS_REQ_BATTLE_RECORD = 52,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_BATTLE_RECORD", Value = 52)]
        ROOTSYSTEM_SC_REQ_BATTLE_RECORD = 52,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_NEW_BATTLE_RECORD", Value = 53)]
        ROOTSYSTEM_SC_UPDATE_NEW_BATTLE_RECORD = 53,
        /// <summary>
        /// BATTLE_SCORERANK pairs a CS REQ_ name with an SC RET_ name on 54, and an SC UPDATE_ name
        /// alone takes 55.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK", Value = 54)]
        ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK = 54,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RET_BATTLE_SCORERANK", Value = 54)]
        ROOTSYSTEM_SC_RET_BATTLE_SCORERANK = 54,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_BATTLE_SCORERANK", Value = 55)]
        ROOTSYSTEM_SC_UPDATE_BATTLE_SCORERANK = 55,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_CITY_CHANGE", Value = 56)]
        ROOTSYSTEM_SC_UPDATE_CITY_CHANGE = 56,
        /// <summary>
        /// BUY_LIMITNUM at 57 and GET_RANKAWARD at 58 pair CS REQ_ names with SC RET_ names.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_BUY_LIMITNUM", Value = 57)]
        ROOTSYSTEM_CS_REQ_BUY_LIMITNUM = 57,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RET_BUY_LIMITNUM", Value = 57)]
        ROOTSYSTEM_SC_RET_BUY_LIMITNUM = 57,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_GET_RANKAWARD", Value = 58)]
        ROOTSYSTEM_CS_REQ_GET_RANKAWARD = 58,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RET_GET_RANKAWARD", Value = 58)]
        ROOTSYSTEM_SC_RET_GET_RANKAWARD = 58,
        /// <summary>
        /// Dissolving uses two numbers, each a pair. REQ and RET_DISSOLVE_FACTION are 59, and
        /// SURE_DISSOLVE_FACTION is 60.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_DISSOLVE_FACTION", Value = 59)]
        ROOTSYSTEM_CS_REQ_DISSOLVE_FACTION = 59,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_RET_DISSOLVE_FACTION", Value = 59)]
        ROOTSYSTEM_SC_RET_DISSOLVE_FACTION = 59,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SURE_DISSOLVE_FACTION", Value = 60)]
        ROOTSYSTEM_CS_SURE_DISSOLVE_FACTION = 60,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_SURE_DISSOLVE_FACTION", Value = 60)]
        ROOTSYSTEM_SC_SURE_DISSOLVE_FACTION = 60,
        /// <summary>
        /// LEARN_FACIONT_SKILL at 61 and LEARN_MYFACIONT_SKILL at 62 are pairs. QEQ_FACIONT_RECORD
        /// at 63 and QEQ_FACIONT_SKILL at 64 follow as pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LEARN_FACIONT_SKILL", Value = 61)]
        ROOTSYSTEM_CS_LEARN_FACIONT_SKILL = 61,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LEARN_FACIONT_SKILL", Value = 61)]
        ROOTSYSTEM_SC_LEARN_FACIONT_SKILL = 61,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_LEARN_MYFACIONT_SKILL", Value = 62)]
        ROOTSYSTEM_CS_LEARN_MYFACIONT_SKILL = 62,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_LEARN_MYFACIONT_SKILL", Value = 62)]
        ROOTSYSTEM_SC_LEARN_MYFACIONT_SKILL = 62,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_RECORD", Value = 63)]
        ROOTSYSTEM_CS_QEQ_FACIONT_RECORD = 63,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_RECORD", Value = 63)]
        ROOTSYSTEM_SC_QEQ_FACIONT_RECORD = 63,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_SKILL", Value = 64)]
        ROOTSYSTEM_CS_QEQ_FACIONT_SKILL = 64,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_SKILL", Value = 64)]
        ROOTSYSTEM_SC_QEQ_FACIONT_SKILL = 64,
        /// <summary>
        /// QEQ_FACIONT_WINE declares the SC name before the CS name, and both are 65.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_WINE", Value = 65)]
        ROOTSYSTEM_SC_QEQ_FACIONT_WINE = 65,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_WINE", Value = 65)]
        ROOTSYSTEM_CS_QEQ_FACIONT_WINE = 65,
        /// <summary>
        /// QEQ_FACIONT_KITS at 66, QEQ_FACIONT_BLESS at 67 and QEQ_FACIONT_BLESSAWARD at 68 are
        /// pairs. UPDATE_FACIONT_BLESSINFO at 69 is an SC name alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_KITS", Value = 66)]
        ROOTSYSTEM_CS_QEQ_FACIONT_KITS = 66,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_KITS", Value = 66)]
        ROOTSYSTEM_SC_QEQ_FACIONT_KITS = 66,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_BLESS", Value = 67)]
        ROOTSYSTEM_CS_QEQ_FACIONT_BLESS = 67,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_BLESS", Value = 67)]
        ROOTSYSTEM_SC_QEQ_FACIONT_BLESS = 67,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_BLESSAWARD", Value = 68)]
        ROOTSYSTEM_CS_QEQ_FACIONT_BLESSAWARD = 68,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_BLESSAWARD", Value = 68)]
        ROOTSYSTEM_SC_QEQ_FACIONT_BLESSAWARD = 68,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO", Value = 69)]
        ROOTSYSTEM_SC_UPDATE_FACIONT_BLESSINFO = 69,
        /// <summary>
        /// The FACIONT FB members take 70 to 79. UPDATE_FACIONT_CHAPT_INFO at 73 and
        /// QEQ_UPDATE_FACIONT_FB_INFO at 79 are SC names alone, and the rest are pairs on shared
        /// values.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_ATT_FACIONT_FB", Value = 70)]
        ROOTSYSTEM_CS_QEQ_ATT_FACIONT_FB = 70,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_ATT_FACIONT_FB", Value = 70)]
        ROOTSYSTEM_SC_QEQ_ATT_FACIONT_FB = 70,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_SUB_FACIONT_FB_REZULT", Value = 71)]
        ROOTSYSTEM_CS_QEQ_SUB_FACIONT_FB_REZULT = 71,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_SUB_FACIONT_FB_REZULT", Value = 71)]
        ROOTSYSTEM_SC_QEQ_SUB_FACIONT_FB_REZULT = 71,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO", Value = 72)]
        ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO = 72,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_FB_INFO", Value = 72)]
        ROOTSYSTEM_SC_QEQ_FACIONT_FB_INFO = 72,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FACIONT_CHAPT_INFO", Value = 73)]
        ROOTSYSTEM_SC_UPDATE_FACIONT_CHAPT_INFO = 73,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_FBAWARD_INFO", Value = 74)]
        ROOTSYSTEM_CS_QEQ_FACIONT_FBAWARD_INFO = 74,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_FBAWARD_INFO", Value = 74)]
        ROOTSYSTEM_SC_QEQ_FACIONT_FBAWARD_INFO = 74,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD", Value = 75)]
        ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD = 75,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_FB_GETAWARD", Value = 75)]
        ROOTSYSTEM_SC_QEQ_FACIONT_FB_GETAWARD = 75,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_QEQ_FACIONT_FB_DIMAGERANK", Value = 76)]
        ROOTSYSTEM_CS_QEQ_FACIONT_FB_DIMAGERANK = 76,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_FACIONT_FB_DIMAGERANK", Value = 76)]
        ROOTSYSTEM_SC_QEQ_FACIONT_FB_DIMAGERANK = 76,
        /// <summary>
        /// UPDATE_FACIONT_FB_RESETRULE at 77 has UPDATE in both its CS and SC names. The pair is
        /// still distinguished only by the CS/SC part of the name; the value is 77 for both.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_UPDATE_FACIONT_FB_RESETRULE", Value = 77)]
        ROOTSYSTEM_CS_UPDATE_FACIONT_FB_RESETRULE = 77,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_UPDATE_FACIONT_FB_RESETRULE", Value = 77)]
        ROOTSYSTEM_SC_UPDATE_FACIONT_FB_RESETRULE = 77,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_BUY_FACIONT_FB_ATTNUM", Value = 78)]
        ROOTSYSTEM_CS_REQ_BUY_FACIONT_FB_ATTNUM = 78,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_BUY_FACIONT_FB_ATTNUM", Value = 78)]
        ROOTSYSTEM_SC_REQ_BUY_FACIONT_FB_ATTNUM = 78,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_QEQ_UPDATE_FACIONT_FB_INFO", Value = 79)]
        ROOTSYSTEM_SC_QEQ_UPDATE_FACIONT_FB_INFO = 79,
        /// <summary>
        /// REQ_CHANGE_FACTION_LEADER is a pair on 80 and closes the faction run.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_REQ_CHANGE_FACTION_LEADER", Value = 80)]
        ROOTSYSTEM_CS_REQ_CHANGE_FACTION_LEADER = 80,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_REQ_CHANGE_FACTION_LEADER", Value = 80)]
        ROOTSYSTEM_SC_REQ_CHANGE_FACTION_LEADER = 80,
        /// <summary>
        /// The fifth ROOTSYSTEM run, 1 to 5. OPEN_LIMITS is a pair on 1, MAJOR_ONLINE at 2 is an SC
        /// name alone, and MAJOR_AWARE, MAJOR_GETITEM and MAJOR_REQUEST are pairs on 3 to 5.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_OPEN_LIMITS", Value = 1)]
        ROOTSYSTEM_CS_OPEN_LIMITS = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_OPEN_LIMITS", Value = 1)]
        ROOTSYSTEM_SC_OPEN_LIMITS = 1,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAJOR_ONLINE", Value = 2)]
        ROOTSYSTEM_SC_MAJOR_ONLINE = 2,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAJOR_AWARE", Value = 3)]
        ROOTSYSTEM_CS_MAJOR_AWARE = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAJOR_AWARE", Value = 3)]
        ROOTSYSTEM_SC_MAJOR_AWARE = 3,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAJOR_GETITEM", Value = 4)]
        ROOTSYSTEM_CS_MAJOR_GETITEM = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAJOR_GETITEM", Value = 4)]
        ROOTSYSTEM_SC_MAJOR_GETITEM = 4,
        [ProtoEnum(Name = "ROOTSYSTEM_CS_MAJOR_REQUEST", Value = 5)]
        ROOTSYSTEM_CS_MAJOR_REQUEST = 5,
        [ProtoEnum(Name = "ROOTSYSTEM_SC_MAJOR_REQUEST", Value = 5)]
        ROOTSYSTEM_SC_MAJOR_REQUEST = 5,
        /// <summary>
        /// ROOTWILD runs from 1 to 15. 1 to 3 are SC names alone. ATTACK_MONSTER at 4 is a pair,
        /// and KILL_MONSTER at 5 pairs a CS name with an SC _RET name.
        /// </summary>
        [ProtoEnum(Name = "ROOTWILD_SC_ALLDATA", Value = 1)]
        ROOTWILD_SC_ALLDATA = 1,
        [ProtoEnum(Name = "ROOTWILD_SC_ADD_ONEMONSTER", Value = 2)]
        ROOTWILD_SC_ADD_ONEMONSTER = 2,
        [ProtoEnum(Name = "ROOTWILD_SC_DEL_ONEMONSTER", Value = 3)]
        ROOTWILD_SC_DEL_ONEMONSTER = 3,
        [ProtoEnum(Name = "ROOTWILD_CS_ATTACK_MONSTER", Value = 4)]
        ROOTWILD_CS_ATTACK_MONSTER = 4,
        [ProtoEnum(Name = "ROOTWILD_SC_ATTACK_MONSTER", Value = 4)]
        ROOTWILD_SC_ATTACK_MONSTER = 4,
        [ProtoEnum(Name = "ROOTWILD_CS_KILL_MONSTER", Value = 5)]
        ROOTWILD_CS_KILL_MONSTER = 5,
        [ProtoEnum(Name = "ROOTWILD_SC_KILL_MONSTER_RET", Value = 5)]
        ROOTWILD_SC_KILL_MONSTER_RET = 5,
        /// <summary>
        /// From 6 to 12 each number has one name: 6, 7, 9 and 11 are CS names, and 8, 10 and 12 SC
        /// names. FIGHTCITY_STEP at 8 and FIGHTCITY_STEP_FIRST at 12 are distinct values, even
        /// though the names share a stem.
        /// </summary>
        [ProtoEnum(Name = "ROOTWILD_CS_ADD_MONEYANDEXP", Value = 6)]
        ROOTWILD_CS_ADD_MONEYANDEXP = 6,
        [ProtoEnum(Name = "ROOTWILD_CS_START_FIGHTCITY", Value = 7)]
        ROOTWILD_CS_START_FIGHTCITY = 7,
        [ProtoEnum(Name = "ROOTWILD_SC_FIGHTCITY_STEP", Value = 8)]
        ROOTWILD_SC_FIGHTCITY_STEP = 8,
        [ProtoEnum(Name = "ROOTWILD_CS_FIGHTCITY_COMP", Value = 9)]
        ROOTWILD_CS_FIGHTCITY_COMP = 9,
        [ProtoEnum(Name = "ROOTWILD_SC_NOTIFY_CHANGMAP", Value = 10)]
        ROOTWILD_SC_NOTIFY_CHANGMAP = 10,
        [ProtoEnum(Name = "ROOTWILD_CS_REQUEST_CHGMAP", Value = 11)]
        ROOTWILD_CS_REQUEST_CHGMAP = 11,
        [ProtoEnum(Name = "ROOTWILD_SC_FIGHTCITY_STEP_FIRST", Value = 12)]
        ROOTWILD_SC_FIGHTCITY_STEP_FIRST = 12,
        /// <summary>
        /// REQUEST_WILD_INFO at 13 is a pair. CHAT_REWARD_NOTICE at 14 is an SC name alone, and 15
        /// pairs the CS REQUEST_HANGUP_REWARD with the SC CHAT_HANGUP_REWARD_RET.
        /// </summary>
        [ProtoEnum(Name = "ROOTWILD_CS_REQUEST_WILD_INFO", Value = 13)]
        ROOTWILD_CS_REQUEST_WILD_INFO = 13,
        [ProtoEnum(Name = "ROOTWILD_SC_REQUEST_WILD_INFO_RET", Value = 13)]
        ROOTWILD_SC_REQUEST_WILD_INFO_RET = 13,
        [ProtoEnum(Name = "ROOTWILD_SC_CHAT_REWARD_NOTICE", Value = 14)]
        ROOTWILD_SC_CHAT_REWARD_NOTICE = 14,
        [ProtoEnum(Name = "ROOTWILD_CS_REQUEST_HANGUP_REWARD", Value = 15)]
        ROOTWILD_CS_REQUEST_HANGUP_REWARD = 15,
        [ProtoEnum(Name = "ROOTWILD_SC_CHAT_HANGUP_REWARD_RET", Value = 15)]
        ROOTWILD_SC_CHAT_HANGUP_REWARD_RET = 15,
        /// <summary>
        /// ROOTLEVEL runs from 1 to 5. CHALLENGEDATA, FIGHT_LEVEL and BUY_COUNT are pairs, and
        /// CURRENTLEVEL at 2 and LEVEL_OPEN at 4 are SC names alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTLEVEL_CS_CHALLENGEDATA", Value = 1)]
        ROOTLEVEL_CS_CHALLENGEDATA = 1,
        [ProtoEnum(Name = "ROOTLEVEL_SC_CHALLENGEDATA", Value = 1)]
        ROOTLEVEL_SC_CHALLENGEDATA = 1,
        [ProtoEnum(Name = "ROOTLEVEL_SC_CURRENTLEVEL", Value = 2)]
        ROOTLEVEL_SC_CURRENTLEVEL = 2,
        [ProtoEnum(Name = "ROOTLEVEL_CS_FIGHT_LEVEL", Value = 3)]
        ROOTLEVEL_CS_FIGHT_LEVEL = 3,
        [ProtoEnum(Name = "ROOTLEVEL_SC_FIGHT_LEVEL", Value = 3)]
        ROOTLEVEL_SC_FIGHT_LEVEL = 3,
        [ProtoEnum(Name = "ROOTLEVEL_SC_LEVEL_OPEN", Value = 4)]
        ROOTLEVEL_SC_LEVEL_OPEN = 4,
        [ProtoEnum(Name = "ROOTLEVEL_CS_BUY_COUNT", Value = 5)]
        ROOTLEVEL_CS_BUY_COUNT = 5,
        [ProtoEnum(Name = "ROOTLEVEL_SC_BUY_COUNT", Value = 5)]
        ROOTLEVEL_SC_BUY_COUNT = 5,
        /// <summary>
        /// ROOTDDHERO runs from 1 to 24. ALLDATA at 1 is an SC name alone. SIMPLEDATA through
        /// FEETDATA at 2 to 6 are pairs.
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_SC_ALLDATA", Value = 1)]
        ROOTDDHERO_SC_ALLDATA = 1,
        [ProtoEnum(Name = "ROOTDDHERO_CS_SIMPLEDATA", Value = 2)]
        ROOTDDHERO_CS_SIMPLEDATA = 2,
        [ProtoEnum(Name = "ROOTDDHERO_SC_SIMPLEDATA", Value = 2)]
        ROOTDDHERO_SC_SIMPLEDATA = 2,
        [ProtoEnum(Name = "ROOTDDHERO_CS_GRADEDATA", Value = 3)]
        ROOTDDHERO_CS_GRADEDATA = 3,
        [ProtoEnum(Name = "ROOTDDHERO_SC_GRADEDATA", Value = 3)]
        ROOTDDHERO_SC_GRADEDATA = 3,
        [ProtoEnum(Name = "ROOTDDHERO_CS_ONFIGHT", Value = 4)]
        ROOTDDHERO_CS_ONFIGHT = 4,
        [ProtoEnum(Name = "ROOTDDHERO_SC_ONFIGHT", Value = 4)]
        ROOTDDHERO_SC_ONFIGHT = 4,
        [ProtoEnum(Name = "ROOTDDHERO_CS_STRONGDATA", Value = 5)]
        ROOTDDHERO_CS_STRONGDATA = 5,
        [ProtoEnum(Name = "ROOTDDHERO_SC_STRONGDATA", Value = 5)]
        ROOTDDHERO_SC_STRONGDATA = 5,
        [ProtoEnum(Name = "ROOTDDHERO_CS_FEETDATA", Value = 6)]
        ROOTDDHERO_CS_FEETDATA = 6,
        [ProtoEnum(Name = "ROOTDDHERO_SC_FEETDATA", Value = 6)]
        ROOTDDHERO_SC_FEETDATA = 6,
        /// <summary>
        /// Members 7 to 9 carry the ROOTHERO prefix but continue this ROOTDDHERO count.
        /// ROOTHERO_SC_ADD_HEROMES (7) equals ROOTHERO_CS_HERO_RESOLVE, and
        /// ROOTHERO_SC_UPDATE_HEROMES (9) equals ROOTHERO_CS_HERO_EVOLVE.
        /// </summary>
        [ProtoEnum(Name = "ROOTHERO_SC_ADD_HEROMES", Value = 7)]
        ROOTHERO_SC_ADD_HEROMES = 7,
        [ProtoEnum(Name = "ROOTHERO_SC_SUB_HEROMES", Value = 8)]
        ROOTHERO_SC_SUB_HEROMES = 8,
        [ProtoEnum(Name = "ROOTHERO_SC_UPDATE_HEROMES", Value = 9)]
        ROOTHERO_SC_UPDATE_HEROMES = 9,
        /// <summary>
        /// RESET declares its SC name before its CS name, and both are 10.
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_SC_RESET", Value = 10)]
        ROOTDDHERO_SC_RESET = 10,
        [ProtoEnum(Name = "ROOTDDHERO_CS_RESET", Value = 10)]
        ROOTDDHERO_CS_RESET = 10,
        /// <summary>
        /// CHANGEPOS at 11 and ONWALK at 12 are pairs. SAVE_FORMATION at 13 pairs a CS name with an
        /// SC _RET name.
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_CS_CHANGEPOS", Value = 11)]
        ROOTDDHERO_CS_CHANGEPOS = 11,
        [ProtoEnum(Name = "ROOTDDHERO_SC_CHANGEPOS", Value = 11)]
        ROOTDDHERO_SC_CHANGEPOS = 11,
        [ProtoEnum(Name = "ROOTDDHERO_CS_ONWALK", Value = 12)]
        ROOTDDHERO_CS_ONWALK = 12,
        [ProtoEnum(Name = "ROOTDDHERO_SC_ONWALK", Value = 12)]
        ROOTDDHERO_SC_ONWALK = 12,
        [ProtoEnum(Name = "ROOTDDHERO_CS_SAVE_FORMATION", Value = 13)]
        ROOTDDHERO_CS_SAVE_FORMATION = 13,
        [ProtoEnum(Name = "ROOTDDHERO_SC_SAVE_FORMATION_RET", Value = 13)]
        ROOTDDHERO_SC_SAVE_FORMATION_RET = 13,
        /// <summary>
        /// The VISITHERO members use 14 for a REQ/RET pair, 15 for ADD_ONE_VISITHERO (an SC name
        /// alone) and 23 for VISITHERO_LOVEUPDATE (also an SC name alone).
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_CS_REQ_ALL_VISITHERO", Value = 14)]
        ROOTDDHERO_CS_REQ_ALL_VISITHERO = 14,
        [ProtoEnum(Name = "ROOTDDHERO_SC_RET_ALL_VISITHERO", Value = 14)]
        ROOTDDHERO_SC_RET_ALL_VISITHERO = 14,
        [ProtoEnum(Name = "ROOTDDHERO_SC_ADD_ONE_VISITHERO", Value = 15)]
        ROOTDDHERO_SC_ADD_ONE_VISITHERO = 15,
        /// <summary>
        /// The hero task members use three numbers. ADD_HERO_TASK at 16 is an SC name alone,
        /// SUBMIT_HERO_TASK at 17 a CS name alone, and COMP_HERO_TASK at 20 a pair.
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_SC_ADD_HERO_TASK", Value = 16)]
        ROOTDDHERO_SC_ADD_HERO_TASK = 16,
        [ProtoEnum(Name = "ROOTDDHERO_CS_SUBMIT_HERO_TASK", Value = 17)]
        ROOTDDHERO_CS_SUBMIT_HERO_TASK = 17,
        /// <summary>
        /// DRIVE_HERO at 18, UP_HERO_QUALITY at 19, CHANGE_HERO at 21 and HERO_RESOLVEMY at 22 are
        /// pairs on shared values.
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_CS_DRIVE_HERO", Value = 18)]
        ROOTDDHERO_CS_DRIVE_HERO = 18,
        [ProtoEnum(Name = "ROOTDDHERO_SC_DRIVE_HERO", Value = 18)]
        ROOTDDHERO_SC_DRIVE_HERO = 18,
        [ProtoEnum(Name = "ROOTDDHERO_CS_UP_HERO_QUALITY", Value = 19)]
        ROOTDDHERO_CS_UP_HERO_QUALITY = 19,
        [ProtoEnum(Name = "ROOTDDHERO_SC_UP_HERO_QUALITY", Value = 19)]
        ROOTDDHERO_SC_UP_HERO_QUALITY = 19,
        [ProtoEnum(Name = "ROOTDDHERO_CS_COMP_HERO_TASK", Value = 20)]
        ROOTDDHERO_CS_COMP_HERO_TASK = 20,
        [ProtoEnum(Name = "ROOTDDHERO_SC_COMP_HERO_TASK", Value = 20)]
        ROOTDDHERO_SC_COMP_HERO_TASK = 20,
        [ProtoEnum(Name = "ROOTDDHERO_CS_CHANGE_HERO", Value = 21)]
        ROOTDDHERO_CS_CHANGE_HERO = 21,
        [ProtoEnum(Name = "ROOTDDHERO_SC_CHANGE_HERO", Value = 21)]
        ROOTDDHERO_SC_CHANGE_HERO = 21,
        [ProtoEnum(Name = "ROOTDDHERO_CS_HERO_RESOLVEMY", Value = 22)]
        ROOTDDHERO_CS_HERO_RESOLVEMY = 22,
        [ProtoEnum(Name = "ROOTDDHERO_SC_HERO_RESOLVEMY", Value = 22)]
        ROOTDDHERO_SC_HERO_RESOLVEMY = 22,
        [ProtoEnum(Name = "ROOTDDHERO_SC_VISITHERO_LOVEUPDATE", Value = 23)]
        ROOTDDHERO_SC_VISITHERO_LOVEUPDATE = 23,
        /// <summary>
        /// Both names on 24 are SC names, LOTTERY_RECORD and LOTTERY_RECORD_RET. Unlike the pairs
        /// above, neither is a CS name.
        /// </summary>
        [ProtoEnum(Name = "ROOTDDHERO_SC_LOTTERY_RECORD", Value = 24)]
        ROOTDDHERO_SC_LOTTERY_RECORD = 24,
        [ProtoEnum(Name = "ROOTDDHERO_SC_LOTTERY_RECORD_RET", Value = 24)]
        ROOTDDHERO_SC_LOTTERY_RECORD_RET = 24,
        /// <summary>
        /// ROOTPACKETITEMDD takes 1 to 4 with SC names alone. The run then continues at 5 under the
        /// plain ROOTPACKETITEM prefix, up to 19.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEMDD_SC_COMMONITEM", Value = 1)]
        ROOTPACKETITEMDD_SC_COMMONITEM = 1,
        [ProtoEnum(Name = "ROOTPACKETITEMDD_SC_EQUIP", Value = 2)]
        ROOTPACKETITEMDD_SC_EQUIP = 2,
        [ProtoEnum(Name = "ROOTPACKETITEMDD_SC_FOOD", Value = 3)]
        ROOTPACKETITEMDD_SC_FOOD = 3,
        [ProtoEnum(Name = "ROOTPACKETITEMDD_SC_BATMAN", Value = 4)]
        ROOTPACKETITEMDD_SC_BATMAN = 4,
        /// <summary>
        /// This second ROOTPACKETITEM run overlaps the first. ROOTPACKETITEM_SC_COMMONITEM (5)
        /// equals ROOTPACKETITEM_SC_CHANGE_LEV, and ROOTPACKETITEM_SC_EQUIP (6) equals
        /// ROOTPACKETITEM_SC_CHANGE_EXP.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_COMMONITEM", Value = 5)]
        ROOTPACKETITEM_SC_COMMONITEM = 5,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_EQUIP", Value = 6)]
        ROOTPACKETITEM_SC_EQUIP = 6,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_FOOD", Value = 7)]
        ROOTPACKETITEM_SC_FOOD = 7,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_BATEQUIP", Value = 8)]
        ROOTPACKETITEM_SC_BATEQUIP = 8,
        /// <summary>
        /// DEL at 9 and NUM at 10 are SC names alone. BUY, SMELL and USE at 11 to 13 are CS names
        /// alone.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_DEL", Value = 9)]
        ROOTPACKETITEM_SC_DEL = 9,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_NUM", Value = 10)]
        ROOTPACKETITEM_SC_NUM = 10,
        /// <summary>
        /// ROOTPACKETITEM_CS_BUY (11) equals ROOTPACKETITEM_CS_SELL_ITEM from the first run.
        /// ROOTPACKETITEM_CS_USE (13) equals ROOTPACKETITEM_SC_ADD_COMMONITEM.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_BUY", Value = 11)]
        ROOTPACKETITEM_CS_BUY = 11,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_SMELL", Value = 12)]
        ROOTPACKETITEM_CS_SMELL = 12,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_USE", Value = 13)]
        ROOTPACKETITEM_CS_USE = 13,
        /// <summary>
        /// From 14 to 19 the names alternate, one per number: UPEQUIPPOS, GAIN_TIPS and STRENEQUIP
        /// are SC names at 14, 16 and 18, and USEQUIP, STRENEQUIP and UNLOADQUIP are CS names at
        /// 15, 17 and 19.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_UPEQUIPPOS", Value = 14)]
        ROOTPACKETITEM_SC_UPEQUIPPOS = 14,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_USEQUIP", Value = 15)]
        ROOTPACKETITEM_CS_USEQUIP = 15,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_GAIN_TIPS", Value = 16)]
        ROOTPACKETITEM_SC_GAIN_TIPS = 16,
        /// <summary>
        /// STRENEQUIP splits across numbers, the CS name on 17 and the SC name on 18. This has the
        /// same shape as STREN_EQUIP at 22 and 23 in the first run, with different values.
        /// </summary>
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_STRENEQUIP", Value = 17)]
        ROOTPACKETITEM_CS_STRENEQUIP = 17,
        [ProtoEnum(Name = "ROOTPACKETITEM_SC_STRENEQUIP", Value = 18)]
        ROOTPACKETITEM_SC_STRENEQUIP = 18,
        [ProtoEnum(Name = "ROOTPACKETITEM_CS_UNLOADQUIP", Value = 19)]
        ROOTPACKETITEM_CS_UNLOADQUIP = 19,
        /// <summary>
        /// SOLDIER runs from 1 to 8 with one name per number. 1, 2, 3, 6 and 8 are SC names, and 4,
        /// 5 and 7 are CS names.
        /// </summary>
        [ProtoEnum(Name = "SOLDIER_SC_SENDALLDATA", Value = 1)]
        SOLDIER_SC_SENDALLDATA = 1,
        [ProtoEnum(Name = "SOLDIER_SC_UPDATE_PROP", Value = 2)]
        SOLDIER_SC_UPDATE_PROP = 2,
        [ProtoEnum(Name = "SOLDIER_SC_UPDATE_BATTLEPROP", Value = 3)]
        SOLDIER_SC_UPDATE_BATTLEPROP = 3,
        [ProtoEnum(Name = "SOLDIER_CS_REQUESTUPGRADE", Value = 4)]
        SOLDIER_CS_REQUESTUPGRADE = 4,
        [ProtoEnum(Name = "SOLDIER_CS_REQUESTEVOLVE", Value = 5)]
        SOLDIER_CS_REQUESTEVOLVE = 5,
        [ProtoEnum(Name = "SOLDIER_SC_ADD_ONE_SOLDIER", Value = 6)]
        SOLDIER_SC_ADD_ONE_SOLDIER = 6,
        [ProtoEnum(Name = "SOLDIER_CS_SOLDIER_TO_BATTLE", Value = 7)]
        SOLDIER_CS_SOLDIER_TO_BATTLE = 7,
        [ProtoEnum(Name = "SOLDIER_SC_SOLDIER_EXP_UPDATE", Value = 8)]
        SOLDIER_SC_SOLDIER_EXP_UPDATE = 8,
        /// <summary>
        /// COOK runs from 1 to 5. DOFOOD_STATUE at 2 and BEGIN_COOKFOOD at 5 are pairs, 1 and 3 are
        /// SC names alone, and BUY_COOKFOOD at 4 is a CS name alone.
        /// </summary>
        [ProtoEnum(Name = "COOK_SC_ALL_DATA", Value = 1)]
        COOK_SC_ALL_DATA = 1,
        [ProtoEnum(Name = "COOK_CS_DOFOOD_STATUE", Value = 2)]
        COOK_CS_DOFOOD_STATUE = 2,
        [ProtoEnum(Name = "COOK_SC_DOFOOD_STATUE", Value = 2)]
        COOK_SC_DOFOOD_STATUE = 2,
        [ProtoEnum(Name = "COOK_SC_DOFINISH_FOOD", Value = 3)]
        COOK_SC_DOFINISH_FOOD = 3,
        [ProtoEnum(Name = "COOK_CS_BUY_COOKFOOD", Value = 4)]
        COOK_CS_BUY_COOKFOOD = 4,
        [ProtoEnum(Name = "COOK_CS_BEGIN_COOKFOOD", Value = 5)]
        COOK_CS_BEGIN_COOKFOOD = 5,
        [ProtoEnum(Name = "COOK_SC_BEGIN_COOKFOOD", Value = 5)]
        COOK_SC_BEGIN_COOKFOOD = 5,
        /// <summary>
        /// TRAINING runs from 1 to 5. At 2 the CS name SOLDIER_BEGIN pairs with the SC name
        /// SOLDIER_BEGINE_SURE. SOLDIER_OVER at 3 is a CS name alone, and 4 and 5 are SC names
        /// alone.
        /// </summary>
        [ProtoEnum(Name = "TRAINING_SC_ALL_DATA", Value = 1)]
        TRAINING_SC_ALL_DATA = 1,
        [ProtoEnum(Name = "TRAINING_CS_SOLDIER_BEGIN", Value = 2)]
        TRAINING_CS_SOLDIER_BEGIN = 2,
        [ProtoEnum(Name = "TRAINING_SC_SOLDIER_BEGINE_SURE", Value = 2)]
        TRAINING_SC_SOLDIER_BEGINE_SURE = 2,
        [ProtoEnum(Name = "TRAINING_CS_SOLDIER_OVER", Value = 3)]
        TRAINING_CS_SOLDIER_OVER = 3,
        [ProtoEnum(Name = "TRAINING_SC_SOLDIER_UPDATE", Value = 4)]
        TRAINING_SC_SOLDIER_UPDATE = 4,
        [ProtoEnum(Name = "TRAINING_SC_UPDATE_TRAINNUM", Value = 5)]
        TRAINING_SC_UPDATE_TRAINNUM = 5,
        /// <summary>
        /// EQUIP_SYSTEM runs from 1 to 8. 1, 4, 6 and 8 are pairs, 2 and 3 are SC names alone, and
        /// REQUEST_BREAK at 5 and REQUEST_UPLEV at 7 are CS names alone.
        /// </summary>
        [ProtoEnum(Name = "EQUIP_SYSTEM_CS_REQ_ALLDATA", Value = 1)]
        EQUIP_SYSTEM_CS_REQ_ALLDATA = 1,
        [ProtoEnum(Name = "EQUIP_SYSTEM_SC_SEND_ALLDATA", Value = 1)]
        EQUIP_SYSTEM_SC_SEND_ALLDATA = 1,
        [ProtoEnum(Name = "EQUIP_SYSTEM_SC_UPDATE_ONEDATE", Value = 2)]
        EQUIP_SYSTEM_SC_UPDATE_ONEDATE = 2,
        [ProtoEnum(Name = "EQUIP_SYSTEM_SC_UPDATE_LEACHNUM", Value = 3)]
        EQUIP_SYSTEM_SC_UPDATE_LEACHNUM = 3,
        [ProtoEnum(Name = "EQUIP_SYSTEM_CS_REQUEST_LEACH", Value = 4)]
        EQUIP_SYSTEM_CS_REQUEST_LEACH = 4,
        [ProtoEnum(Name = "EQUIP_SYSTEM_SC_REQUEST_LEACH_RET", Value = 4)]
        EQUIP_SYSTEM_SC_REQUEST_LEACH_RET = 4,
        [ProtoEnum(Name = "EQUIP_SYSTEM_CS_REQUEST_BREAK", Value = 5)]
        EQUIP_SYSTEM_CS_REQUEST_BREAK = 5,
        [ProtoEnum(Name = "EQUIP_SYSTEM_CS_REQUEST_CHANGEPROP", Value = 6)]
        EQUIP_SYSTEM_CS_REQUEST_CHANGEPROP = 6,
        [ProtoEnum(Name = "EQUIP_SYSTEM_SC_REQUEST_CHANGEPROP", Value = 6)]
        EQUIP_SYSTEM_SC_REQUEST_CHANGEPROP = 6,
        [ProtoEnum(Name = "EQUIP_SYSTEM_CS_REQUEST_UPLEV", Value = 7)]
        EQUIP_SYSTEM_CS_REQUEST_UPLEV = 7,
        [ProtoEnum(Name = "EQUIP_SYSTEM_CS_REPLACE_PROP", Value = 8)]
        EQUIP_SYSTEM_CS_REPLACE_PROP = 8,
        [ProtoEnum(Name = "EQUIP_SYSTEM_SC_REPLACE_PROP", Value = 8)]
        EQUIP_SYSTEM_SC_REPLACE_PROP = 8,
        /// <summary>
        /// WORLD_BOSS runs from 1 to 12, mostly as pairs: 1 to 5, 8, and 10 to 12 have both a CS
        /// and an SC name.
        /// </summary>
        [ProtoEnum(Name = "WORLD_BOSS_CS_ENTER_MAP", Value = 1)]
        WORLD_BOSS_CS_ENTER_MAP = 1,
        [ProtoEnum(Name = "WORLD_BOSS_SC_ENTER_MAP", Value = 1)]
        WORLD_BOSS_SC_ENTER_MAP = 1,
        [ProtoEnum(Name = "WORLD_BOSS_CS_OUT_MAP", Value = 2)]
        WORLD_BOSS_CS_OUT_MAP = 2,
        [ProtoEnum(Name = "WORLD_BOSS_SC_OUT_MAP", Value = 2)]
        WORLD_BOSS_SC_OUT_MAP = 2,
        [ProtoEnum(Name = "WORLD_BOSS_CS_START_BATTLE", Value = 3)]
        WORLD_BOSS_CS_START_BATTLE = 3,
        [ProtoEnum(Name = "WORLD_BOSS_SC_START_BATTLE_RET", Value = 3)]
        WORLD_BOSS_SC_START_BATTLE_RET = 3,
        [ProtoEnum(Name = "WORLD_BOSS_CS_END_BATTLE", Value = 4)]
        WORLD_BOSS_CS_END_BATTLE = 4,
        [ProtoEnum(Name = "WORLD_BOSS_SC_END_BATTLE_RET", Value = 4)]
        WORLD_BOSS_SC_END_BATTLE_RET = 4,
        [ProtoEnum(Name = "WORLD_BOSS_CS_GET_BOSS_AWARD", Value = 5)]
        WORLD_BOSS_CS_GET_BOSS_AWARD = 5,
        [ProtoEnum(Name = "WORLD_BOSS_SC_GET_BOSS_AWARD", Value = 5)]
        WORLD_BOSS_SC_GET_BOSS_AWARD = 5,
        /// <summary>
        /// SEND_KILL_AWARD at 6 is an SC name alone. UPDATE_KILL_RANK at 7 and UPDATE_BOSS_DATA at
        /// 9 carry neither CS nor SC, and nothing else in this group uses 7 or 9.
        /// </summary>
        [ProtoEnum(Name = "WORLD_BOSS_SC_SEND_KILL_AWARD", Value = 6)]
        WORLD_BOSS_SC_SEND_KILL_AWARD = 6,
        [ProtoEnum(Name = "WORLD_BOSS_UPDATE_KILL_RANK", Value = 7)]
        WORLD_BOSS_UPDATE_KILL_RANK = 7,
        [ProtoEnum(Name = "WORLD_BOSS_CS_ADD_BOSS_DAMAGE", Value = 8)]
        WORLD_BOSS_CS_ADD_BOSS_DAMAGE = 8,
        [ProtoEnum(Name = "WORLD_BOSS_SC_ADD_BOSS_DAMAGE", Value = 8)]
        WORLD_BOSS_SC_ADD_BOSS_DAMAGE = 8,
        [ProtoEnum(Name = "WORLD_BOSS_UPDATE_BOSS_DATA", Value = 9)]
        WORLD_BOSS_UPDATE_BOSS_DATA = 9,
        [ProtoEnum(Name = "WORLD_BOSS_CS_BUY_BOSS_ATTNUM", Value = 10)]
        WORLD_BOSS_CS_BUY_BOSS_ATTNUM = 10,
        [ProtoEnum(Name = "WORLD_BOSS_SC_BUY_BOSS_ATTNUM", Value = 10)]
        WORLD_BOSS_SC_BUY_BOSS_ATTNUM = 10,
        [ProtoEnum(Name = "WORLD_BOSS_CS_REQ_BOSSACTIVE_INFO", Value = 11)]
        WORLD_BOSS_CS_REQ_BOSSACTIVE_INFO = 11,
        [ProtoEnum(Name = "WORLD_BOSS_SC_REQ_BOSSACTIVE_INFO", Value = 11)]
        WORLD_BOSS_SC_REQ_BOSSACTIVE_INFO = 11,
        [ProtoEnum(Name = "WORLD_BOSS_CS_REQ_CLEAR_CD", Value = 12)]
        WORLD_BOSS_CS_REQ_CLEAR_CD = 12,
        [ProtoEnum(Name = "WORLD_BOSS_SC_REQ_CLEAR_CD", Value = 12)]
        WORLD_BOSS_SC_REQ_CLEAR_CD = 12,
        /// <summary>
        /// CROSS_SERVER runs from 1 to 27. ACCEPT_RET at 1 carries neither CS nor SC and is the
        /// only name in this group on 1.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_ACCEPT_RET", Value = 1)]
        CROSS_SERVER_ACCEPT_RET = 1,
        [ProtoEnum(Name = "CROSS_SERVER_CS_LOGIN", Value = 2)]
        CROSS_SERVER_CS_LOGIN = 2,
        [ProtoEnum(Name = "CROSS_SERVER_SC_LOGIN", Value = 2)]
        CROSS_SERVER_SC_LOGIN = 2,
        /// <summary>
        /// At 3 the second name is SS_SIGNUP, not an SC name. It shares 3 with CS_SIGNUP the way
        /// the pairs above share their numbers.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_CS_SIGNUP", Value = 3)]
        CROSS_SERVER_CS_SIGNUP = 3,
        [ProtoEnum(Name = "CROSS_SERVER_SS_SIGNUP", Value = 3)]
        CROSS_SERVER_SS_SIGNUP = 3,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCROSSINFO", Value = 4)]
        CROSS_SERVER_CS_REQCROSSINFO = 4,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQCROSSINFO", Value = 4)]
        CROSS_SERVER_SC_REQCROSSINFO = 4,
        /// <summary>
        /// REQCITYINFO at 5 and REQCITYBATTLE at 6 are pairs. At 7 the CS name SUBBATTLEREZULT
        /// pairs with the SC name RETBATTLEREZULT.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCITYINFO", Value = 5)]
        CROSS_SERVER_CS_REQCITYINFO = 5,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQCITYINFO", Value = 5)]
        CROSS_SERVER_SC_REQCITYINFO = 5,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCITYBATTLE", Value = 6)]
        CROSS_SERVER_CS_REQCITYBATTLE = 6,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQCITYBATTLE", Value = 6)]
        CROSS_SERVER_SC_REQCITYBATTLE = 6,
        [ProtoEnum(Name = "CROSS_SERVER_CS_SUBBATTLEREZULT", Value = 7)]
        CROSS_SERVER_CS_SUBBATTLEREZULT = 7,
        [ProtoEnum(Name = "CROSS_SERVER_SC_RETBATTLEREZULT", Value = 7)]
        CROSS_SERVER_SC_RETBATTLEREZULT = 7,
        /// <summary>
        /// SEND_TIPSSHOW at 8 is an SC name alone. REQCHAGEDEFCITY at 9, REQBUYATTNUM at 10 and
        /// REQCROSSCHATINFO at 11 are pairs.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_SC_SEND_TIPSSHOW", Value = 8)]
        CROSS_SERVER_SC_SEND_TIPSSHOW = 8,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCHAGEDEFCITY", Value = 9)]
        CROSS_SERVER_CS_REQCHAGEDEFCITY = 9,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQCHAGEDEFCITY", Value = 9)]
        CROSS_SERVER_SC_REQCHAGEDEFCITY = 9,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQBUYATTNUM", Value = 10)]
        CROSS_SERVER_CS_REQBUYATTNUM = 10,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQBUYATTNUM", Value = 10)]
        CROSS_SERVER_SC_REQBUYATTNUM = 10,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCROSSCHATINFO", Value = 11)]
        CROSS_SERVER_CS_REQCROSSCHATINFO = 11,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQCROSSCHATINFO", Value = 11)]
        CROSS_SERVER_SC_REQCROSSCHATINFO = 11,
        /// <summary>
        /// At 12 the CS name SENDCROSSCHATINFO pairs with the SC name ADDCROSSCHATINFO. CROSSRECORD
        /// at 13 pairs REQ and RET names.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_CS_SENDCROSSCHATINFO", Value = 12)]
        CROSS_SERVER_CS_SENDCROSSCHATINFO = 12,
        [ProtoEnum(Name = "CROSS_SERVER_SC_ADDCROSSCHATINFO", Value = 12)]
        CROSS_SERVER_SC_ADDCROSSCHATINFO = 12,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCROSSRECORD", Value = 13)]
        CROSS_SERVER_CS_REQCROSSRECORD = 13,
        [ProtoEnum(Name = "CROSS_SERVER_SC_RETCROSSRECORD", Value = 13)]
        CROSS_SERVER_SC_RETCROSSRECORD = 13,
        /// <summary>
        /// REQCROSSRANKLIST at 14 is a pair and CITYCHANGE at 15 an SC name alone. GETCROSSAWARD at
        /// 16 and SETHOLEDUP at 17 are pairs, and IMAGEDIE at 18 is an SC name alone.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQCROSSRANKLIST", Value = 14)]
        CROSS_SERVER_CS_REQCROSSRANKLIST = 14,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQCROSSRANKLIST", Value = 14)]
        CROSS_SERVER_SC_REQCROSSRANKLIST = 14,
        [ProtoEnum(Name = "CROSS_SERVER_SC_CITYCHANGE", Value = 15)]
        CROSS_SERVER_SC_CITYCHANGE = 15,
        [ProtoEnum(Name = "CROSS_SERVER_CS_GETCROSSAWARD", Value = 16)]
        CROSS_SERVER_CS_GETCROSSAWARD = 16,
        [ProtoEnum(Name = "CROSS_SERVER_SC_GETCROSSAWARD", Value = 16)]
        CROSS_SERVER_SC_GETCROSSAWARD = 16,
        [ProtoEnum(Name = "CROSS_SERVER_CS_SETHOLEDUP", Value = 17)]
        CROSS_SERVER_CS_SETHOLEDUP = 17,
        [ProtoEnum(Name = "CROSS_SERVER_SC_SETHOLEDUP", Value = 17)]
        CROSS_SERVER_SC_SETHOLEDUP = 17,
        [ProtoEnum(Name = "CROSS_SERVER_SC_IMAGEDIE", Value = 18)]
        CROSS_SERVER_SC_IMAGEDIE = 18,
        /// <summary>
        /// HONGDIANTISHI at 19 is a pair. UPDATE_LEADER at 20 and UPDATE_NOTICE at 21 are SC names
        /// alone, and CHANGE_NOTICE at 22 is a pair.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_CS_HONGDIANTISHI", Value = 19)]
        CROSS_SERVER_CS_HONGDIANTISHI = 19,
        [ProtoEnum(Name = "CROSS_SERVER_SC_HONGDIANTISHI", Value = 19)]
        CROSS_SERVER_SC_HONGDIANTISHI = 19,
        [ProtoEnum(Name = "CROSS_SERVER_SC_UPDATE_LEADER", Value = 20)]
        CROSS_SERVER_SC_UPDATE_LEADER = 20,
        [ProtoEnum(Name = "CROSS_SERVER_SC_UPDATE_NOTICE", Value = 21)]
        CROSS_SERVER_SC_UPDATE_NOTICE = 21,
        [ProtoEnum(Name = "CROSS_SERVER_CS_CHANGE_NOTICE", Value = 22)]
        CROSS_SERVER_CS_CHANGE_NOTICE = 22,
        [ProtoEnum(Name = "CROSS_SERVER_SC_CHANGE_NOTICE", Value = 22)]
        CROSS_SERVER_SC_CHANGE_NOTICE = 22,
        /// <summary>
        /// REQ_TASK_LIST at 23 and REQ_TASK_AWARD at 24 are pairs. UPDATE_TASK_STATE at 25 is an SC
        /// name alone.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQ_TASK_LIST", Value = 23)]
        CROSS_SERVER_CS_REQ_TASK_LIST = 23,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQ_TASK_LIST", Value = 23)]
        CROSS_SERVER_SC_REQ_TASK_LIST = 23,
        [ProtoEnum(Name = "CROSS_SERVER_CS_REQ_TASK_AWARD", Value = 24)]
        CROSS_SERVER_CS_REQ_TASK_AWARD = 24,
        [ProtoEnum(Name = "CROSS_SERVER_SC_REQ_TASK_AWARD", Value = 24)]
        CROSS_SERVER_SC_REQ_TASK_AWARD = 24,
        [ProtoEnum(Name = "CROSS_SERVER_SC_UPDATE_TASK_STATE", Value = 25)]
        CROSS_SERVER_SC_UPDATE_TASK_STATE = 25,
        /// <summary>
        /// MYSELFDIE at 26 and SEND_CROSSNUM at 27 are SC names alone. 27 is the last number in the
        /// grouped members, and everything after this line gives a second name to a number or
        /// borrows one.
        /// </summary>
        [ProtoEnum(Name = "CROSS_SERVER_SC_MYSELFDIE", Value = 26)]
        CROSS_SERVER_SC_MYSELFDIE = 26,
        [ProtoEnum(Name = "CROSS_SERVER_SC_SEND_CROSSNUM", Value = 27)]
        CROSS_SERVER_SC_SEND_CROSSNUM = 27,

        // Names the managers use for ids above (same numbers), the module ids some of them pass
        // as a command type, and None/Main/NormalCmd/Proxy: a reply id of 0 (the reply comes as the request id).
        [ProtoEnum(Name = "CMD_FACTION", Value = (int)CmdRootType.CMD_ROOT_FACTION)]
        CMD_FACTION = (int)CmdRootType.CMD_ROOT_FACTION,
        /// <summary>
        /// SYSTEM_CS and CMD_FACTION both take CmdRootType.CMD_ROOT_FACTION, so they are equal, and
        /// they also equal any message member with the same number. An initializer of another enum
        /// type needs the cast, and ProtoEnum's Value is an int, so both places cast. If
        /// CmdRootType is renumbered, these two follow it.
        /// </summary>
        [ProtoEnum(Name = "SYSTEM_CS", Value = (int)CmdRootType.CMD_ROOT_FACTION)]
        SYSTEM_CS = (int)CmdRootType.CMD_ROOT_FACTION,
        /// <summary>
        /// ROOTSYSTEM without a suffix takes CmdRootType.CMD_ROOT_ACTIVITY, a different source from
        /// CMD_FACTION and SYSTEM_CS. Its value has no link to the ROOTSYSTEM_ members above, whose
        /// numbers come from their own literals.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM", Value = (int)CmdRootType.CMD_ROOT_ACTIVITY)]
        ROOTSYSTEM = (int)CmdRootType.CMD_ROOT_ACTIVITY,
        /// <summary>
        /// None, Main, NormalCmd and Proxy are all 0, which is default(CmdMainType): the value of
        /// an unassigned field or a new array element. Every literal member above is at least 1, so
        /// 0 matches these four names and any CmdRootType-based member that happens to be 0.
        /// </summary>
        [ProtoEnum(Name = "None", Value = 0)]
        None = 0,
        [ProtoEnum(Name = "Main", Value = 0)]
        Main = 0,
        [ProtoEnum(Name = "NormalCmd", Value = 0)]
        NormalCmd = 0,
        /// <summary>
        /// Because all four zero names are equal, CmdMainType.None == CmdMainType.Proxy is true.
        /// Once the value is stored, which of the four a call site wrote can no longer be
        /// recovered.
        /// </summary>
        [ProtoEnum(Name = "Proxy", Value = 0)]
        Proxy = 0,
        /// <summary>
        /// A second name for 5 beside ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO, spelled PRESNT like the
        /// SC names. It uses the literal 5 rather than a reference, so if the PRSENT member were
        /// renumbered this one would stay at 5.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_SEVENDAY_PRESNT_INFO", Value = 5)]
        ROOTSYSTEM_CS_SEVENDAY_PRESNT_INFO = 5,
        /// <summary>
        /// A second name for 84, spelled STATR, beside ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN. Like the
        /// PRESNT alias above, it repeats the literal and does not follow the original if that
        /// member moves.
        /// </summary>
        [ProtoEnum(Name = "ROOTSYSTEM_CS_STATR_LUCKY_ZHUANPAN", Value = 84)]
        ROOTSYSTEM_CS_STATR_LUCKY_ZHUANPAN = 84,
        /// <summary>
        /// Equal to ROOTRANK_CS_LEAGUEPOWERRANK_REQ, both 5, through a literal. It also equals
        /// ROOTLOGIN_CS_MAIN_USERCREATE and every other member on 5.
        /// </summary>
        [ProtoEnum(Name = "ROOTRANK_CS_HEROPOWERRANK_REQ", Value = 5)]
        ROOTRANK_CS_HEROPOWERRANK_REQ = 5,
        /// <summary>
        /// Equal to ROOTRANK_CS_LEAGUEARENA_REQ, both 3, so a switch cannot list this name and that
        /// one as separate cases.
        /// </summary>
        [ProtoEnum(Name = "ROOTRANK_CS_ROOTRANK_WEAPONRANK_REQ", Value = 3)]
        ROOTRANK_CS_ROOTRANK_WEAPONRANK_REQ = 3,
        /// <summary>
        /// The literal 1 makes this equal to ROOTRANK_SC_LEAGUELEV_RET, and equally to
        /// ROOTLOGIN_SC_MAIN_SERVERVER and every other member on 1.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEV_ARENAAWARD_RET", Value = 1)]
        GAMESERVER_SC_ROOTRANK_LEV_ARENAAWARD_RET = 1,
        /// <summary>
        /// 3 matches ROOTRANK_SC_LEAGUEARENA_RET, and also ROOTRANK_CS_ROOTRANK_WEAPONRANK_REQ two
        /// members above, so the CS and SC WEAPONRANK names share a number as the group's pairs do.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_ROOTRANK_WEAPONRANK_RET", Value = 3)]
        GAMESERVER_SC_ROOTRANK_ROOTRANK_WEAPONRANK_RET = 3,
        /// <summary>
        /// 5 matches ROOTRANK_SC_LEAGUEPOWERRANK_RET and ROOTRANK_CS_HEROPOWERRANK_REQ above. This
        /// is the last literal alias; the names after it reference the member they copy.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_POWERARENA_RET", Value = 5)]
        GAMESERVER_SC_ROOTRANK_POWERARENA_RET = 5,
        /// <summary>
        /// From here on the value is read from the named member. Inside an enum body another member
        /// counts as its underlying int, so the initializer needs no cast, but the attribute
        /// argument sees a CmdMainType and casts to int. This one is 2, and it moves if
        /// ROOTPVP_SC_ARENACHALLENGELIST_RETURN is renumbered.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENACHALLENGELIST_RETURN", Value = (int)ROOTPVP_SC_ARENACHALLENGELIST_RETURN)]
        GAMESERVER_SC_ROOTPVP_ARENACHALLENGELIST_RETURN = ROOTPVP_SC_ARENACHALLENGELIST_RETURN,
        /// <summary>
        /// Copies 23 from ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM. 23 is also ROOTFRIEND_CS_BATTLE and
        /// ROOTPACKETITEM_SC_STREN_EQUIP_RET, so this name compares equal to both.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_BUYLISTNUM", Value = (int)ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM)]
        GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_BUYLISTNUM = ROOTPVP_SC_ARENACHALLENGE_BUYLISTNUM,
        /// <summary>
        /// Copies 21 from ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM. It also equals
        /// ROOTFRIEND_CS_AGREE_ALL_APP and ROOTDDHERO_CS_CHANGE_HERO.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_ENEMY_NUM", Value = (int)ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM)]
        GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_ENEMY_NUM = ROOTPVP_SC_ARENACHALLENGE_ENEMY_NUM,
        /// <summary>
        /// Copies 22 from ROOTPVP_SC_ARENACHALLENGE_NUM. It also equals ROOTFRIEND_CS_FRESH_LIST
        /// and ROOTDDHERO_CS_HERO_RESOLVEMY.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_NUM", Value = (int)ROOTPVP_SC_ARENACHALLENGE_NUM)]
        GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_NUM = ROOTPVP_SC_ARENACHALLENGE_NUM,
        /// <summary>
        /// Copies 17 from ROOTPVP_SC_ARENACHALLENGE_RESULT_RET, a value also held by
        /// ROOTFRIEND_CS_LOOK_DETAIL_INFO and ROOTHERO_CS_LEARN_FINAL_SKILL.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RESULT_RET", Value = (int)ROOTPVP_SC_ARENACHALLENGE_RESULT_RET)]
        GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RESULT_RET = ROOTPVP_SC_ARENACHALLENGE_RESULT_RET,
        /// <summary>
        /// Copies 3 from ROOTPVP_SC_ARENACHALLENGE_RETURN, so it also equals
        /// ROOTLOGIN_SC_FORBID_ENDTIME and ROOTBEAUTY_CS_CHANMIAN.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RETURN", Value = (int)ROOTPVP_SC_ARENACHALLENGE_RETURN)]
        GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RETURN = ROOTPVP_SC_ARENACHALLENGE_RETURN,
        /// <summary>
        /// Copies 32 from ROOTPVP_SC_ARENA_GET_REWARD_RET. It also equals
        /// ROOTPACKETITEM_SC_UPDATE_GEMSTONE_INFO and ROOTSYSTEM_SC_CYCLE_RECHARGE_INFO.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_ARENA_GET_REWARD_RET", Value = (int)ROOTPVP_SC_ARENA_GET_REWARD_RET)]
        GAMESERVER_SC_ROOTPVP_ARENA_GET_REWARD_RET = ROOTPVP_SC_ARENA_GET_REWARD_RET,
        /// <summary>
        /// Copies 4 from ROOTPVP_SC_BUYARENACOUNT_RETURN, the same value as
        /// ROOTLOGIN_SC_MAIN_LISTNUM.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_BUYARENACOUNT_RETURN", Value = (int)ROOTPVP_SC_BUYARENACOUNT_RETURN)]
        GAMESERVER_SC_ROOTPVP_BUYARENACOUNT_RETURN = ROOTPVP_SC_BUYARENACOUNT_RETURN,
        /// <summary>
        /// Copies 26 from ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN, equal to ROOTFRIEND_CS_OPEN_MYSTREE
        /// and ROOTPACKETITEM_CS_ONE_STREN_EQUIP.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_BUYWEEKARENACOUNT_RETURN", Value = (int)ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN)]
        GAMESERVER_SC_ROOTPVP_BUYWEEKARENACOUNT_RETURN = ROOTPVP_SC_BUYWEEKARENACOUNT_RETURN,
        /// <summary>
        /// Copies 5 from ROOTPVP_SC_GETARENAAWARD_RETURN, the same as
        /// GAMESERVER_SC_ROOTRANK_POWERARENA_RET and ROOTLOGIN_CS_MAIN_USERCREATE.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_GETARENAAWARD_RETURN", Value = (int)ROOTPVP_SC_GETARENAAWARD_RETURN)]
        GAMESERVER_SC_ROOTPVP_GETARENAAWARD_RETURN = ROOTPVP_SC_GETARENAAWARD_RETURN,
        /// <summary>
        /// Copies 6 from ROOTPVP_SC_GETARENACHEST_RETURN, which has no CS partner in ROOTPVP. 6 is
        /// also ROOTLOGIN_CS_MAIN_USERLOGINONLY.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_GETARENACHEST_RETURN", Value = (int)ROOTPVP_SC_GETARENACHEST_RETURN)]
        GAMESERVER_SC_ROOTPVP_GETARENACHEST_RETURN = ROOTPVP_SC_GETARENACHEST_RETURN,
        /// <summary>
        /// Copies 28 from ROOTPVP_SC_GETWEEKARENAAWARD_RETURN, equal to
        /// ROOTFRIEND_CS_OPEN_MYSFRUIT.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_GETWEEKARENAAWARD_RETURN", Value = (int)ROOTPVP_SC_GETWEEKARENAAWARD_RETURN)]
        GAMESERVER_SC_ROOTPVP_GETWEEKARENAAWARD_RETURN = ROOTPVP_SC_GETWEEKARENAAWARD_RETURN,
        /// <summary>
        /// Copies 29 from ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN, equal to
        /// ROOTFRIEND_CS_ACTIVE_FRUIT.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_GETWEEKARENAWEEKAWARD_RETURN", Value = (int)ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN)]
        GAMESERVER_SC_ROOTPVP_GETWEEKARENAWEEKAWARD_RETURN = ROOTPVP_SC_GETWEEKARENAWEEKAWARD_RETURN,
        /// <summary>
        /// Copies 7 from ROOTPVP_SC_GETWEEKARENA_RETURN. 7 is also ROOTHERO_CS_HERO_RESOLVE and
        /// GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_OLDRET below.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_GETWEEKARENA_RETURN", Value = (int)ROOTPVP_SC_GETWEEKARENA_RETURN)]
        GAMESERVER_SC_ROOTPVP_GETWEEKARENA_RETURN = ROOTPVP_SC_GETWEEKARENA_RETURN,
        /// <summary>
        /// Copies 33 from ROOTPVP_SC_RANKPVPCHALLENGE_RETURN, the highest ROOTPVP number, also held
        /// by ROOTPACKETITEM_CS_ADD_GEMSTONE_PACKET.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_RANKPVPCHALLENGE_RETURN", Value = (int)ROOTPVP_SC_RANKPVPCHALLENGE_RETURN)]
        GAMESERVER_SC_ROOTPVP_RANKPVPCHALLENGE_RETURN = ROOTPVP_SC_RANKPVPCHALLENGE_RETURN,
        /// <summary>
        /// Copies 19 from ROOTPVP_SC_WAR_REPORT_ADD, equal to ROOTFRIEND_SC_UPDATE_FRIEND_POINT and
        /// ROOTPACKETITEM_SC_UPDATE_SOUL.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_WAR_REPORT_ADD", Value = (int)ROOTPVP_SC_WAR_REPORT_ADD)]
        GAMESERVER_SC_ROOTPVP_WAR_REPORT_ADD = ROOTPVP_SC_WAR_REPORT_ADD,
        /// <summary>
        /// Copies 25 from ROOTPVP_SC_WEEKARENACHALLENGE_NUM, equal to ROOTFRIEND_CS_GET.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_NUM", Value = (int)ROOTPVP_SC_WEEKARENACHALLENGE_NUM)]
        GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_NUM = ROOTPVP_SC_WEEKARENACHALLENGE_NUM,
        /// <summary>
        /// Copies 27 from ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET, equal to
        /// ROOTFRIEND_CS_GET_MYSTREE.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RESULT_RET", Value = (int)ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET)]
        GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RESULT_RET = ROOTPVP_SC_WEEKARENACHALLENGE_RESULT_RET,
        /// <summary>
        /// Copies 8 from ROOTPVP_SC_WEEKARENACHALLENGE_RETURN, equal to ROOTBEAUTY_CS_LEARN_TIANFU
        /// and to GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKE below.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RETURN", Value = (int)ROOTPVP_SC_WEEKARENACHALLENGE_RETURN)]
        GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RETURN = ROOTPVP_SC_WEEKARENACHALLENGE_RETURN,
        /// <summary>
        /// Copies 24 from ROOTPVP_SC_WEEKWAR_REPORT_ADD, equal to ROOTFRIEND_CS_REFUSE.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTPVP_WEEKWAR_REPORT_ADD", Value = (int)ROOTPVP_SC_WEEKWAR_REPORT_ADD)]
        GAMESERVER_SC_ROOTPVP_WEEKWAR_REPORT_ADD = ROOTPVP_SC_WEEKWAR_REPORT_ADD,
        /// <summary>
        /// The value is taken from ROOTRANK_SC_LEAGUEWEEKARENA_RET, so this member is 4.
        /// ROOTRANK_SC_LEAGUEARENA_RET is 3, so the two are not equal.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEAGUEARENA_RET", Value = (int)ROOTRANK_SC_LEAGUEWEEKARENA_RET)]
        GAMESERVER_SC_ROOTRANK_LEAGUEARENA_RET = ROOTRANK_SC_LEAGUEWEEKARENA_RET,
        /// <summary>
        /// Copies 10 from ROOTRANK_SC_LEAGUEDANMU_SEND, equal to ROOTBEAUTY_CS_JINJIE.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEAGUEDANMU_SEND", Value = (int)ROOTRANK_SC_LEAGUEDANMU_SEND)]
        GAMESERVER_SC_ROOTRANK_LEAGUEDANMU_SEND = ROOTRANK_SC_LEAGUEDANMU_SEND,
        /// <summary>
        /// Copies 8 from ROOTRANK_SC_LEAGUEWEEKARENA_LIKE, whose CS partner is spelled
        /// LEAGUEWEEKAREAN_LIKE. This name follows the SC spelling.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKE", Value = (int)ROOTRANK_SC_LEAGUEWEEKARENA_LIKE)]
        GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKE = ROOTRANK_SC_LEAGUEWEEKARENA_LIKE,
        /// <summary>
        /// Copies 9 from ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET, equal to ROOTHERO_CS_HERO_EVOLVE.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKEGET", Value = (int)ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET)]
        GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_LIKEGET = ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET,
        /// <summary>
        /// Copies 7 from ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET. That is 7 rather than 4, the number of
        /// ROOTRANK_SC_LEAGUEWEEKARENA_RET.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_OLDRET", Value = (int)ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET)]
        GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_OLDRET = ROOTRANK_SC_LEAGUEWEEKARENA_OLDRET,
        /// <summary>
        /// Copies 6 from ROOTRANK_SC_LEAGUEWEEKRANK_RET. This is the last member, and like the
        /// other referencing aliases it moves if its source is renumbered.
        /// </summary>
        [ProtoEnum(Name = "GAMESERVER_SC_ROOTRANK_LEAGUEWEEKRANK_RET", Value = (int)ROOTRANK_SC_LEAGUEWEEKRANK_RET)]
        GAMESERVER_SC_ROOTRANK_LEAGUEWEEKRANK_RET = ROOTRANK_SC_LEAGUEWEEKRANK_RET,
    }
}
