/*
 * Declares protobuf-net message contracts for several game features: a weekly arena listing, a
 * challenge mode with a list refresh and a daily award, a chest challenge with inspire and award
 * calls, rank war reports, a job-change result and requirement update, a yesterday-ranking
 * request, and level-ranking chest rewards. Each class only holds data. ProtoMember tags fix the
 * field numbers on the wire, IsRequired members are written even at their zero value, and optional
 * members with a DefaultValue are left out when they equal it. Every class implements IExtensible,
 * so fields with undeclared tags that are read into an instance are kept in a lazily created
 * extension object and written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Meta;
using pb = global::ProtoBuf;

namespace HeroEraProto
{
    #region 周冠军	


    /// <summary>
    /// 周榜信息返回
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeekArenaListReturn")]
    public class WeekArenaListReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backs retcode, which is tag 1 and required, so it is written even when zero. A zero
        /// costs two bytes: the key 0x08, which is (1 &lt;&lt; 3) | varint wire type 0, and the
        /// value 0x00.
        /// </summary>
        private int _retcode;
        /// <summary>
        /// The int fields from here to _old_score back the optional tags 2 through 12. Each starts
        /// at 0, and 0 is also each one's DefaultValue, so a zero is never written and a missing
        /// tag reads back as 0. A receiver therefore cannot tell a value sent as zero from one that
        /// was not sent.
        /// </summary>
        private int _create_time;
        private int _award_flag;
        private int _weekaward_flag;
        private int _remain_count;
        private int _buy_count;
        private int _nscore;
        private int _nrank;
        private int _npower;
        private int _nwin_num;
        private int _nlose_num;
        private int _old_score;
        /// <summary>
        /// Starts null and is set only through GetExtensionObject. protobuf-net keeps fields with
        /// undeclared tags here when reading and writes them again when serializing, so a message
        /// passed through unchanged keeps data this contract does not name.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created up front, so data_1 never returns null and protobuf-net fills it by
        /// calling Add on this same list. Deserializing into an instance that already holds reports
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WeekWarReport> _data_1 = new global::System.Collections.Generic.List<WeekWarReport>();
        /// <summary>
        /// Same pattern as _data_1, but holds the tag 14 entries. It is also appended to on read
        /// and can only be emptied through the list itself.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AraneWeekRankProp> _data_2 = new global::System.Collections.Generic.List<AraneWeekRankProp>();

        /// <summary>
        /// Explicit interface implementation, so it can only be reached through an IExtensible
        /// reference. protobuf-net calls it with createIfMissing true when it must store unknown
        /// fields, and with false when it only reads them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref so Extensible can create the extension object on first
            // demand and store it back into this instance. With createIfMissing false and nothing
            // stored yet, no object is created.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement writes an int as a plain varint. For example, 300 becomes 0xAC 0x02,
        /// while any negative value takes ten bytes. Negative codes therefore cost more space but
        /// still decode correctly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }

        /// <summary>
        /// Optional with DefaultValue 0. protobuf-net omits the field when it equals 0, and on read
        /// the property keeps the backing field's initial value, which is also 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"award_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int award_flag
        {
            get { return _award_flag; }
            set { _award_flag = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"weekaward_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weekaward_flag
        {
            get { return _weekaward_flag; }
            set { _weekaward_flag = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"remain_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remain_count
        {
            get { return _remain_count; }
            set { _remain_count = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buy_count
        {
            get { return _buy_count; }
            set { _buy_count = value; }
        }

        /// <summary>
        /// nscore, nrank and npower follow the same optional-int rule. After decoding, a real value
        /// of 0 and a missing field look the same, so 0 cannot carry a separate meaning of its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nscore
        {
            get { return _nscore; }
            set { _nscore = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nrank
        {
            get { return _nrank; }
            set { _nrank = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"npower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npower
        {
            get { return _npower; }
            set { _npower = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"nwin_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nwin_num
        {
            get { return _nwin_num; }
            set { _nwin_num = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"nlose_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nlose_num
        {
            get { return _nlose_num; }
            set { _nlose_num = value; }
        }

        /// <summary>
        /// Tag 12 as a varint gives the key byte 0x60, which is (12 &lt;&lt; 3) | 0. Tags up to 15
        /// fit in a one-byte key, and tags 16 and above need two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"old_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int old_score
        {
            get { return _old_score; }
            set { _old_score = value; }
        }

        /// <summary>
        /// Repeated message field: each WeekWarReport is written in list order as its own
        /// length-delimited entry under key 0x6A, which is (13 &lt;&lt; 3) | 2. An empty list
        /// writes nothing. There is no setter, so callers change the contents through the list that
        /// is returned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name = @"data_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeekWarReport> data_1
        {
            get { return _data_1; }
        }

        /// <summary>
        /// Entries go out under key 0x72, which is (14 &lt;&lt; 3) | 2. Items read back are added
        /// in the order they appear on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name = @"data_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AraneWeekRankProp> data_2
        {
            get { return _data_2; }
        }
    }
   
    #endregion

    #region 三十人屠杀
    /// <summary>
    /// 挑战女神庙
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyKillChallengeRequest")]
    public class DailyKillChallengeRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// league_id is the only payload and is required, so even a zero id is sent as 0x08 0x00.
        /// </summary>
        private int _league_id;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int league_id
        {
            get { return _league_id; }
            set { _league_id = value; }
        }
    }

    /// <summary>
    /// 挑战女神庙
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyKillChallengeReturn")]
    public class DailyKillChallengeReturn : global::ProtoBuf.IExtensible
    {
        private int _retcode;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly list that is appended to on read. It is tag 2, encoded as repeated
        /// length-delimited PVPCampProp entries.
        /// </summary>
        private readonly List<PVPCampProp> _camp = new global::System.Collections.Generic.List<PVPCampProp>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same lazy extension lookup as in the other contracts; the ref lets a newly created
            // object persist on this instance.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"camp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PVPCampProp> camp
        {
            get { return _camp; }
        }
    }

    /// <summary>
    /// 挑战女神庙 战斗结果
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PVPWarOperateReturn")]
    public class PVPWarOperateReturn : global::ProtoBuf.IExtensible
    {
        private int _retcode;
        /// <summary>
        /// Starts at default(PVPWarResult), the enum member whose underlying value is 0, until a
        /// value is assigned or read.
        /// </summary>
        private PVPWarResult _result;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly WarData list bound to tag 2 below. Reading into a reused instance adds to any
        /// entries already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarData> _data = new global::System.Collections.Generic.List<WarData>();

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }

        /// <summary>
        /// Tag 2 is the WarData list and tag 3 is the result. protobuf-net writes members in tag
        /// order, so the order in which they are declared in the class does not matter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WarData> data
        {
            get { return _data; }
        }

        /// <summary>
        /// An enum with TwosComplement is written as the varint of its underlying integer. A value
        /// equal to the DefaultValue member is left out, and when tag 3 is missing the property
        /// keeps _result's current value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PVPWarResult.pvp_war_result_Fingting)]
        public PVPWarResult result
        {
            get { return _result; }
            set { _result = value; }
        }
    }

    /// <summary>
    /// 刷新女神庙名人榜
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateDailyKillListRequest")]
    public class UpdateDailyKillListRequest : pb::IExtensible
    {
        /// <summary>
        /// No fields are declared, so a fresh instance serializes to zero bytes. Only extension
        /// data kept from an earlier read would produce any output.
        /// </summary>
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 刷新女神庙名人榜结果
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateDailyKillListReturn")]
    public class UpdateDailyKillListReturn : pb::IExtensible
    {
        /// <summary>
        /// The only payload is retcode at tag 1. Being required, it is sent even when 0.
        /// </summary>
        private int _retcode;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
    }

    /// <summary>
    /// 领取每日奖励
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetDailyKillAwardRequest")]
    public class GetDailyKillAwardRequest : pb::IExtensible
    {
        /// <summary>
        /// Like UpdateDailyKillListRequest, a fresh instance has nothing to write and encodes as an
        /// empty payload.
        /// </summary>
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 领取每日奖励结果
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetDailyKillAwardReturn")]
    public class GetDailyKillAwardReturn : pb::IExtensible
    {
        /// <summary>
        /// Holds only the required retcode; there are no reward fields in this return.
        /// </summary>
        private int _retcode;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
    }

    #endregion

    #region 力量之章

    /// <summary>
    /// 请求力量之章挑战列表
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestListRequest")]
    public class StrengthChestListRequest : pb::IExtensible
    {
        /// <summary>
        /// The sole payload is required, so a time_point of 0 is still sent as 0x08 0x00, and a
        /// negative value takes ten bytes.
        /// </summary>
        private int _time_point;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"time_point", DataFormat = pb::DataFormat.TwosComplement)]
        public int time_point
        {
            get { return _time_point; }
            set { _time_point = value; }
        }
    }

    /// <summary>
    /// 请求力量之章挑战列表 返回
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestListReturn")]
    public class StrengthChestListReturn : pb::IExtensible
    {
        private int _retcode;
        /// <summary>
        /// Readonly StrengthChestListProp list at tag 2. Items are appended on read and the list is
        /// never replaced.
        /// </summary>
        private readonly List<StrengthChestListProp> _list = new List<StrengthChestListProp>();
        /// <summary>
        /// The explicit default(int) matches the DefaultValue on inspire_num, so a missing tag 3
        /// and a sent 0 both leave 0 here.
        /// </summary>
        private int _inspire_num = default(int);
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode { get { return _retcode; } set { _retcode = value; } }

        [ProtoMember(2, Name = @"list", DataFormat = pb::DataFormat.Default)]
        public List<StrengthChestListProp> list { get { return _list; } }

        [ProtoMember(3, IsRequired = false, Name = @"inspire_num", DataFormat = pb::DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int inspire_num
        {
            get { return _inspire_num; }
            set { _inspire_num = value; }
        }
    }

    /// <summary>
    /// 挑战力量之章 
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestChallengeRequest")]
    public class StrengthChestChallengeRequest : pb::IExtensible
    {
        private int _league_id;
        /// <summary>
        /// Required enum, so even the member whose value is 0 is written.
        /// </summary>
        private StrengthChestType _type;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"league_id", DataFormat = pb::DataFormat.TwosComplement)]
        public int league_id
        {
            get { return _league_id; }
            set { _league_id = value; }
        }
        /// <summary>
        /// Both fields are required. When both are zero the minimum payload is four bytes: 0x08
        /// 0x00 for league_id, then 0x10 0x00 for type, where 0x10 is (2 &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = pb::DataFormat.TwosComplement)]
        public StrengthChestType type
        {
            get { return _type; }
            set { _type = value; }
        }
    }

    /// <summary>
    /// 挑战力量之章 返回
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestChallengeReturn")]
    public class StrengthChestChallengeReturn : pb::IExtensible
    {
        private int _retcode;
        /// <summary>
        /// Readonly PVPCampProp list. Its tag 2 layout matches DailyKillChallengeReturn.camp, so
        /// both returns decode camp entries the same way.
        /// </summary>
        private readonly List<PVPCampProp> _camp = new List<PVPCampProp>();
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode{get { return _retcode; }set { _retcode = value; }}
        /// <summary>
        /// Get-only, so the list cannot be swapped; callers add or clear items on it directly.
        /// </summary>
        [ProtoMember(2, Name = @"camp", DataFormat = pb::DataFormat.Default)]
        public List<PVPCampProp> camp { get { return _camp; } }
    }



    /// <summary>
    /// 为力量之章灌注勇气
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestInspireRequest")]
    public class StrengthChestInspireRequest : pb::IExtensible
    {
        /// <summary>
        /// No declared fields; a fresh instance serializes to zero bytes.
        /// </summary>
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 为力量之章灌注勇气 反馈
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestInspireReturn")]
    public class StrengthChestInspireReturn : pb::IExtensible
    {
        private int _retcode;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }

        /// <summary>
        /// Declared after retcode but tagged 2, which is what fixes its wire position. Under the
        /// optional-zero rule, an inspire count of 0 is not sent.
        /// </summary>
        int _inspire_num = default(int);
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"inspire_num", DataFormat = pb::DataFormat.TwosComplement)]
        public int inspire_num
        {
            get { return _inspire_num; }
            set { _inspire_num = value; }
        }
    }

    /// <summary>
    /// 领取力量之章奖励
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestAwardRequest")]
    public class StrengthChestAwardRequest : pb::IExtensible
    {
        /// <summary>
        /// The only member, a required enum at tag 1, so every value is written, including the one
        /// equal to 0.
        /// </summary>
        private StrengthChestType _type;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = pb::DataFormat.TwosComplement)]
        public StrengthChestType type{get { return _type; }set { _type = value; }}
    }

    /// <summary>
    /// 领取力量之章奖励 返回
    /// </summary>
    [Serializable, ProtoContract(Name = @"StrengthChestAwardReturn")]
    public class StrengthChestAwardReturn : pb::IExtensible
    {
        private int _retcode;
        /// <summary>
        /// Set to strength_chest_type_Copper to match its DefaultValue. When tag 2 is missing the
        /// value stays Copper, and a Copper value is never written.
        /// </summary>
        private StrengthChestType _type = StrengthChestType.strength_chest_type_Copper;
        private GetStatus _status;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode{get { return _retcode; }set { _retcode = value; }}

        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = pb::DataFormat.TwosComplement)]
        [DefaultValue(StrengthChestType.strength_chest_type_Copper)]
        public StrengthChestType type{get { return _type; }set { _type = value; }}

        /// <summary>
        /// Optional enum at tag 3. A status equal to get_status_Can_Not_Get is left off the wire,
        /// and a missing tag leaves the property at _status's current value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"status", DataFormat = pb::DataFormat.TwosComplement)]
        [DefaultValue(GetStatus.get_status_Can_Not_Get)]
        public GetStatus status{get { return _status; }set { _status = value; }}
    }
    #endregion

    #region 战报



    /// <summary>
    /// 请求战报
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetRankWarReportRequest")]
    public class GetRankWarReportRequest : pb::IExtensible
    {
        /// <summary>
        /// No declared fields; a fresh instance encodes as an empty payload.
        /// </summary>
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 战报结果
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetRankWarReportReturn")]
    public class GetRankWarReportReturn : pb::IExtensible
    {
        /// <summary>
        /// The report list is the only member, at tag 1, and there is no retcode. An empty list
        /// therefore serializes to zero bytes.
        /// </summary>
        private readonly List<WarReport> _report = new List<WarReport>();
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each WarReport is written under key 0x0A, which is (1 &lt;&lt; 3) | 2, once per item in
        /// list order.
        /// </summary>
        [ProtoMember(1, Name = @"report", DataFormat = pb::DataFormat.Default)]
        public List<WarReport> report { get { return _report; } }
    }
    #endregion

    #region 转职

    /// <summary>
    /// 转职结果
    /// </summary>
    [Serializable, ProtoContract(Name = @"SendChangeResult")]
    public class SendChangeResult : pb::IExtensible
    {
        /// <summary>
        /// Both retcode and objectid are required, so a result with both at 0 still encodes to four
        /// bytes.
        /// </summary>
        private int _retcode;
        private int _objectid;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode{get { return _retcode; }set { _retcode = value; }}

        [ProtoMember(2, IsRequired = true, Name = @"objectid", DataFormat = pb::DataFormat.TwosComplement)]
        public int objectid{get { return _objectid; }set { _objectid = value; }}

    }

    /// <summary>
    /// 更改转职需求
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateChangeNum")]
    public class UpdateChangeNum : pb::IExtensible
    {
        /// <summary>
        /// num is required, so a zero requirement is still sent rather than omitted.
        /// </summary>
        private int _num;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"num", DataFormat = pb::DataFormat.TwosComplement)]
        public int num { get { return _num; } set { _num = value; } }
    }

    #endregion

    #region 	"昨日排名单"消息

    /// <summary>
    /// 发送请求"昨日排名单"消息的申请
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetArenaAwardRequest")]
    public class GetArenaAwardRequest : pb::IExtensible
    {
        /// <summary>
        /// Required enum, so the value is sent even when it is the member equal to 0.
        /// </summary>
        private YesterdayType _type;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = pb::DataFormat.TwosComplement)]
        public YesterdayType type { get { return _type; } set { _type = value; } }
    }

    /// <summary>
    /// 返回"昨日排名单"阅读消息的反馈
    /// </summary>
    [Serializable, ProtoContract(Name = @"GetArenaAwardReturn")]
    public class GetArenaAwardReturn : pb::IExtensible
    {
        private int _retcode;
        private pb::IExtension extensionObject;
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// retcode is the only field here, and it is required.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = pb::DataFormat.TwosComplement)]
        public int retcode { get { return _retcode; } set { _retcode = value; } }
    }
    #endregion

    #region 等级排行榜

    /// <summary>
    /// 返回宝箱开启反馈
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RezultReturn")]
    public class RezultReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// retcode and objectid are required. reward_id and reward_num are optional and start at 0
        /// to match their DefaultValue, so a reward of id 0 and count 0 adds no bytes.
        /// </summary>
        private int _retcode;
        private int _objectid;
        private int _reward_id = default(int);
        private int _reward_num = default(int);
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }

        /// <summary>
        /// Placing DefaultValue before ProtoMember has no effect; protobuf-net reads both
        /// attributes whatever their order.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_id
        {
            get { return _reward_id; }
            set { _reward_id = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reward_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_num
        {
            get { return _reward_num; }
            set { _reward_num = value; }
        }
    }

    /// <summary>
    /// 请求领取宝箱
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RquestAwardRezult")]
    public class RquestAwardRezult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// award_index is required, so index 0 is still sent as 0x08 0x00.
        /// </summary>
        private int _award_index;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int award_index
        {
            get { return _award_index; }
            set { _award_index = value; }
        }
    }

    /// <summary>
    /// 返回宝箱领取反馈
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AwardRezultReturn")]
    public class AwardRezultReturn : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as RezultReturn, except that tag 2 carries award_index instead of objectid.
        /// </summary>
        private int _retcode;
        private int _award_index;
        private int _reward_id = default(int);
        private int _reward_num = default(int);
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int award_index
        {
            get { return _award_index; }
            set { _award_index = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_id
        {
            get { return _reward_id; }
            set { _reward_id = value; }
        }

        /// <summary>
        /// Optional like reward_id; a count of 0 is omitted and reads back as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reward_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_num
        {
            get { return _reward_num; }
            set { _reward_num = value; }
        }
    }

    /// <summary>
    /// 请求排行榜
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqRankChange")]
    public class ReqRankChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// _object_name has no initializer, so it starts null until it is set or read from the
        /// wire.
        /// </summary>
        private string _object_name;
        private int _object_type = default(int);
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required string, written as a length-prefixed UTF-8 entry under key 0x0A, which is (1
        /// &lt;&lt; 3) | 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"object_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string object_name
        {
            get { return _object_name; }
            set { _object_name = value; }
        }

        /// <summary>
        /// Optional at tag 2 with DefaultValue 0, matching the field initializer, so a type of 0 is
        /// not sent.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int object_type
        {
            get { return _object_type; }
            set { _object_type = value; }
        }
    }

    /// <summary>
    /// 排行榜上的属性
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankLev")]
    public class RankLev : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every RankLev member is required, so none is skipped for holding a default. The three
        /// ints are written even when they are 0.
        /// </summary>
        private int _lev;
        private int _icon_id;
        private int _vip_lev;

        private string _league_name;
        private string _league_yihui;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lev
        {
            get { return _lev; }
            set { _lev = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon_id
        {
            get { return _icon_id; }
            set { _icon_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"vip_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vip_lev
        {
            get { return _vip_lev; }
            set { _vip_lev = value; }
        }

        /// <summary>
        /// The two strings use tags 4 and 5, so their keys are 0x22, which is (4 &lt;&lt; 3) | 2,
        /// and 0x2A, which is (5 &lt;&lt; 3) | 2. Each is followed by the UTF-8 byte length and the
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string league_name
        {
            get { return _league_name; }
            set { _league_name = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"league_yihui", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string league_yihui
        {
            get { return _league_yihui; }
            set { _league_yihui = value; }
        }
    }
    #endregion

}
