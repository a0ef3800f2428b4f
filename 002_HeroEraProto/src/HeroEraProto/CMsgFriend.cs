/*
 * Defines the protobuf-net message contracts for the mystery-tree, fruit, grow-record and
 * help-award exchanges. Request classes carry one or two ids. The Ret classes send back ids,
 * counts, or lists of MysteryFruitMsg, GrowRecord or helpAward entries. Each property is bound to
 * a numbered wire field by its ProtoMember attribute, and the serializer reads and writes by those
 * numbers alone, so renaming a property is harmless but changing a tag breaks any peer. Every
 * class holds an extension object, so fields this contract does not declare survive a
 * read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"FriendActionTreeRetMsg")]
    public partial class FriendActionTreeRetMsg : IExtensible
    {
	    /// <summary>
	    /// Typed as the MysTreeType enum, yet sent as a plain varint like the int fields.
	    /// IsRequired makes protobuf-net write it even when it holds the enum's zero value.
	    /// </summary>
	    private MysTreeType _action_id;
        [ProtoMember(1, IsRequired = true, Name = @"action_id", DataFormat = DataFormat.TwosComplement)]
	    public MysTreeType action_id
	    {
	    	get { return _action_id; }
	    	set { _action_id = value; }
	    }

		private int _league_id;
		/// <summary>
		/// Fields 2 to 5 pair IsRequired=false with DefaultValue 0, so they are skipped on write
		/// while they hold 0, and a reader that finds them absent leaves 0; a receiver cannot tell
		/// a sent 0 from an omitted field. For league_id 300 the bytes are 0x10 (field 2, varint)
		/// then 0xAC 0x02.
		/// </summary>
		[DefaultValue((int) 0), ProtoMember(2, IsRequired = false, Name=@"league_id", DataFormat = DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}

		private int _fruit_id;
		[DefaultValue((int) 0), ProtoMember(3, IsRequired = false, Name=@"fruit_id", DataFormat = DataFormat.TwosComplement)]
		public int fruit_id
		{
			get { return _fruit_id; }
			set { _fruit_id = value; }
		}

		private int _quality_exp;
		[DefaultValue((int) 0), ProtoMember(4, IsRequired = false, Name=@"quality_exp", DataFormat = DataFormat.TwosComplement)]
		public int quality_exp
		{
			get { return _quality_exp; }
			set { _quality_exp = value; }
		}

		private int _quality_id;
		[DefaultValue((int) 0), ProtoMember(5, IsRequired = false, Name=@"quality_id", DataFormat = DataFormat.TwosComplement)]
		public int quality_id
		{
			get { return _quality_id; }
			set { _quality_id = value; }
		}
		
		/// <summary>
		/// Holds wire fields whose tags this class does not declare. GetExtensionObject creates it
		/// lazily only when createIfMissing is true, so a message with no unknown fields carries no
		/// extra object.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"GetOtherMysteryFruitMsg")]
	public partial class GetOtherMysteryFruitMsg : IExtensible
	{
		private int _league_id;
		/// <summary>
		/// Required with no DefaultValue, so league_id is always written, and a 0 still costs two
		/// bytes: 0x08 0x00.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name=@"league_id", DataFormat = DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"OtherMysteryFruitMsg")]
	public partial class OtherMysteryFruitMsg : IExtensible
	{
		/// <summary>
		/// Get-only and created with the object, so protobuf-net adds decoded entries to this
		/// existing list; merging into a reused instance appends rather than replaces. An empty
		/// list writes nothing, and each entry goes out as field 1, wire type 2 (0x0A), followed by
		/// its length and embedded bytes.
		/// </summary>
		private readonly List<HeroEraProto.MysteryFruitMsg> _fruit_list = new List<HeroEraProto.MysteryFruitMsg>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name=@"fruit_list")]
		public List<HeroEraProto.MysteryFruitMsg> fruit_list
		{
			get { return _fruit_list; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"BuyMysteryTreeActionMsg")]
	public partial class BuyMysteryTreeActionMsg : IExtensible
	{
	    /// <summary>
	    /// Here action_id is a plain int, while FriendActionTreeRetMsg types tag 1 as MysTreeType;
	    /// both travel as the same varint encoding.
	    /// </summary>
	    private int _action_id;
		[ProtoMember(1, IsRequired = true, Name = @"action_id", DataFormat = DataFormat.TwosComplement)]
	    public int action_id
	    {
	    	get { return _action_id; }
	    	set { _action_id = value; }
	    }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"BuyMysteryTreeActionRetMsg")]
	public partial class BuyMysteryTreeActionRetMsg : IExtensible
	{
	    private int _action_id;
		[ProtoMember(1, IsRequired = true, Name = @"action_id", DataFormat = DataFormat.TwosComplement)]
	    public int action_id
	    {
	    	get { return _action_id; }
	    	set { _action_id = value; }
	    }

		private int _action_buynum;
		/// <summary>
		/// Both fields are required, so a zero purchase count is still written rather than dropped.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"action_buynum", DataFormat = DataFormat.TwosComplement)]
		public int action_buynum
		{
			get { return _action_buynum; }
			set { _action_buynum = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"PickMysteryTreeFruitMsg")]
	public partial class PickMysteryTreeFruitMsg : IExtensible
	{
		/// <summary>
		/// A single required id; a request built without setting it sends fruit_id 0 explicitly.
		/// </summary>
		private int _fruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"fruit_id", DataFormat = DataFormat.TwosComplement)]
		public int fruit_id
		{
			get { return _fruit_id; }
			set { _fruit_id = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"PickMysteryTreeFruitRetMsg")]
	public partial class PickMysteryTreeFruitRetMsg : IExtensible
	{
		/// <summary>
		/// Required count under tag 1, sent alongside the repeated fruit list under tag 2.
		/// </summary>
		private int _pick_num;
		[ProtoMember(1, IsRequired = true, Name = @"pick_num", DataFormat = DataFormat.TwosComplement)]
		public int pick_num
		{
			get { return _pick_num; }
			set { _pick_num = value; }
		}

		/// <summary>
		/// Same append-on-merge list as fruit_list in OtherMysteryFruitMsg, but under tag 2, so the
		/// two messages are not byte-compatible.
		/// </summary>
		private readonly List<HeroEraProto.MysteryFruitMsg> _myfruit_list = new List<HeroEraProto.MysteryFruitMsg>();
		[ProtoMember(2, DataFormat = DataFormat.Default, Name=@"myfruit_list")]
		public List<HeroEraProto.MysteryFruitMsg> myfruit_list
		{
			get { return _myfruit_list; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"ChangeFruitTypeMsg")]
	public partial class ChangeFruitTypeMsg : IExtensible
	{
		/// <summary>
		/// ChangeFruitTypeMsg and ChangeFruitTypeRetMsg declare identical tags and types, so the
		/// bytes of one decode cleanly as the other.
		/// </summary>
		private int _fruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"fruit_id", DataFormat = DataFormat.TwosComplement)]
		public int fruit_id
		{
			get { return _fruit_id; }
			set { _fruit_id = value; }
		}

		private int _fruit_type;
		[ProtoMember(2, IsRequired = true, Name = @"fruit_type", DataFormat = DataFormat.TwosComplement)]
		public int fruit_type
		{
			get { return _fruit_type; }
			set { _fruit_type = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"ChangeFruitTypeRetMsg")]
	public partial class ChangeFruitTypeRetMsg : IExtensible
	{
		private int _fruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"fruit_id", DataFormat = DataFormat.TwosComplement)]
		public int fruit_id
		{
			get { return _fruit_id; }
			set { _fruit_id = value; }
		}

		private int _fruit_type;
		[ProtoMember(2, IsRequired = true, Name = @"fruit_type", DataFormat = DataFormat.TwosComplement)]
		public int fruit_type
		{
			get { return _fruit_type; }
			set { _fruit_type = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"GrowRecord")]
	public partial class GrowRecord : IExtensible
	{
		/// <summary>
		/// GrowRecord entries travel nested inside GetGrowRecordRetMsg.record_list; fields 1 to 3
		/// are required, and 4 and 5 are optional.
		/// </summary>
		private int _action_id;
		[ProtoMember(1, IsRequired = true, Name = @"action_id", DataFormat = DataFormat.TwosComplement)]
		public int action_id
		{
			get { return _action_id; }
			set { _action_id = value; }
		}

		/// <summary>
		/// ntime and ntype are written even at 0. Under TwosComplement a negative value is
		/// sign-extended to 64 bits and takes the full ten varint bytes.
		/// </summary>
		private int _ntime;
		[ProtoMember(2, IsRequired = true, Name = @"ntime", DataFormat = DataFormat.TwosComplement)]
		public int ntime
		{
			get { return _ntime; }
			set { _ntime = value; }
		}

		private int _ntype;
		[ProtoMember(3, IsRequired = true, Name = @"ntype", DataFormat = DataFormat.TwosComplement)]
		public int ntype
		{
			get { return _ntype; }
			set { _ntype = value; }
		}

		/// <summary>
		/// Optional and dropped on write while 0, like the optional ids in FriendActionTreeRetMsg.
		/// </summary>
		private int _l_value;
		[DefaultValue((int) 0), ProtoMember(4, IsRequired = false, Name=@"l_value", DataFormat = DataFormat.TwosComplement)]
		public int l_value
		{
			get { return _l_value; }
			set { _l_value = value; }
		}

		/// <summary>
		/// The field starts at the same value as its DefaultValue, so a record whose name is never
		/// set writes no field 5 and still reads back non-null.
		/// </summary>
		private string _s_name = string.Empty;
		[DefaultValue(""), ProtoMember(5, IsRequired = false, Name=@"s_name", DataFormat = DataFormat.Default)]
		public string s_name
		{
			get { return _s_name; }
			set { _s_name = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"GetGrowRecordRetMsg")]
	public partial class GetGrowRecordRetMsg : IExtensible
	{
		/// <summary>
		/// Read-only list filled on deserialize, in wire order, one nested GrowRecord per tag-1
		/// entry.
		/// </summary>
		private readonly List<HeroEraProto.GrowRecord> _record_list = new List<HeroEraProto.GrowRecord>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name=@"record_list")]
		public List<HeroEraProto.GrowRecord> record_list
		{
			get { return _record_list; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"helpAward")]
	public partial class helpAward : IExtensible
	{
		/// <summary>
		/// Both members of the item pair are required, so each helpAward is written with both ids
		/// even when they are 0.
		/// </summary>
		private int _item_id;
		[ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}

		private int _item_num;
		[ProtoMember(2, IsRequired = true, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
		public int item_num
		{
			get { return _item_num; }
			set { _item_num = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    [Serializable, ProtoContract(Name = @"SendHelpAwardMsg")]
    public partial class SendHelpAwardMsg : IExtensible
	{
	    /// <summary>
	    /// Required action id under tag 1; the award pairs follow as repeated tag 2 entries.
	    /// </summary>
	    private int _action_id;
		[ProtoMember(1, IsRequired = true, Name = @"action_id", DataFormat = DataFormat.TwosComplement)]
	    public int action_id
	    {
	    	get { return _action_id; }
	    	set { _action_id = value; }
	    }

		/// <summary>
		/// Each helpAward is embedded as its own length-delimited tag-2 entry. The list is
		/// get-only, so callers fill it with Add rather than assigning a new list.
		/// </summary>
		private readonly List<HeroEraProto.helpAward> _help_award = new List<HeroEraProto.helpAward>();
		[ProtoMember(2, DataFormat = DataFormat.Default, Name=@"help_award")]
		public List<HeroEraProto.helpAward> help_award
		{
			get { return _help_award; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
