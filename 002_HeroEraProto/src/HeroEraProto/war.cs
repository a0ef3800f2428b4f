/*
 * Defines protobuf-net message contracts that a serializer turns to and from the protobuf wire
 * format, with no logic beyond storing fields. Each class maps its properties to numbered fields
 * through ProtoMember, and those numbers, not the property names, identify data on the wire, so
 * both ends must agree on them. Some messages nest others: RetBattleRecord carries a list of
 * BattleRecordMsg, each carrying a list of BattlePrarmUnit, and two messages reuse
 * BattleScoreRankUnit as their list element. Every class implements IExtensible, so fields it does
 * not recognise are kept in a per-instance extension object instead of being dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;


namespace HeroEraProto
{
    /// <summary>
    /// Holds nine integer counters: the first eight are required and the ninth is optional. Nothing
    /// in the class ties the buy_ fields to their base counterparts, so any rule linking them
    /// belongs to the code that fills or reads the message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateMyNumLimitInfo")]
    public class UpdateMyNumLimitInfo : IExtensible
    {
        /// <summary>
        /// Backing field starts at zero. Field 1 is required, so protobuf-net writes it even when
        /// it is still zero, and a reader cannot tell an unset value from an explicit 0.
        /// </summary>
        private int _occupant_num;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative values take one or
        /// two bytes, but any negative value is sign-extended to ten bytes; for example, -1 costs
        /// ten bytes, where ZigZag encoding would use one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"occupant_num", DataFormat = DataFormat.TwosComplement)]
        public int occupant_num
        {
            get { return _occupant_num; }
            set { _occupant_num = value; }
        }
        private int _drive_num;
        [ProtoMember(2, IsRequired = true, Name = @"drive_num", DataFormat = DataFormat.TwosComplement)]
        public int drive_num
        {
            get { return _drive_num; }
            set { _drive_num = value; }
        }
        private int _support_num;
        [ProtoMember(3, IsRequired = true, Name = @"support_num", DataFormat = DataFormat.TwosComplement)]
        public int support_num
        {
            get { return _support_num; }
            set { _support_num = value; }
        }
        private int _fire_num;
        [ProtoMember(4, IsRequired = true, Name = @"fire_num", DataFormat = DataFormat.TwosComplement)]
        public int fire_num
        {
            get { return _fire_num; }
            set { _fire_num = value; }
        }
        /// <summary>
        /// Same encoding as the four counters above. Changing this field number to anything but 5
        /// would make peers read the value into a different field, or keep it only as unknown data.
        /// </summary>
        private int _buy_occupant_num;
        [ProtoMember(5, IsRequired = true, Name = @"buy_occupant_num", DataFormat = DataFormat.TwosComplement)]
        public int buy_occupant_num
        {
            get { return _buy_occupant_num; }
            set { _buy_occupant_num = value; }
        }
        private int _buy_drive_num;
        [ProtoMember(6, IsRequired = true, Name = @"buy_drive_num", DataFormat = DataFormat.TwosComplement)]
        public int buy_drive_num
        {
            get { return _buy_drive_num; }
            set { _buy_drive_num = value; }
        }
        private int _buy_support_num;
        [ProtoMember(7, IsRequired = true, Name = @"buy_support_num", DataFormat = DataFormat.TwosComplement)]
        public int buy_support_num
        {
            get { return _buy_support_num; }
            set { _buy_support_num = value; }
        }
        private int _buy_fire_num;
        [ProtoMember(8, IsRequired = true, Name = @"buy_fire_num", DataFormat = DataFormat.TwosComplement)]
        public int buy_fire_num
        {
            get { return _buy_fire_num; }
            set { _buy_fire_num = value; }
        }
        /// <summary>
        /// Optional field with DefaultValue 0. A value of 0 is left off the wire, and a reader that
        /// finds no field 9 keeps the initializer's 0, so "absent" and "zero" decode the same way.
        /// </summary>
        private int _have_num = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"have_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int have_num
        {
            get { return _have_num; }
            set { _have_num = value; }
        }
        /// <summary>
        /// Lazily created store for unknown fields met during deserialization. It lets a message
        /// that passes through this code be serialized again without losing fields that this class
        /// does not declare.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject returns the existing store if there is one. It creates a
        /// store and assigns it through the ref parameter only when createIfMissing is true;
        /// otherwise it can return null. The explicit interface implementation keeps the method off
        /// the class's public surface.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four required integers and one optional one. The class enforces no relation between them, so
    /// what each value means is settled by the code on either side of the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SubBattleRezult")]
    public class SubBattleRezult : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _nindex;
        [ProtoMember(2, IsRequired = true, Name = @"nindex", DataFormat = DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private int _nleague_id;
        [ProtoMember(3, IsRequired = true, Name = @"nleague_id", DataFormat = DataFormat.TwosComplement)]
        public int nleague_id
        {
            get { return _nleague_id; }
            set { _nleague_id = value; }
        }
        private int _rezult;
        [ProtoMember(4, IsRequired = true, Name = @"rezult", DataFormat = DataFormat.TwosComplement)]
        public int rezult
        {
            get { return _rezult; }
            set { _rezult = value; }
        }
        /// <summary>
        /// n_hp is optional with a default of 0, so a sender that never sets it and one that sets
        /// it to 0 produce identical bytes.
        /// </summary>
        private int _n_hp = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"n_hp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int n_hp
        {
            get { return _n_hp; }
            set { _n_hp = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single required ret_code. Several classes below repeat this one-field shape, each
    /// as a distinct contract type with its own contract name.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SubBattleRezultRet")]
    public class SubBattleRezultRet : IExtensible
    {
        /// <summary>
        /// Declared without an access modifier, which in C# still makes it private, the same as the
        /// fields marked private elsewhere.
        /// </summary>
        int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required integers, ntype and nindex, under field numbers 1 and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SupportFactionElem")]
    public class SupportFactionElem : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _nindex;
        [ProtoMember(2, IsRequired = true, Name = @"nindex", DataFormat = DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"SupportFactionElemRet")]
    public class SupportFactionElemRet : IExtensible
    {
        int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same two-field layout and field numbers as SupportFactionElem. Identical values therefore
    /// produce identical bytes, and the payload alone cannot tell the two messages apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FireOtherFactionElem")]
    public class FireOtherFactionElem : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _nindex;
        [ProtoMember(2, IsRequired = true, Name = @"nindex", DataFormat = DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One required ret_code, laid out exactly like SupportFactionElemRet. It is the same situation
    /// as the pair above: only the type the caller picks separates them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FireOtherFactionElemRet")]
    public class FireOtherFactionElemRet : IExtensible
    {
        int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required paging integers. Nothing here checks ranges, so zero or negative npage or
    /// ncount values pass through serialization unchanged, and any bounds are left to the receiver.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqBattleRecord")]
    public class ReqBattleRecord : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _npage;
        [ProtoMember(2, IsRequired = true, Name = @"npage", DataFormat = DataFormat.TwosComplement)]
        public int npage
        {
            get { return _npage; }
            set { _npage = value; }
        }
        private int _ncount;
        [ProtoMember(3, IsRequired = true, Name = @"ncount", DataFormat = DataFormat.TwosComplement)]
        public int ncount
        {
            get { return _ncount; }
            set { _ncount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of a record's parameter list: a required ntype plus three optional fields. The
    /// class does not state which of nvalue or svalue a given entry uses.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BattlePrarmUnit")]
    public class BattlePrarmUnit : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so an entry whose ntransform is 0 writes only the fields
        /// that differ from their defaults.
        /// </summary>
        private int _ntransform = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"ntransform", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ntransform
        {
            get { return _ntransform; }
            set { _ntransform = value; }
        }
        private int _nvalue = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"nvalue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nvalue
        {
            get { return _nvalue; }
            set { _nvalue = value; }
        }
        /// <summary>
        /// Initialized to an empty string, so the property is not null on a freshly built instance.
        /// DefaultValue("") makes protobuf-net skip writing it while it still holds that value.
        /// </summary>
        private string _svalue = "";
        [ProtoMember(4, IsRequired = false, Name = @"svalue", DataFormat = DataFormat.Default), DefaultValue("")]
        public string svalue
        {
            get { return _svalue; }
            set { _svalue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One battle record: three required integers followed by a repeated list of BattlePrarmUnit
    /// entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BattleRecordMsg")]
    public class BattleRecordMsg : IExtensible
    {
        /// <summary>
        /// Stored as a 32-bit int, with no unit or conversion applied in this class.
        /// </summary>
        private int _ntime;
        [ProtoMember(1, IsRequired = true, Name = @"ntime", DataFormat = DataFormat.TwosComplement)]
        public int ntime
        {
            get { return _ntime; }
            set { _ntime = value; }
        }
        private int _record_id;
        [ProtoMember(2, IsRequired = true, Name = @"record_id", DataFormat = DataFormat.TwosComplement)]
        public int record_id
        {
            get { return _record_id; }
            set { _record_id = value; }
        }
        private int _record_index;
        [ProtoMember(3, IsRequired = true, Name = @"record_index", DataFormat = DataFormat.TwosComplement)]
        public int record_index
        {
            get { return _record_index; }
            set { _record_index = value; }
        }
        /// <summary>
        /// Readonly and created at construction, so the list is never null. With no setter,
        /// protobuf-net adds decoded entries to this existing instance through the getter, and
        /// callers fill it the same way.
        /// </summary>
        private readonly List<BattlePrarmUnit> _param_list = new List<BattlePrarmUnit>();
        /// <summary>
        /// A repeated field has no IsRequired. An empty list writes nothing for field 4, and
        /// decoding a message without it leaves the list empty.
        /// </summary>
        [ProtoMember(4, Name = @"param_list", DataFormat = DataFormat.Default)]
        public List<BattlePrarmUnit> param_list
        {
            get { return _param_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paged response: npage and npage_count are required integers beside a list of
    /// BattleRecordMsg. The class does not check that npage lies within npage_count or that the
    /// list size matches any page size.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetBattleRecord")]
    public class RetBattleRecord : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _npage;
        [ProtoMember(2, IsRequired = true, Name = @"npage", DataFormat = DataFormat.TwosComplement)]
        public int npage
        {
            get { return _npage; }
            set { _npage = value; }
        }
        private int _npage_count;
        [ProtoMember(3, IsRequired = true, Name = @"npage_count", DataFormat = DataFormat.TwosComplement)]
        public int npage_count
        {
            get { return _npage_count; }
            set { _npage_count = value; }
        }
        /// <summary>
        /// Each BattleRecordMsg is written as a length-delimited sub-message under field 4, one
        /// occurrence per element, so element order on the wire follows list order.
        /// </summary>
        private readonly List<BattleRecordMsg> _record_list = new List<BattleRecordMsg>();
        [ProtoMember(4, Name = @"record_list", DataFormat = DataFormat.Default)]
        public List<BattleRecordMsg> record_list
        {
            get { return _record_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field 5 (nrank) is required while field 4 (nfaction_id) is optional. A serialized entry
    /// therefore always carries the rank but omits the faction id whenever it is 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BattleScoreRankUnit")]
    public class BattleScoreRankUnit : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _nscore;
        [ProtoMember(2, IsRequired = true, Name = @"nscore", DataFormat = DataFormat.TwosComplement)]
        public int nscore
        {
            get { return _nscore; }
            set { _nscore = value; }
        }
        /// <summary>
        /// Required string with no initializer, so it is null until assigned. Unlike svalue in
        /// BattlePrarmUnit, it has no empty-string default.
        /// </summary>
        private string _sname;
        [ProtoMember(3, IsRequired = true, Name = @"sname", DataFormat = DataFormat.Default)]
        public string sname
        {
            get { return _sname; }
            set { _sname = value; }
        }
        private int _nfaction_id = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"nfaction_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int nfaction_id
        {
            get { return _nfaction_id; }
            set { _nfaction_id = value; }
        }
        private int _nrank;
        [ProtoMember(5, IsRequired = true, Name = @"nrank", DataFormat = DataFormat.TwosComplement)]
        public int nrank
        {
            get { return _nrank; }
            set { _nrank = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a list of BattleScoreRankUnit under field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BattleScoreRankMsg")]
    public class BattleScoreRankMsg : IExtensible
    {
        private readonly List<BattleScoreRankUnit> _unit = new List<BattleScoreRankUnit>();
        [ProtoMember(1, Name = @"unit", DataFormat = DataFormat.Default)]
        public List<BattleScoreRankUnit> unit
        {
            get { return _unit; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as BattleScoreRankMsg: one repeated BattleScoreRankUnit under field 1. The two
    /// are told apart only by which type the caller serializes or deserializes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateBattleScoreRankMsg")]
    public class UpdateBattleScoreRankMsg : IExtensible
    {
        private readonly List<BattleScoreRankUnit> _unit = new List<BattleScoreRankUnit>();
        [ProtoMember(1, Name = @"unit", DataFormat = DataFormat.Default)]
        public List<BattleScoreRankUnit> unit
        {
            get { return _unit; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a repeated list of plain integers and nothing else.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateMyCityMsg")]
    public class UpdateMyCityMsg : IExtensible
    {
        private readonly List<int> _mycity = new List<int>();
        /// <summary>
        /// No packed option is set, so each element is written as its own field-1 tag followed by a
        /// varint. A list of three ints costs three tags.
        /// </summary>
        [ProtoMember(1, Name = @"mycity", DataFormat = DataFormat.TwosComplement)]
        public List<int> mycity
        {
            get { return _mycity; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single required ntype. BuyLimitNumRet holds only a ret_code and does not echo the ntype
    /// back, unlike ReqGetAwardRet and DissolveFactionRet.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuyLimitNum")]
    public class BuyLimitNum : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"BuyLimitNumRet")]
    public class BuyLimitNumRet : IExtensible
    {
        int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single required ntype, with the same layout as BuyLimitNum and ReqDissolveFaction.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqGetAward")]
    public class ReqGetAward : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries ntype again as field 2 next to ret_code, so the result arrives together with the
    /// type value it refers to.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqGetAwardRet")]
    public class ReqGetAwardRet : IExtensible
    {
        private int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private int _ntype;
        [ProtoMember(2, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single required ntype under field 1; its bytes match those of ReqGetAward for the same
    /// value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqDissolveFaction")]
    public class ReqDissolveFaction : IExtensible
    {
        private int _ntype;
        [ProtoMember(1, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same two-field layout as ReqGetAwardRet: ret_code in field 1 and ntype in field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DissolveFactionRet")]
    public class DissolveFactionRet : IExtensible
    {
        private int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private int _ntype;
        [ProtoMember(2, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a ret_code, with no ntype beside it as DissolveFactionRet has.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SureDissolveFactionRet")]
    public class SureDissolveFactionRet : IExtensible
    {
        int _ret_code;
        [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
           private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// LearnFactionSkillMsg and LearnMyFactionSkillMsg share this one-field layout under field
    /// number 1, so identical ids produce identical bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LearnFactionSkillMsg")]
    public class LearnFactionSkillMsg : IExtensible
    {
        private int _faction_skill_id;
        [ProtoMember(1, IsRequired = true, Name = @"faction_skill_id", DataFormat = DataFormat.TwosComplement)]
        public int faction_skill_id
        {
            get { return _faction_skill_id; }
            set { _faction_skill_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required integers. LearnMyFactionSkillRetMsg repeats the same field numbers and types.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LearnFactionSkillRetMsg")]
    public class LearnFactionSkillRetMsg : IExtensible
    {
        private int _faction_skill_id;
        [ProtoMember(1, IsRequired = true, Name = @"faction_skill_id", DataFormat = DataFormat.TwosComplement)]
        public int faction_skill_id
        {
            get { return _faction_skill_id; }
            set { _faction_skill_id = value; }
        }
        /// <summary>
        /// Required, so a level of 0 is still written on the wire.
        /// </summary>
        private int _faction_skill_lev;
        [ProtoMember(2, IsRequired = true, Name = @"faction_skill_lev", DataFormat = DataFormat.TwosComplement)]
        public int faction_skill_lev
        {
            get { return _faction_skill_lev; }
            set { _faction_skill_lev = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single required faction_skill_id as LearnFactionSkillMsg, kept as a separate contract
    /// type.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LearnMyFactionSkillMsg")]
    public class LearnMyFactionSkillMsg : IExtensible
    {
        private int _faction_skill_id;
        [ProtoMember(1, IsRequired = true, Name = @"faction_skill_id", DataFormat = DataFormat.TwosComplement)]
        public int faction_skill_id
        {
            get { return _faction_skill_id; }
            set { _faction_skill_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs the skill id with its level. Both are required, so both are present in every
    /// serialized instance.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LearnMyFactionSkillRetMsg")]
    public class LearnMyFactionSkillRetMsg : IExtensible
    {
        /// <summary>
        /// Declared without an access modifier, which in C# makes it private.
        /// </summary>
        int _faction_skill_id;
        [ProtoMember(1, IsRequired = true, Name = @"faction_skill_id", DataFormat = DataFormat.TwosComplement)]
        public int faction_skill_id
        {
            get { return _faction_skill_id; }
            set { _faction_skill_id = value; }
        }
        private int _faction_skill_lev;
        [ProtoMember(2, IsRequired = true, Name = @"faction_skill_lev", DataFormat = DataFormat.TwosComplement)]
        public int faction_skill_lev
        {
            get { return _faction_skill_lev; }
            set { _faction_skill_lev = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
