/*
 * Defines protobuf-net message contracts for a faction city battle feature. Request classes carry
 * a city_type plus either a slot nindex or a paging window. Response classes carry a ret_code,
 * counters, or lists of nested city and unit entries: RetFactionBattleInfo holds FactionCityInfo
 * items, and RetFactionCityUnitInfo holds FactionCityUnitInfo items. The classes have no logic of
 * their own; protobuf-net reads the ProtoMember tags to write and read them, so the tag numbers,
 * not the C# names or declaration order, must match the peer. Each class also keeps an extension
 * object, so unknown fields read from the wire are kept and written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace HeroEraProto
{
    /// <summary>
    /// One city entry inside RetFactionBattleInfo.city_info. ntype is the only required member; the
    /// other four are optional and use zero or empty defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionCityInfo")]
    public class FactionCityInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for tag 1. Changing a tag number breaks compatibility with the peer, even
        /// if the property name stays the same.
        /// </summary>
        private int _ntype;
        /// <summary>
        /// Because IsRequired is true, this field is written even when it is 0. TwosComplement
        /// encodes it as a plain varint: 1 takes one byte, but -1 takes ten, since negative ints
        /// are sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        private int _occupant_num;
        /// <summary>
        /// Optional with DefaultValue 0, so protobuf-net skips it when it equals 0. A reader
        /// therefore gets 0 both when the sender wrote 0 and when the sender left it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"occupant_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_num
        {
            get { return _occupant_num; }
            set { _occupant_num = value; }
        }
        /// <summary>
        /// Tag 3 uses the same optional-zero rule as occupant_num. An unset occupant_id reads back
        /// as 0.
        /// </summary>
        private int _occupant_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"occupant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_id
        {
            get { return _occupant_id; }
            set { _occupant_id = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so reading it is safe on a new or partly filled
        /// message. An empty value matches DefaultValue("") and is not written.
        /// </summary>
        private string _occupant_name = string.Empty;
        /// <summary>
        /// Tag 5 is declared before tag 4. protobuf-net orders members by tag, not by source order,
        /// so moving declarations is harmless but renumbering is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"occupant_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string occupant_name
        {
            get { return _occupant_name; }
            set { _occupant_name = value; }
        }
        private int _occupant_time;
        /// <summary>
        /// Tag 4 is declared after tag 5 and follows the same optional rule: a value of 0 is
        /// omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"occupant_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_time
        {
            get { return _occupant_time; }
            set { _occupant_time = value; }
        }
        /// <summary>
        /// Holds fields that were read from the wire but that this class does not declare.
        /// protobuf-net writes them back on serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member used by protobuf-net. With createIfMissing false, it returns
        /// null when no unknown fields were stored; with true, it creates the store in
        /// extensionObject on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One unit row inside RetFactionCityUnitInfo.unit_info. nindex and bfighting are required; the
    /// other scalars are optional zero-default ints. The strings use tags 12 and 13, and the nested
    /// list uses tag 14, although all three are declared among tags 1 to 11.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionCityUnitInfo")]
    public class FactionCityUnitInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1, so it is written even when 0. The same name nindex is used as the slot
        /// index in the grab, leave and drive requests.
        /// </summary>
        private int _nindex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        /// <summary>
        /// bfighting is a required int, written as a varint on every serialization even when it is
        /// 0.
        /// </summary>
        private int _bfighting;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bfighting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bfighting
        {
            get { return _bfighting; }
            set { _bfighting = value; }
        }
        /// <summary>
        /// Optional tag 3. A value of 0 is not sent and reads back as 0.
        /// </summary>
        private int _occupant_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"occupant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_id
        {
            get { return _occupant_id; }
            set { _occupant_id = value; }
        }
        private string _occupant_name = string.Empty;
        /// <summary>
        /// Tag 12 is declared between tags 3 and 4. An empty string is omitted, and the field
        /// otherwise reads back as string.Empty, never null, unless code assigns null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"occupant_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string occupant_name
        {
            get { return _occupant_name; }
            set { _occupant_name = value; }
        }
        private int _occupant_icon_id;
        /// <summary>
        /// Optional tag 4 with default 0. A zero icon id is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"occupant_icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_icon_id
        {
            get { return _occupant_icon_id; }
            set { _occupant_icon_id = value; }
        }
        private int _occupant_power;
        /// <summary>
        /// Optional tag 5 with default 0. Negative values are still legal but cost ten bytes each
        /// under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"occupant_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_power
        {
            get { return _occupant_power; }
            set { _occupant_power = value; }
        }
        private int _faction_id;
        /// <summary>
        /// Optional tag 6. A faction_id of 0 is indistinguishable from an unset one after a round
        /// trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"faction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int faction_id
        {
            get { return _faction_id; }
            set { _faction_id = value; }
        }
        private string _faction_name = string.Empty;
        /// <summary>
        /// Tag 13 is declared between tags 6 and 7. Like occupant_name, it defaults to empty and is
        /// skipped when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"faction_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string faction_name
        {
            get { return _faction_name; }
            set { _faction_name = value; }
        }
        private int _occupant_hp;
        /// <summary>
        /// Optional tag 7. Like the other occupant_ ints, it is sent only when non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"occupant_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_hp
        {
            get { return _occupant_hp; }
            set { _occupant_hp = value; }
        }
        private int _occupant_support;
        /// <summary>
        /// Optional tag 8 with default 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"occupant_support", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_support
        {
            get { return _occupant_support; }
            set { _occupant_support = value; }
        }
        private int _occupant_fire;
        /// <summary>
        /// Optional tag 9 with default 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"occupant_fire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupant_fire
        {
            get { return _occupant_fire; }
            set { _occupant_fire = value; }
        }
        private int _city_type;
        /// <summary>
        /// Optional tag 10. The same field name is required in the request and response classes
        /// further down this file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        /// <summary>
        /// The list instance is readonly and exposed without a setter. protobuf-net fills it by
        /// adding to this same instance, so deserializing into an existing object appends to any
        /// items already present. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleScoreRankUnit> _unit = new global::System.Collections.Generic.List<BattleScoreRankUnit>();
        /// <summary>
        /// Repeated field with tag 14: each element is written as its own length-delimited
        /// BattleScoreRankUnit entry. There is no IsRequired because repeated fields have no
        /// presence rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleScoreRankUnit> unit
        {
            get { return _unit; }
        }
  
        private int _n_time;
        /// <summary>
        /// Tag 11 is declared after the tag 14 list. This n_time is optional with default 0, unlike
        /// the required n_time in enterMapRet.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"n_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int n_time
        {
            get { return _n_time; }
            set { _n_time = value; }
        }
        /// <summary>
        /// Unknown-field store for this message. It works the same way as in FactionCityInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it must keep an unknown field,
        /// and with false when it only needs to check for stored fields.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with no declared members, so a new instance serializes to zero bytes. The message
    /// type alone carries the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFactionBattleInfo")]
    public class ReqFactionBattleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Even with no fields of its own, this message can keep unknown fields that a reader
        /// encounters.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Summary response for the faction battle: nine required counters, the city_info list, start
    /// and end times, and the mycity list. Every scalar here is required, so each one is written
    /// even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionBattleInfo")]
    public class RetFactionBattleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 are required counters; a zero value still costs one tag byte and one value
        /// byte each.
        /// </summary>
        private int _occupant_num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"occupant_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int occupant_num
        {
            get { return _occupant_num; }
            set { _occupant_num = value; }
        }
        private int _drive_num;
        /// <summary>
        /// Required tag 2. It is always present on the wire when this class writes it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"drive_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int drive_num
        {
            get { return _drive_num; }
            set { _drive_num = value; }
        }
        private int _support_num;
        /// <summary>
        /// Required tag 3, written on every serialization regardless of value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"support_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int support_num
        {
            get { return _support_num; }
            set { _support_num = value; }
        }
        private int _fire_num;
        /// <summary>
        /// Required tag 4, the last of the first group of four counters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fire_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fire_num
        {
            get { return _fire_num; }
            set { _fire_num = value; }
        }
        private int _buy_occupant_num;
        /// <summary>
        /// Tags 5 to 8 repeat the four counters with a buy_ prefix, each as its own required varint
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"buy_occupant_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buy_occupant_num
        {
            get { return _buy_occupant_num; }
            set { _buy_occupant_num = value; }
        }
        private int _buy_drive_num;
        /// <summary>
        /// Required tag 6, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"buy_drive_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buy_drive_num
        {
            get { return _buy_drive_num; }
            set { _buy_drive_num = value; }
        }
        private int _buy_support_num;
        /// <summary>
        /// Required tag 7, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"buy_support_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buy_support_num
        {
            get { return _buy_support_num; }
            set { _buy_support_num = value; }
        }
        private int _buy_fire_num;
        /// <summary>
        /// Required tag 8, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"buy_fire_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buy_fire_num
        {
            get { return _buy_fire_num; }
            set { _buy_fire_num = value; }
        }
        private int _have_num;
        /// <summary>
        /// Required tag 9, always written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"have_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int have_num
        {
            get { return _have_num; }
            set { _have_num = value; }
        }
        /// <summary>
        /// Tag 12 is declared before tags 10 and 11. protobuf-net still writes the list after
        /// start_time and end_time because it orders members by tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FactionCityInfo> _city_info = new global::System.Collections.Generic.List<FactionCityInfo>();
        /// <summary>
        /// Each FactionCityInfo is written as a separate length-delimited tag-12 field, in list
        /// order. Reading appends to _city_info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name=@"city_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FactionCityInfo> city_info
        {
            get { return _city_info; }
        }
  
        private int _start_time;
        /// <summary>
        /// Required tag 10, a plain int varint. Time values that overflow int cannot be carried
        /// here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        private int _end_time;
        /// <summary>
        /// Required tag 11, using the same int range rule as start_time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// Repeated int, not packed, because IsPacked is not set. Each element becomes its own
        /// tag-13 varint. For example, {3, 7} encodes as 0x68 0x03 0x68 0x07, which is four bytes,
        /// since (13 &lt;&lt; 3) | 0 = 104 = 0x68.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _mycity = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// No setter: callers add to or clear this list in place. Duplicates and any order are kept
        /// exactly as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name=@"mycity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> mycity
        {
            get { return _mycity; }
        }
  
        /// <summary>
        /// Unknown-field store, handled as in the other messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paged request for the unit rows of one city. Only city_type is required; page_index and
    /// show_count fall back to 0 when omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFactionCityUnitInfo")]
    public class ReqFactionCityUnitInfo : global::ProtoBuf.IExtensible
    {
        private int _city_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _page_index;
        /// <summary>
        /// Optional tag 2. Sending 0 and omitting the field give the peer the same result, so page
        /// 0 cannot be told apart from "not set".
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int page_index
        {
            get { return _page_index; }
            set { _page_index = value; }
        }
        private int _show_count;
        /// <summary>
        /// Optional tag 3 with the same zero-equals-absent rule as page_index.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"show_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int show_count
        {
            get { return _show_count; }
            set { _show_count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paged response carrying the unit rows. The unit_info list uses tag 4 but is declared first,
    /// and it is written after the three scalar tags 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionCityUnitInfo")]
    public class RetFactionCityUnitInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The readonly list is filled in place by the deserializer. Each FactionCityUnitInfo is
        /// written as a separate length-delimited tag-4 entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FactionCityUnitInfo> _unit_info = new global::System.Collections.Generic.List<FactionCityUnitInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"unit_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FactionCityUnitInfo> unit_info
        {
            get { return _unit_info; }
        }
  
        private int _city_type;
        /// <summary>
        /// Required tag 1, echoing the city type. It is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _page_index;
        /// <summary>
        /// Optional tag 2 with default 0. A value of 0 is omitted from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int page_index
        {
            get { return _page_index; }
            set { _page_index = value; }
        }
        private int _page_count;
        /// <summary>
        /// Optional tag 3 with default 0. An unset page_count reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"page_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int page_count
        {
            get { return _page_count; }
            set { _page_count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required ints, city_type at tag 1 and nindex at tag 2. ReqLeaveCity, ReqGrabOtherCity
    /// and ReqDriveOtherCity have the identical layout, so their bytes alone cannot tell these four
    /// messages apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGrabEmptyCity")]
    public class ReqGrabEmptyCity : global::ProtoBuf.IExtensible
    {
        private int _city_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _nindex;
        /// <summary>
        /// Required tag 2, written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response holding only a required ret_code, so a zero code is still written as two bytes:
    /// 0x08 0x00.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetGrabEmptyCity")]
    public class RetGrabEmptyCity : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same two required fields and tags as ReqGrabEmptyCity.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLeaveCity")]
    public class ReqLeaveCity : global::ProtoBuf.IExtensible
    {
        private int _city_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _nindex;
        /// <summary>
        /// Required tag 2, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single required ret_code at tag 1, the same layout as RetGrabEmptyCity.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetLeaveCity")]
    public class RetLeaveCity : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same two required fields and tags as ReqGrabEmptyCity.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGrabOtherCity")]
    public class ReqGrabOtherCity : global::ProtoBuf.IExtensible
    {
        private int _city_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _nindex;
        /// <summary>
        /// Required tag 2, always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Detailed grab result: a ret_code, the echoed city_type and nindex, hp and nlev, sname, icon,
    /// and a unit_data list. RetDriveOtherCity has exactly the same tags and types.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetGrabOtherCity")]
    public class RetGrabOtherCity : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private int _city_type;
        /// <summary>
        /// Required tags 2 and 3 repeat the target city_type and nindex from the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _nindex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private int _hp;
        /// <summary>
        /// Required tag 4, written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _nlev;
        /// <summary>
        /// Required tag 5, written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nlev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nlev
        {
            get { return _nlev; }
            set { _nlev = value; }
        }
        /// <summary>
        /// Tag 8 is declared before tags 6 and 7, but it is written after them. Reading appends
        /// MatchUnitProp items to the existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MatchUnitProp> _unit_data = new global::System.Collections.Generic.List<MatchUnitProp>();
        [global::ProtoBuf.ProtoMember(8, Name=@"unit_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MatchUnitProp> unit_data
        {
            get { return _unit_data; }
        }
  
        /// <summary>
        /// Unlike the optional strings in this file, this field has no initializer, so it is null
        /// until assigned or read from the wire.
        /// </summary>
        private string _sname;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sname
        {
            get { return _sname; }
            set { _sname = value; }
        }
        private int _icon;
        /// <summary>
        /// Required tag 7, written as a varint on every serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net uses this accessor to keep and re-emit unknown fields for this message.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDriveOtherCity")]
    public class ReqDriveOtherCity : global::ProtoBuf.IExtensible
    {
        private int _city_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _nindex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-for-field match of RetGrabOtherCity: the same tags 1 to 8, the same types, and a
    /// null-initialized sname.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetDriveOtherCity")]
    public class RetDriveOtherCity : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private int _city_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"city_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int city_type
        {
            get { return _city_type; }
            set { _city_type = value; }
        }
        private int _nindex;
        /// <summary>
        /// Required tag 3, echoing the target nindex.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nindex
        {
            get { return _nindex; }
            set { _nindex = value; }
        }
        private int _hp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _nlev;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nlev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nlev
        {
            get { return _nlev; }
            set { _nlev = value; }
        }
        /// <summary>
        /// The readonly unit_data list uses tag 8 and is filled by appending during reads.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MatchUnitProp> _unit_data = new global::System.Collections.Generic.List<MatchUnitProp>();
        [global::ProtoBuf.ProtoMember(8, Name=@"unit_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MatchUnitProp> unit_data
        {
            get { return _unit_data; }
        }
  
        private string _sname;
        /// <summary>
        /// Starts null like the sname in RetGrabOtherCity, since there is no initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sname
        {
            get { return _sname; }
            set { _sname = value; }
        }
        private int _icon;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Small response with two required ints. The contract name is lowercase, matching the class
    /// name, so the schema name starts with a lowercase letter.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enterMapRet")]
    public class enterMapRet : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private int _n_time;
        /// <summary>
        /// Required tag 2, always written. The optional n_time in FactionCityUnitInfo skips zero,
        /// but this one does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"n_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int n_time
        {
            get { return _n_time; }
            set { _n_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response holding only a required ret_code at tag 1, which is written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"leaveMapRet")]
    public class leaveMapRet : global::ProtoBuf.IExtensible
    {
        private int _ret_code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
