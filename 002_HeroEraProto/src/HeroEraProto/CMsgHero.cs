/*
 * Defines protobuf-net contracts for hero records and the operations on them. Hero is the full
 * per-hero record keyed by recruit_id. SendAllHero, UpdateHero and AddHero carry lists of Hero,
 * SubHero lists only recruit ids, and UpdateHeroData sends changes as type-and-value pairs instead
 * of a whole Hero. The remaining request and reply classes name a hero or an item by id, plus a
 * few int flags. Tags, not property names, identify fields on the wire, and each class keeps an
 * extension object so undeclared fields are retained on a round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
	[Serializable, ProtoContract(Name = @"Hero")]
	public partial class Hero : IExtensible
	{
		/// <summary>
		/// Fields 1 to 5 are required and written on every Hero even at 0. Fields 6 to 8 are
		/// optional and dropped while at their defaults, so a reader sees 0 or false for a hero
		/// sent without them.
		/// </summary>
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}

		private int _template_id;
		[ProtoMember(2, IsRequired = true, Name = @"template_id", DataFormat = DataFormat.TwosComplement)]
		public int template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}

		private int _level;
		[ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _exp;
		[ProtoMember(4, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private int _quality;
		[ProtoMember(5, IsRequired = true, Name = @"quality", DataFormat = DataFormat.TwosComplement)]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		/// <summary>
		/// Optional with default 0, so header_skill 0 adds no bytes to the record.
		/// </summary>
		private int _header_skill;
		[DefaultValue((int) 0), ProtoMember(6, IsRequired = false, Name=@"header_skill", DataFormat = DataFormat.TwosComplement)]
		public int header_skill
		{
			get { return _header_skill; }
			set { _header_skill = value; }
		}

		/// <summary>
		/// Booleans use DataFormat.Default, a one-byte varint; lock_flag true encodes as 0x38 0x01
		/// (field 7, varint).
		/// </summary>
		private bool _lock_flag;
		[DefaultValue(false), ProtoMember(7, IsRequired = false, Name=@"lock_flag", DataFormat = DataFormat.Default)]
		public bool lock_flag
		{
			get { return _lock_flag; }
			set { _lock_flag = value; }
		}

		private bool _final_skill_flag;
		[DefaultValue(false), ProtoMember(8, IsRequired = false, Name=@"final_skill_flag", DataFormat = DataFormat.Default)]
		public bool final_skill_flag
		{
			get { return _final_skill_flag; }
			set { _final_skill_flag = value; }
		}
		
		/// <summary>
		/// Created lazily by GetExtensionObject only when asked to create it; it stores any tags
		/// beyond 8 that a newer peer sends.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"UpdateHeroProp")]
	public partial class UpdateHeroProp : IExtensible
	{
	    /// <summary>
	    /// Enum tag sent as a varint. Each UpdateHeroProp pairs one HeroPropType with one int, and
	    /// several are collected in UpdateHeroData.prop.
	    /// </summary>
	    private HeroPropType _type_id;
		[ProtoMember(1, IsRequired = true, Name = @"type_id", DataFormat = DataFormat.TwosComplement)]
	    public HeroPropType type_id
	    {
	    	get { return _type_id; }
	    	set { _type_id = value; }
	    }

		private int _value;
		[ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
		
	[Serializable, ProtoContract(Name = @"SendAllHero")]
	public partial class SendAllHero : IExtensible
	{
		/// <summary>
		/// Repeated nested Hero entries keep their wire order. remain_refresh_num under tag 2 is
		/// required, so it is written even when the list is empty.
		/// </summary>
		private readonly List<HeroEraProto.Hero> _hero = new List<HeroEraProto.Hero>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name=@"hero")]
		public List<HeroEraProto.Hero> hero
		{
			get { return _hero; }
		}

		private int _remain_refresh_num;
		[ProtoMember(2, IsRequired = true, Name = @"remain_refresh_num", DataFormat = DataFormat.TwosComplement)]
		public int remain_refresh_num
		{
			get { return _remain_refresh_num; }
			set { _remain_refresh_num = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"UpdateHero")]
	public partial class UpdateHero : IExtensible
	{
		/// <summary>
		/// UpdateHero and AddHero share tag 1 with SendAllHero. The bytes of a SendAllHero decode
		/// as either of them, with its tag 2 kept in the extension object.
		/// </summary>
		private readonly List<HeroEraProto.Hero> _hero = new List<HeroEraProto.Hero>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name=@"hero")]
		public List<HeroEraProto.Hero> hero
		{
			get { return _hero; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"AddHero")]
	public partial class AddHero : IExtensible
	{
		private readonly List<HeroEraProto.Hero> _hero = new List<HeroEraProto.Hero>();
		[ProtoMember(1, DataFormat = DataFormat.Default, Name=@"hero")]
		public List<HeroEraProto.Hero> hero
		{
			get { return _hero; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"SubHero")]
	public partial class SubHero : IExtensible
	{
		/// <summary>
		/// Repeated ints without IsPacked are written one tag per element: recruit ids 5 and 7
		/// become 08 05 08 07. The list is get-only, so merging appends.
		/// </summary>
		private readonly List<int> _recruit_id = new List<int>();
		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, Name=@"recruit_id")]
		public List<int> recruit_id
		{
			get { return _recruit_id; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    [Serializable, ProtoContract(Name = @"SaleHeroRequest")]
    public partial class SaleHeroRequest : IExtensible
	{
		/// <summary>
		/// The only field in the request, written as a required varint even when 0.
		/// </summary>
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
    [Serializable, ProtoContract(Name = @"SaleHeroReturn")]
	public partial class SaleHeroReturn : IExtensible
	{
		/// <summary>
		/// Required, so a retcode of 0 is still present on the wire, two bytes: 0x08 0x00.
		/// </summary>
		private int _retcode;
		[ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = DataFormat.TwosComplement)]
		public int retcode
		{
			get { return _retcode; }
			set { _retcode = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
	[Serializable, ProtoContract(Name = @"UpdateHeroData")]
	public partial class UpdateHeroData : IExtensible
	{
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}

		/// <summary>
		/// Each changed property arrives as a nested UpdateHeroProp under tag 2, after the required
		/// recruit_id that names the hero.
		/// </summary>
		private readonly List<HeroEraProto.UpdateHeroProp> _prop = new List<HeroEraProto.UpdateHeroProp>();
		[ProtoMember(2, DataFormat = DataFormat.Default, Name=@"prop")]
		public List<HeroEraProto.UpdateHeroProp> prop
		{
			get { return _prop; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"HeroResolve")]
	public partial class HeroResolve : IExtensible
	{
		/// <summary>
		/// A request naming a single hero by recruit_id, laid out the same way as SaleHeroRequest.
		/// </summary>
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"HeroCompose")]
	public partial class HeroCompose : IExtensible
	{
		/// <summary>
		/// The only 64-bit field in these contracts; as a TwosComplement varint it spans up to ten
		/// bytes, and negative values always take ten.
		/// </summary>
		private long _item_uid;
		[ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
		public long item_uid
		{
			get { return _item_uid; }
			set { _item_uid = value; }
		}

		/// <summary>
		/// An int, not a bool, and required, so both 0 and 1 are written explicitly.
		/// </summary>
		private int _is_select;
		[ProtoMember(2, IsRequired = true, Name = @"is_select", DataFormat = DataFormat.TwosComplement)]
		public int is_select
		{
			get { return _is_select; }
			set { _is_select = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"HeroComposeRet")]
	public partial class HeroComposeRet : IExtensible
	{
		/// <summary>
		/// Single required item id returned for a HeroCompose request.
		/// </summary>
		private int _item_id;
		[ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"HeroEvolve")]
	public partial class HeroEvolve : IExtensible
	{
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}

		/// <summary>
		/// Both flags are required ints and are written even when 0, next to the hero's recruit_id.
		/// </summary>
		private int _is_usediamand;
		[ProtoMember(2, IsRequired = true, Name = @"is_usediamand", DataFormat = DataFormat.TwosComplement)]
		public int is_usediamand
		{
			get { return _is_usediamand; }
			set { _is_usediamand = value; }
		}

		private int _usediamand_change;
		[ProtoMember(3, IsRequired = true, Name = @"usediamand_change", DataFormat = DataFormat.TwosComplement)]
		public int usediamand_change
		{
			get { return _usediamand_change; }
			set { _usediamand_change = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"HeroEvolveNew")]
	public partial class HeroEvolveNew : IExtensible
	{
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}

		/// <summary>
		/// A second required hero id under tag 2, paired with recruit_id under tag 1.
		/// </summary>
		private int _recruit_id_del;
		[ProtoMember(2, IsRequired = true, Name = @"recruit_id_del", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id_del
		{
			get { return _recruit_id_del; }
			set { _recruit_id_del = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name = @"HeroSwallow")]
	public partial class HeroSwallow : IExtensible
	{
		private int _recruit_id;
		[ProtoMember(1, IsRequired = true, Name = @"recruit_id", DataFormat = DataFormat.TwosComplement)]
		public int recruit_id
		{
			get { return _recruit_id; }
			set { _recruit_id = value; }
		}

		/// <summary>
		/// Unpacked repeated ints under tag 2: each id gets its own 0x10 key byte, followed by its
		/// varint value.
		/// </summary>
		private readonly List<int> _req_recruit_id = new List<int>();
		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, Name=@"req_recruit_id")]
		public List<int> req_recruit_id
		{
			get { return _req_recruit_id; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
