/*
 * Declares protobuf-net message contracts for faction operations: request classes that carry only
 * the inputs of a call, reply classes that mostly start with a required ret_code at tag 1 followed
 * by result data, and update messages that wrap a type value plus a list of items. Each class is a
 * plain property bag with no logic. Each property maps to a numbered ProtoMember tag, and that
 * number, not the property name or declaration order, identifies the field in the serialized
 * bytes. Changing a tag number breaks compatibility with already-built peers, while renaming a
 * property does not. Every class also implements IExtensible, so tags a reader does not recognise
 * can be held in a lazily created extension object instead of being lost on a read-and-rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace HeroEraProto
{
    // 搜索公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetFactionList")]
    public class RetFactionList : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The int backing fields start at zero. For the optional ones that equals the declared
        /// DefaultValue, so a field nobody sets is left out of the serialized bytes entirely.
        /// </summary>
        private int _ret_code;
        private int _total_num;
        private int _cur_page;
        private int _leave_time;
        private int _rank;
        /// <summary>
        /// Holds unknown tags met during deserialization. It stays null until protobuf-net requests
        /// it with createIfMissing set to true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Both lists are readonly and created up front, so the collection properties are never
        /// null. Deserialization adds to these same instances rather than assigning new ones,
        /// because the properties have no setter.
        /// </summary>
        private readonly List<int> _req_faction_id = new List<int>();
        private readonly List<FactionSimpleProp> _info = new List<FactionSimpleProp>();

        /// <summary>
        /// Tag 1 is required, so it is written even when zero, unlike the optional ints below.
        /// TwosComplement encodes a plain varint, so a negative code costs ten bytes instead of one
        /// or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// IsRequired false combined with DefaultValue 0 means a total_num of 0 is not written. The
        /// reader then sees 0 from the field's initial value, so "zero" and "absent" cannot be told
        /// apart.
        /// </summary>
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"total_num")]
        public int total_num
        {
            get { return _total_num; }
            set { _total_num = value; }
        }

        /// <summary>
        /// Same omit-when-zero rule as total_num: a cur_page of 0 travels as an absent field and
        /// reads back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"cur_page")]
        public int cur_page
        {
            get { return _cur_page; }
            set { _cur_page = value; }
        }

        /// <summary>
        /// This is a repeated message field. Each element is written as its own length-prefixed
        /// entry under tag 4, so an empty list writes nothing and reads back empty. Its tag is
        /// lower than req_faction_id's even though its backing field is declared after it; only the
        /// tag number matters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"info", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<FactionSimpleProp> info
        {
            get { return _info; }
        }

        /// <summary>
        /// The repeated ints are not marked packed, so each id is written with its own field key.
        /// Order and duplicates are preserved exactly as added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"req_faction_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public List<int> req_faction_id
        {
            get { return _req_faction_id; }
        }

        /// <summary>
        /// The attributes are listed in a different order and with full namespaces, but the effect
        /// matches the neighbouring ints: optional, default 0, omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leave_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leave_time
        {
            get { return _leave_time; }
            set { _leave_time = value; }
        }

        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"rank")]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. Passing the field by ref lets the helper store a newly created
        /// extension object back into it.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 获取自己公会详情请求
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqFactionInfo")]
    public class ReqFactionInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This message has no data members. Its serialized payload is empty apart from any
        /// preserved extension fields, so the message type alone is what it conveys.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same extension hookup as in RetFactionList, used by protobuf-net to keep unknown
            // tags.
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 公会详情
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetFactionInfo")]
    public class RetFactionInfo : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private FactionDetailProp _info;
        /// <summary>
        /// The ints from _is_donate through _bless_reward4 are all optional with default 0. Each
        /// one is written only when it is nonzero.
        /// </summary>
        private int _is_donate;
        private int _my_reward;
        private int _team_reward;
        private int _kits;
        private int _bless;
        private int _bless_factionid;
        private int _bless_reward1;
        private int _bless_reward2;
        private int _bless_reward3;
        private int _bless_reward4;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The member list is always present but may be empty. Each element arrives as a separate
        /// tag-3 entry, and deserializing into an existing instance appends to what is already
        /// there.
        /// </summary>
        private readonly System.Collections.Generic.List<FactionMemberProp> _member = new System.Collections.Generic.List<FactionMemberProp>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// This is an optional nested message with DefaultValue null. It is skipped when null and
        /// stays null when absent on read, so code reading a reply must null-check info before
        /// using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public FactionDetailProp info
        {
            get { return _info; }
            set { _info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<FactionMemberProp> member
        {
            get { return _member; }
        }

        /// <summary>
        /// Typed as int, not bool, so any value the sender puts here passes through unchanged. Zero
        /// is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_donate
        {
            get { return _is_donate; }
            set { _is_donate = value; }
        }

         [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"my_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int my_reward
        {
            get { return _my_reward; }
            set { _my_reward = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"team_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int team_reward
        {
            get { return _team_reward; }
            set { _team_reward = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"kits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int kits
        {
            get { return _kits; }
            set { _kits = value; }
        }

        /// <summary>
        /// bless and bless_factionid follow the same optional-int rule: a 0 is omitted, and it
        /// reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bless", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bless
        {
            get { return _bless; }
            set { _bless = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bless_factionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bless_factionid
        {
            get { return _bless_factionid; }
            set { _bless_factionid = value; }
        }

         /// <summary>
         /// The four reward values use separate scalar tags, 10 through 13, rather than a repeated
         /// field. Adding another would need a new tag number and a new property. A zero in any
         /// slot is indistinguishable from an absent one.
         /// </summary>
         [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bless_reward1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bless_reward1
        {
            get { return _bless_reward1; }
            set { _bless_reward1 = value; }
        }

         [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"bless_reward2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bless_reward2
        {
            get { return _bless_reward2; }
            set { _bless_reward2 = value; }
        }

         [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bless_reward3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bless_reward3
        {
            get { return _bless_reward3; }
            set { _bless_reward3 = value; }
        }

         [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bless_reward4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bless_reward4
        {
            get { return _bless_reward4; }
            set { _bless_reward4 = value; }
        }

        /// <summary>
        /// Same lazily created extension storage as the other messages in this file.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // Send

    // 创建公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqCreateFaction")]
    public class ReqCreateFaction : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This string has no initializer, so it starts null. By contrast, faction_name in
        /// ReqFindFaction starts as "".
        /// </summary>
        private string _faction_name;
        private int _faction_icon_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Both members of this message are required, so both are always written. If only
        /// faction_name is set, faction_icon_id still goes out as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"faction_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string faction_name
        {
            get { return _faction_name; }
            set { _faction_name = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"faction_icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int faction_icon_id
        {
            get { return _faction_icon_id; }
            set { _faction_icon_id = value; }
        }

        /// <summary>
        /// Extension hookup identical to the other classes.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// This reply carries a detail record and a single member record as two independent optional
    /// nested messages. Either one may be omitted and then read back as null, regardless of
    /// ret_code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetCreateFaction")]
    public class RetCreateFaction : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private FactionDetailProp _info;
        private FactionMemberProp _member;
        private ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public FactionDetailProp info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// This is a single optional message, not a list like member in RetFactionInfo. It is
        /// skipped when null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public FactionMemberProp member
        {
            get { return _member; }
            set { _member = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same unknown-field storage as the other messages.
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 申请加入公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqJoinFaction")]
    public class ReqJoinFaction : ProtoBuf.IExtensible
    {
        private int _faction_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so the id is written even when it is 0. The receiver therefore always finds
        /// tag 1 present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"faction_id")]
        public int faction_id
        {
            get { return _faction_id; }
            set { _faction_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回申请加入公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetJoinFaction")]
    public class RetJoinFaction : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private int _faction_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// ret_code and faction_id are both required here. Both are written whatever ret_code
        /// holds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Unlike the optional payload fields of most replies in this file, this id is required
        /// alongside ret_code.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"faction_id")]
        public int faction_id
        {
            get { return _faction_id; }
            set { _faction_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 踢出公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqKickFaction")]
    public class ReqKickFaction : ProtoBuf.IExtensible
    {
        private int _kick_league_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is the single required input of this message, written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"kick_league_id")]
        public int kick_league_id
        {
            get { return _kick_league_id; }
            set { _kick_league_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回踢出公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetKickFaction")]
    public class RetKickFaction : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This reply carries only the required ret_code, so a serialized instance holds just that
        /// one varint plus any extensions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 退出公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqLeaveFaction")]
    public class ReqLeaveFaction : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Like ReqFactionInfo, this message has no fields of its own. Its payload is empty apart
        /// from any preserved extensions.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回退出公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetLeaveFaction")]
    public class RetLeaveFaction : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The only field here, required and always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 转让会长
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqTransLeader")]
    public class ReqTransLeader : ProtoBuf.IExtensible
    {
        private int _league_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is the single required id; a value of 0 is still sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"league_id")]
        public int league_id
        {
            get { return _league_id; }
            set { _league_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回转让会长
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetTransLeader")]
    public class RetTransLeader : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required code, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 设置副会长
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqSetViceLeader")]
    public class ReqSetViceLeader : ProtoBuf.IExtensible
    {
        private int _league_id;
        private int _old_league_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// league_id is required at tag 1, while old_league_id beside it is optional.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"league_id")]
        public int league_id
        {
            get { return _league_id; }
            set { _league_id = value; }
        }

        /// <summary>
        /// This field is optional with default 0, so leaving it unset and setting it to 0 produce
        /// identical bytes. A reader cannot tell which of the two happened.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int old_league_id
        {
            get { return _old_league_id; }
            set { _old_league_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回设置副会长
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetSetViceLeader")]
    public class RetSetViceLeader : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required code, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    //  任免会员
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqSetMember")]
    public class ReqSetMember : ProtoBuf.IExtensible
    {
        private int _league_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is the single required input, sent even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"league_id")]
        public int league_id
        {
            get { return _league_id; }
            set { _league_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回任免会员
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetSetMember")]
    public class RetSetMember : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required code, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // Message
    // 公会属性更新
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateFactionInfo")]
    public class UpdateFactionInfo : ProtoBuf.IExtensible

    {
        /// <summary>
        /// update_type is typed FactionUpdateType and is written as a TwosComplement varint at tag
        /// 1. It is required, so it is present even when it holds its zero value.
        /// </summary>
        private FactionUpdateType _update_type;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The item list starts empty and is filled in place on deserialization, so it is never
        /// null.
        /// </summary>
        private readonly System.Collections.Generic.List<FactionInfoItem> _update_info = new System.Collections.Generic.List<FactionInfoItem>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"update_type")]
        public FactionUpdateType update_type
        {
            get { return _update_type; }
            set { _update_type = value; }
        }

        /// <summary>
        /// This is a repeated nested message. Each FactionInfoItem is a separate tag-2 entry, and
        /// an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"update_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<FactionInfoItem> update_info
        {
            get { return _update_info; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 公会成员属性更新
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateFactionMemberInfo")]
    public class UpdateFactionMemberInfo : ProtoBuf.IExtensible
    {
        private FactionUpdateType _update_type;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This has the same shape as UpdateFactionInfo, but its elements are FactionMemInfoItem
        /// rather than FactionInfoItem.
        /// </summary>
        private readonly System.Collections.Generic.List<FactionMemInfoItem> _update_info = new System.Collections.Generic.List<FactionMemInfoItem>();

        /// <summary>
        /// This uses the same FactionUpdateType field as UpdateFactionInfo, required at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"update_type")]
        public FactionUpdateType update_type
        {
            get { return _update_type; }
            set { _update_type = value; }
        }

        /// <summary>
        /// This is a repeated nested message. Each item is its own tag-2 entry, and order is
        /// preserved.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"update_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<FactionMemInfoItem> update_info
        {
            get { return _update_info; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 公会新成员加入
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetFactionAddMember")]
    public class RetFactionAddMember : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nothing initializes this field, so it starts null.
        /// </summary>
        private FactionMemberProp _add_member;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required nested message takes tag 1 here. This is the one class in the file starting
        /// with "Ret" that has no ret_code field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"add_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FactionMemberProp add_member
        {
            get { return _add_member; }
            set { _add_member = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 查询公会
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqFindFaction")]
    public class ReqFindFaction : ProtoBuf.IExtensible
    {
        private int _faction_id;
        /// <summary>
        /// The "" initializer matches the DefaultValue("") below, so an untouched name is omitted
        /// when writing and reads back as the same value rather than null.
        /// </summary>
        private string _faction_name = "";
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// faction_id is required and always written, even when only faction_name is filled in.
        /// Both keys can travel in the same message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"faction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int faction_id
        {
            get { return _faction_id; }
            set { _faction_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"faction_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string faction_name
        {
            get { return _faction_name; }
            set { _faction_name = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 查询公会返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetFindFaction")]
    public class RetFindFaction : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private FactionSimpleProp _info;
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Initialized to match its DefaultValue(""), so a missing notice reads back as that value
        /// rather than null.
        /// </summary>
        private string _notice = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// This optional nested message is null when absent. It is a FactionSimpleProp, the same
        /// element type used in RetFactionList's info list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public FactionSimpleProp info
        {
            get { return _info; }
            set { _info = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 膜拜
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqFactionAdmire")]
    public class ReqFactionAdmire : ProtoBuf.IExtensible
    {
        private int _type_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is the only input of this message and it is required, so it is always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type_id
        {
            get { return _type_id; }
            set { _type_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 膜拜返回
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetFactionAdmire")]
    public class RetFactionAdmire : ProtoBuf.IExtensible
    {
        private int _ret_code;
        /// <summary>
        /// active_num and type_id are optional ints that default to 0, so each is omitted when 0.
        /// </summary>
        private int _active_num;
        private int _type_id;
        private ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"active_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int active_num
        {
            get { return _active_num; }
            set { _active_num = value; }
        }

        /// <summary>
        /// type_id is optional at tag 3 here, but required at tag 1 in ReqFactionAdmire. Tags are
        /// scoped per message, so the numbers do not need to match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type_id
        {
            get { return _type_id; }
            set { _type_id = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 领取被膜拜奖励
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqFetchBeAdmire")]
    public class ReqFetchBeAdmire : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This message has no fields. Its serialized form is empty apart from any extensions.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 返回领取被膜拜奖励
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetFetchBeAdmire")]
    public class RetFetchBeAdmire : ProtoBuf.IExtensible
    {
        private int _ret_code;
        private int _be_admire_num;
        private ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }

        /// <summary>
        /// Optional with default 0: a reply carrying 0 here omits the field, and it reads back as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"be_admire_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int be_admire_num
        {
            get { return _be_admire_num; }
            set { _be_admire_num = value; }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    // 邀请加入
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqFactionInvite")]
    public class ReqFactionInvite : ProtoBuf.IExtensible
    {
        private int _invite_league_id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This is the single required id of this message, written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"invite_league_id")]
        public int invite_league_id
        {
            get { return _invite_league_id; }
            set { _invite_league_id = value; }
        }

        /// <summary>
        /// Same extension storage as every other contract in this file. protobuf-net calls it to
        /// keep tags it cannot map to a property.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
