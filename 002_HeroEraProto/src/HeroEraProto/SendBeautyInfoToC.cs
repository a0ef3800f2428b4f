/*
 * Gathers in one message five required ints at fields 1 to 5, two repeated lists at fields 6 and
 * 9, and two optional ints at fields 7 and 8. Several of its scalars are ones that other contracts
 * here carry alone, such as current_friend from BeautyChongxingToC and first_love and limit_time
 * from BeautyTiaodouToC. Each sits here under a different field number, so the messages are not
 * interchangeable on the wire.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SendBeautyInfoToC")]
    public class SendBeautyInfoToC : global::ProtoBuf.IExtensible
    {
        private int _hougong_lev;
        /// <summary>
        /// hougong_lev is field 1 here but field 3 in BeautyChongxingToC. The numbers, not the
        /// names, decide which bytes map where.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hougong_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hougong_lev
        {
            get { return _hougong_lev; }
            set { _hougong_lev = value; }
        }
        private int _beauty_id;
        /// <summary>
        /// beauty_id moves to field 2 here, while BeautyChanmianToC and BeautyChanmianToS keep it
        /// at field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"beauty_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beauty_id
        {
            get { return _beauty_id; }
            set { _beauty_id = value; }
        }
        private int _current_friend;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"current_friend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int current_friend
        {
            get { return _current_friend; }
            set { _current_friend = value; }
        }
        private int _first_love;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"first_love", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int first_love
        {
            get { return _first_love; }
            set { _first_love = value; }
        }
        private int _limit_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"limit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int limit_time
        {
            get { return _limit_time; }
            set { _limit_time = value; }
        }
        private readonly global::System.Collections.Generic.List<global::HeroEraProto.BeautySkillInfo> _skillinfo = new global::System.Collections.Generic.List<global::HeroEraProto.BeautySkillInfo>();
        /// <summary>
        /// Each skillinfo item is written as a separate field-6 entry holding a nested message. An
        /// empty list writes nothing, and reading appends into this readonly list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"skillinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::HeroEraProto.BeautySkillInfo> skillinfo
        {
            get { return _skillinfo; }
        }

        private int _skillmoney;
        /// <summary>
        /// Optional with default 0, so a skillmoney of 0 is left off the wire and a missing field 7
        /// reads back as 0. A receiver can't tell an explicit 0 from an absent value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"skillmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillmoney
        {
            get { return _skillmoney; }
            set { _skillmoney = value; }
        }
        private int _jiewei_lev;
        /// <summary>
        /// jiewei_lev follows the same rule as skillmoney: 0 is omitted, and 5 is written as 40 05,
        /// since field 8 with varint wire type gives key byte 0x40.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"jiewei_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int jiewei_lev
        {
            get { return _jiewei_lev; }
            set { _jiewei_lev = value; }
        }
        private readonly global::System.Collections.Generic.List<global::HeroEraProto.BeautyList> _meireninfo = new global::System.Collections.Generic.List<global::HeroEraProto.BeautyList>();
        /// <summary>
        /// meireninfo is numbered 9, after the optional ints. Repeated items keep their list order
        /// on the wire, so a receiver sees them in the order they were added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"meireninfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::HeroEraProto.BeautyList> meireninfo
        {
            get { return _meireninfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
