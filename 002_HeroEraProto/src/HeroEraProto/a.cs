/*
 * Declares message classes that protobuf-net reads and writes: a buy reply, timer entries,
 * formations and their units, requests and replies about formations and leaders, and three records
 * that describe other players. Each class has a parameterless constructor, so the serializer can
 * create an instance first and then fill its members from the wire. A container holds its children
 * either in a read-only list that the serializer appends into, or as one nested message. The
 * classes link only by using one another as member types. Every class keeps wire fields it does
 * not recognise in its own extension object, so they survive a read-and-write round trip.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace HeroEraProto
{
	/// <summary>
	/// Reply with a result code, two ids and two optional counters. Its three required fields are
	/// always written, even when zero, so a reply with retcode 0 still begins with the bytes 0x08
	/// 0x00: key (1&lt;&lt;3)|0 = 8 for tag 1 with varint wire type 0, then the value 0.
	/// Serializable lets .NET's own serializers handle the class too, apart from the protobuf-net
	/// contract.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"UserFBNumBuyReturn")]
	public class UserFBNumBuyReturn : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net needs this empty constructor to create an instance before it assigns the
		/// decoded members.
		/// </summary>
		public UserFBNumBuyReturn() {}
		
		private int _retcode;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A value of 5 costs one byte, but any
		/// negative value, such as -1, is sign-extended to 64 bits and costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode
		{
			get { return _retcode; }
			set { _retcode = value; }
		}
		private int _area_fb_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"area_fb_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int area_fb_id
		{
			get { return _area_fb_id; }
			set { _area_fb_id = value; }
		}
		private int _fb_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fb_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_id
		{
			get { return _fb_id; }
			set { _fb_id = value; }
		}
		/// <summary>
		/// The initializer matches the DefaultValue below, so a reply that leaves this field out
		/// reads back as 0.
		/// </summary>
		private int _remain_times = default(int);
		/// <summary>
		/// Optional with default 0, so protobuf-net does not write it when it is 0, and the reader
		/// cannot tell a count of 0 from an absent field. A count of 3 goes out as 0x20 0x03,
		/// because (4&lt;&lt;3)|0 = 32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remain_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remain_times
		{
			get { return _remain_times; }
			set { _remain_times = value; }
		}
		private int _buy_times = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buy_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buy_times
		{
			get { return _buy_times; }
			set { _buy_times = value; }
		}
		/// <summary>
		/// Stores wire fields whose tags match no member here. It stays null until the first
		/// unknown field needs storing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this. With createIfMissing false it returns only what already exists;
		/// with true it allocates the storage the first time.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// One timer entry. All seven fields are required, so each one is always written; the six ints
  /// alone cost at least twelve bytes, one key byte and one value byte each, even when every int is
  /// 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TimeInfo")]
	public class TimeInfo : global::ProtoBuf.IExtensible
	{
		public TimeInfo() {}
		
		private int _time_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int time_id
		{
			get { return _time_id; }
			set { _time_id = value; }
		}
		/// <summary>
		/// A required string with no initializer, so it is null on a new instance until it is
		/// assigned.
		/// </summary>
		private string _begindata;
		/// <summary>
		/// DataFormat.Default on a string means length-prefixed UTF-8. A 5-character ASCII value
		/// costs one key byte, (2&lt;&lt;3)|2 = 18, then one length byte, then five data bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"begindata", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string begindata
		{
			get { return _begindata; }
			set { _begindata = value; }
		}
		private int _begintime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"begintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int begintime
		{
			get { return _begintime; }
			set { _begintime = value; }
		}
		private int _endtime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int endtime
		{
			get { return _endtime; }
			set { _endtime = value; }
		}
		private int _resettype;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"resettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resettype
		{
			get { return _resettype; }
			set { _resettype = value; }
		}
		private int _resetspacetype;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"resetspacetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int resetspacetype
		{
			get { return _resetspacetype; }
			set { _resetspacetype = value; }
		}
		private int _showtime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"showtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int showtime
		{
			get { return _showtime; }
			set { _showtime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Wraps any number of TimeInfo entries in one repeated field.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"GetTimeInfoReturn")]
	public class GetTimeInfoReturn : global::ProtoBuf.IExtensible
	{
		public GetTimeInfoReturn() {}
		
		/// <summary>
		/// Readonly and created up front, so time_list is never null. Each entry is sent as its own
		/// record under key 0x0A, which is (1&lt;&lt;3)|2, followed by the entry's length. An empty
		/// list writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::HeroEraProto.TimeInfo> _time_list = new global::System.Collections.Generic.List<global::HeroEraProto.TimeInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"time_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::HeroEraProto.TimeInfo> time_list
		{
			// Getter only: callers fill or clear this existing list because they cannot replace
			// it.
			get { return _time_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


  
	/// <summary>
	/// Places one hero, by hero_recruit_id, at a team_index and an fb_index. Formation holds these
	/// in a list; ChangeFormationReturn and SetLeaderReturn send them one at a time.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FormationUnit")]
	public class FormationUnit : global::ProtoBuf.IExtensible
	{
		public FormationUnit() {}
		
		private int _hero_recruit_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_recruit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hero_recruit_id
		{
			get { return _hero_recruit_id; }
			set { _hero_recruit_id = value; }
		}
		private int _team_index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int team_index
		{
			get { return _team_index; }
			set { _team_index = value; }
		}
		private int _fb_index;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fb_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_index
		{
			get { return _fb_index; }
			set { _fb_index = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// A formation id plus its units. If the unit list is empty, only the id goes on the wire.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"Formation")]
	public class Formation : global::ProtoBuf.IExtensible
	{
		public Formation() {}
		
		private int _formation_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"formation_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int formation_id
		{
			get { return _formation_id; }
			set { _formation_id = value; }
		}
		/// <summary>
		/// Each FormationUnit is written as its own length-prefixed record under key 0x12, which is
		/// (2&lt;&lt;3)|2 = 18. Three units produce three such records in list order, and reading
		/// appends them to this list in the same order.
		/// </summary>
		private readonly List<HeroEraProto.FormationUnit> _unit = new List<HeroEraProto.FormationUnit>();
		[global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<HeroEraProto.FormationUnit> unit
		{
			get { return _unit; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Holds a list of Formation records. Its wire layout matches UpdateFormation field for field,
	/// so the same bytes decode into either class; only the message type in use tells them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SendAllFormation")]
	public class SendAllFormation : global::ProtoBuf.IExtensible
	{
		public SendAllFormation() {}
		
		/// <summary>
		/// Never null. When bytes are merged into an existing instance, the decoded formations are
		/// appended after any entries already present, so a reused instance is cleared first if it
		/// should hold only the new data.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::HeroEraProto.Formation> _formation = new global::System.Collections.Generic.List<global::HeroEraProto.Formation>();
		[global::ProtoBuf.ProtoMember(1, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::HeroEraProto.Formation> formation
		{
			get { return _formation; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Asks to move one hero, by hero_recruit_id, to new_index_id. Both fields are required, so an
  /// index of 0 is still sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeFormationRequest")]
	public class ChangeFormationRequest : global::ProtoBuf.IExtensible
	{
		public ChangeFormationRequest() {}
		
		private int _hero_recruit_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_recruit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hero_recruit_id
		{
			get { return _hero_recruit_id; }
			set { _hero_recruit_id = value; }
		}
		private int _new_index_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"new_index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int new_index_id
		{
			get { return _new_index_id; }
			set { _new_index_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// A result code plus, optionally, one unit.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeFormationReturn")]
	public class ChangeFormationReturn : global::ProtoBuf.IExtensible
	{
		public ChangeFormationReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode
		{
			get { return _retcode; }
			set { _retcode = value; }
		}
		/// <summary>
		/// Null by default and marked DefaultValue(null). A null unit is left off the wire, and a
		/// reader that gets no field 2 sees null, so code that uses unit checks for null first.
		/// </summary>
		private global::HeroEraProto.FormationUnit _unit = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::HeroEraProto.FormationUnit unit
    {
      get { return _unit; }
      set { _unit = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Same wire shape as SendAllFormation: a repeated Formation under tag 1.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"UpdateFormation")]
	public class UpdateFormation : global::ProtoBuf.IExtensible
	{
		public UpdateFormation() {}
		
		/// <summary>
		/// Filled in place. An empty list means no formations were sent, because an empty repeated
		/// field writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::HeroEraProto.Formation> _formation = new global::System.Collections.Generic.List<global::HeroEraProto.Formation>();
		[global::ProtoBuf.ProtoMember(1, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::HeroEraProto.Formation> formation
		{
			get { return _formation; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


  
	/// <summary>
	/// Sends one whole Formation, nested as a length-prefixed sub-message under key 0x0A.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SaveFormationRequest")]
	public class SaveFormationRequest : global::ProtoBuf.IExtensible
	{
		public SaveFormationRequest() {}
		
		/// <summary>
		/// Starts null. Nothing in this class assigns it, so the caller sets a Formation before the
		/// request is serialized.
		/// </summary>
		private global::HeroEraProto.Formation _data;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::HeroEraProto.Formation data
		{
			get { return _data; }
			set { _data = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Only a result code. Because it is required, it is written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SaveFormationReturn")]
	public class SaveFormationReturn : global::ProtoBuf.IExtensible
	{
		public SaveFormationReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode
		{
			get { return _retcode; }
			set { _retcode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  
	/// <summary>
	/// Carries one index_id under tag 2. Tag 1 has no member here, so a field 1 sent by a peer goes
	/// into the extension object and is never mapped to index_id.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OutTeamFormationRequest")]
	public class OutTeamFormationRequest : global::ProtoBuf.IExtensible
	{
		public OutTeamFormationRequest() {}
		
		private int _index_id;
		/// <summary>
		/// Key (2&lt;&lt;3)|0 = 16, written as 0x10, followed by the index as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index_id
		{
			get { return _index_id; }
			set { _index_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// A result code plus an optional index.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"OutTeamFormationReturn")]
	public class OutTeamFormationReturn : global::ProtoBuf.IExtensible
	{
		public OutTeamFormationReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode
		{
			get { return _retcode; }
			set { _retcode = value; }
		}
		/// <summary>
		/// Optional with default 0, so an index of 0 is never written, and a reader cannot tell an
		/// index of 0 from a missing one.
		/// </summary>
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Names the hero, by hero_recruit_id, that the request concerns.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name = @"SetLeaderRequest")]
	public class SetLeaderRequest : global::ProtoBuf.IExtensible
	{
		public SetLeaderRequest() {}
		
		private int _hero_recruit_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_recruit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hero_recruit_id
		{
			get { return _hero_recruit_id; }
			set { _hero_recruit_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// A result code plus up to two FormationUnit records under tags 2 and 3. Each one is left out of
  /// the output when it is null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetLeaderReturn")]
	public class SetLeaderReturn : global::ProtoBuf.IExtensible
	{
		public SetLeaderReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode
		{
			get { return _retcode; }
			set { _retcode = value; }
		}
		/// <summary>
		/// Both unit fields start null. A reader gets null for any unit that was not sent, so each
		/// one is checked on its own before use.
		/// </summary>
		private global::HeroEraProto.FormationUnit _leader_unit = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::HeroEraProto.FormationUnit leader_unit
    {
      get { return _leader_unit; }
      set { _leader_unit = value; }
    }
    
    private global::HeroEraProto.FormationUnit _other_unit = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"other_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::HeroEraProto.FormationUnit other_unit
    {
      get { return _other_unit; }
      set { _other_unit = value; }
    }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Describes one player by league_id, which is the only required field. The other thirteen fields
  /// are optional, and each falls back to 0 or an empty string when it is absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FriendInfoProp")]
	public class FriendInfoProp : global::ProtoBuf.IExtensible
	{
		public FriendInfoProp() {}
		
		private int _league_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}
		private int _like_lvl = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"like_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int like_lvl
		{
			get { return _like_lvl; }
			set { _like_lvl = value; }
		}
		/// <summary>
		/// Initialised to "" to match DefaultValue(""). A missing name therefore reads back as an
		/// empty string rather than null, and an empty name is not written.
		/// </summary>
		private string _league_name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string league_name
		{
			get { return _league_name; }
			set { _league_name = value; }
		}
		private int _league_lvl = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_lvl
		{
			get { return _league_lvl; }
			set { _league_lvl = value; }
		}
		private string _juntuan_name = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"juntuan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string juntuan_name
		{
			get { return _juntuan_name; }
			set { _juntuan_name = value; }
		}
		private int _logout_time = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int logout_time
		{
			get { return _logout_time; }
			set { _logout_time = value; }
		}
		private int _pvp_score = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pvp_score
		{
			get { return _pvp_score; }
			set { _pvp_score = value; }
		}
		private int _pvpweek_score = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pvpweek_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pvpweek_score
		{
			get { return _pvpweek_score; }
			set { _pvpweek_score = value; }
		}
		private int _league_icon = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_icon
		{
			get { return _league_icon; }
			set { _league_icon = value; }
		}
		private int _vip_level = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vip_level
		{
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		private int _league_power = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"league_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_power
		{
			get { return _league_power; }
			set { _league_power = value; }
		}
		/// <summary>
		/// Tag 12 still has a one-byte key: (12&lt;&lt;3)|2 = 98, which is below 128. Tags up to 15
		/// fit in one key byte; a member at tag 16 or above would need a two-byte key.
		/// </summary>
		private string _line_account = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"line_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string line_account
		{
			get { return _line_account; }
			set { _line_account = value; }
		}
		private string _line_head = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"line_head", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string line_head
		{
			get { return _line_head; }
			set { _line_head = value; }
		}
		private string _line_sign = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"line_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string line_sign
		{
			get { return _line_sign; }
			set { _line_sign = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Describes one player with two required ints, league_id and enemy_val, plus seven optional
  /// fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnemyInfoProp")]
	public class EnemyInfoProp : global::ProtoBuf.IExtensible
	{
		public EnemyInfoProp() {}
		
		private int _league_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}
		/// <summary>
		/// Required, so enemy_val is written even when it is 0, unlike the optional counts after
		/// it.
		/// </summary>
		private int _enemy_val;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enemy_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enemy_val
		{
			get { return _enemy_val; }
			set { _enemy_val = value; }
		}
		/// <summary>
		/// Optional: a revenge_num of 0 is not written and reads back as 0.
		/// </summary>
		private int _revenge_num = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"revenge_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int revenge_num
		{
			get { return _revenge_num; }
			set { _revenge_num = value; }
		}
		private string _league_name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string league_name
		{
			get { return _league_name; }
			set { _league_name = value; }
		}
		private int _league_lvl = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"league_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_lvl
		{
			get { return _league_lvl; }
			set { _league_lvl = value; }
		}
		private int _template_id = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private int _logout_time = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int logout_time
		{
			get { return _logout_time; }
			set { _logout_time = value; }
		}
		private int _league_icon = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_icon
		{
			get { return _league_icon; }
			set { _league_icon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  /// <summary>
  /// Has EnemyInfoProp's fields without enemy_val and revenge_num, plus pvp_score, pvpweek_score,
  /// vip_level and league_power; only league_id is required. The same names sit at different tags
  /// across the three player records, for example league_name is tag 2 here, 3 in FriendInfoProp
  /// and 4 in EnemyInfoProp, so reading one record's bytes as another would put values under the
  /// wrong names.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BlackInfoProp")]
	public class BlackInfoProp : global::ProtoBuf.IExtensible
	{
		public BlackInfoProp() {}
		
		private int _league_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}
		private string _league_name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string league_name
		{
			get { return _league_name; }
			set { _league_name = value; }
		}
		private int _league_lvl = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_lvl
		{
			get { return _league_lvl; }
			set { _league_lvl = value; }
		}
		private int _template_id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		private int _quality = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private int _logout_time = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int logout_time
		{
			get { return _logout_time; }
			set { _logout_time = value; }
		}
		private int _league_icon = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_icon
		{
			get { return _league_icon; }
			set { _league_icon = value; }
		}
		private int _pvp_score = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pvp_score
		{
			get { return _pvp_score; }
			set { _pvp_score = value; }
		}
		private int _pvpweek_score = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"pvpweek_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pvpweek_score
		{
			get { return _pvpweek_score; }
			set { _pvpweek_score = value; }
		}
		private int _vip_level = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vip_level
		{
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		private int _league_power = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"league_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int league_power
		{
			get { return _league_power; }
			set { _league_power = value; }
		}
		/// <summary>
		/// Per-instance store for unrecognised tags, so an unknown field sent by a peer is written
		/// back out when the record is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
