/*
 * Declares protobuf-net message contracts for faction records, skills, wine, kits, bless requests
 * and results, and fb-level boss attack and award data. Each class is a plain data holder whose
 * properties map to numbered protobuf fields; protobuf-net reads the attributes to serialize and
 * deserialize them, and no class calls another's methods. Larger messages hold lists of smaller
 * ones, such as WineUnit inside ReqFactionWineRetMsg, Kill_listMsg inside RetFactionFBInfoMsg and
 * BossBoxInfoUnit inside RetFactionBossAeardInfoMsg. Every class keeps an extension object, so
 * fields with numbers it does not declare are kept on read and written back out.
 */
using System;
using System.Collections.Generic;
namespace HeroEraProto
{
	/// <summary>
	/// Element type of ReqFactionRecordRetMsg.record_list. Fields 1 and 2 are always written.
	/// Fields 3 to 5 are written only when they differ from their defaults (0, 0 and the empty
	/// string), so a record that sets only record_id and ntime costs two fields on the wire.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="FactionRecordUnit")]
	[global::System.Serializable]
	public class FactionRecordUnit : global::ProtoBuf.IExtensible
	{
		private int _record_id;
		private int _ntime;
		/// <summary>
		/// Both start at 0, which matches the DefaultValue on their properties, so an untouched
		/// instance leaves them out of the output.
		/// </summary>
		private int _nparam1 = default(int);
		private int _nparam2 = default(int);
		/// <summary>
		/// Starting at string.Empty keeps the field in step with DefaultValue(""). An unset name is
		/// not written, and a reader that gets no field 5 sees an empty string from this
		/// initializer, not null.
		/// </summary>
		private string _sname = string.Empty;
		/// <summary>
		/// Buffer for wire fields whose numbers this class does not declare. It stays null until
		/// GetExtensionObject is asked to create it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net needs a parameterless constructor to create instances while reading. The
		/// field initializers run here, and that is where absent optional fields get their default
		/// values.
		/// </summary>
		public FactionRecordUnit() {}
		/// <summary>
		/// protobuf-net calls this while reading and writing. With createIfMissing false it can
		/// return null; with true it allocates the buffer into extensionObject through the ref
		/// argument.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement encodes
		/// the int as a plain varint: 300 becomes the two bytes 0xAC 0x02, while any negative value
		/// takes ten bytes because it is sign-extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"record_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int record_id
		{
			get { return _record_id; }
			set { _record_id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ntime
		{
			get { return _ntime; }
			set { _ntime = value; }
		}

		/// <summary>
		/// Optional field. When the value is the default 0 it is left out of the output, and a
		/// reader then keeps the 0 from the field initializer, so an explicit 0 and an absent field
		/// cannot be told apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nparam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nparam1
		{
			get { return _nparam1; }
			set { _nparam1 = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nparam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nparam2
		{
			get { return _nparam2; }
			set { _nparam2 = value; }
		}

		/// <summary>
		/// A string with DataFormat.Default is written as length-prefixed UTF-8. For example, "abc"
		/// becomes the tag byte 0x2A ((5 &lt;&lt; 3) | 2), then the length 3, then the three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sname
		{
			get { return _sname; }
			set { _sname = value; }
		}
	}

	/// <summary>
	/// Wraps a list of FactionRecordUnit under field 1. It has no scalar fields, so an empty list
	/// serializes to zero bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionRecordRetMsg")]
	[global::System.Serializable]
	public class ReqFactionRecordRetMsg : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created once and is readonly, and the property has only a getter.
		/// protobuf-net therefore adds decoded elements to this same instance, and callers fill it
		/// with Add rather than by assigning a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FactionRecordUnit> _record_list = new global::System.Collections.Generic.List<FactionRecordUnit>();
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionRecordRetMsg() {}

		/// <summary>
		/// Each element is written in list order as its own length-prefixed sub-message under tag
		/// 1. An empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FactionRecordUnit> record_list
		{
			get { return _record_list; }
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same shape as ReqFactionRecordRetMsg, but the elements are LearnFactionSkillRetMsg messages,
	/// so each entry carries whatever fields that contract declares.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionSkillRetMsg")]
	[global::System.Serializable]
	public class ReqFactionSkillRetMsg : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<LearnFactionSkillRetMsg> _skill_list = new global::System.Collections.Generic.List<LearnFactionSkillRetMsg>();
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionSkillRetMsg() {}

		[global::ProtoBuf.ProtoMember(1, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LearnFactionSkillRetMsg> skill_list
		{
			get { return _skill_list; }
		}

		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries a single required index_id. Because the field is always written, a value of 0 still
	/// appears on the wire as the two bytes 0x08 0x00.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionWineMsg")]
	[global::System.Serializable]
	public class ReqFactionWineMsg : global::ProtoBuf.IExtensible
	{
		private int _index_id;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionWineMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index_id
		{
			get { return _index_id; }
			set { _index_id = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element of ReqFactionWineRetMsg.wine_unit. All four ints are required, so each entry always
	/// encodes four tagged varints: 8 bytes at minimum when every value is between 0 and 127.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"WineUnit")]
	[global::System.Serializable]
	public class WineUnit : global::ProtoBuf.IExtensible
	{
		private int _league_id;
		private int _league_icon;
		private int _wine_num;
		private int _index_id;
		private global::ProtoBuf.IExtension extensionObject;
		public WineUnit() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_icon
		{
			get { return _league_icon; }
			set { _league_icon = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"wine_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int wine_num
		{
			get { return _wine_num; }
			set { _wine_num = value; }
		}

		/// <summary>
		/// Field numbers are set per message. index_id is 4 here but 1 in ReqFactionWineMsg, so
		/// bytes of one cannot be read as the other to match index_id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index_id
		{
			get { return _index_id; }
			set { _index_id = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Mixes a required count, an optional flag and a repeated WineUnit list. This wine_num is
	/// field 1 of this message and is separate from the wine_num inside each WineUnit.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionWineRetMsg")]
	[global::System.Serializable]
	public class ReqFactionWineRetMsg : global::ProtoBuf.IExtensible
	{
		private int _wine_num;
		private bool _is_wine = default(bool);
		private readonly global::System.Collections.Generic.List<WineUnit> _wine_unit = new global::System.Collections.Generic.List<WineUnit>();
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionWineRetMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wine_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int wine_num
		{
			get { return _wine_num; }
			set { _wine_num = value; }
		}

		/// <summary>
		/// A bool with Default format encodes as the varint 0 or 1. Since false is the default, the
		/// field is written only when true, as 0x10 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_wine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_wine
		{
			get { return _is_wine; }
			set { _is_wine = value; }
		}

		/// <summary>
		/// Repeated sub-messages under field 3. Decoding into an instance that already holds
		/// entries appends to them rather than replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"wine_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WineUnit> wine_unit
		{
			get { return _wine_unit; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element of ReqFactionKitsRetMsg.item_list. It pairs item_id with item_num, and both are
	/// always written.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"KitsItem")]
	[global::System.Serializable]
	public class KitsItem : global::ProtoBuf.IExtensible
	{
		private int _item_id;
		private int _item_num;
		private global::ProtoBuf.IExtension extensionObject;
		public KitsItem() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_num
		{
			get { return _item_num; }
			set { _item_num = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// ret_code is required and always written first. item_list follows as field 2 and may be
	/// empty; in that case the encoded message holds only ret_code.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionKitsRetMsg")]
	[global::System.Serializable]
	public class ReqFactionKitsRetMsg : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private readonly global::System.Collections.Generic.List<KitsItem> _item_list = new global::System.Collections.Generic.List<KitsItem>();
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionKitsRetMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		[global::ProtoBuf.ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<KitsItem> item_list
		{
			get { return _item_list; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only index_id as field 1. ReqFactionBlessAwardMsg and ReqFactionWineMsg have the
	/// same layout, and a protobuf payload holds no type name, so the receiver must know from
	/// outside the bytes which of them it is reading.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionBlessMsg")]
	[global::System.Serializable]
	public class ReqFactionBlessMsg : global::ProtoBuf.IExtensible
	{
		private int _index_id;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionBlessMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index_id
		{
			get { return _index_id; }
			set { _index_id = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds only a required ret_code, so the encoded form is always a field-1 varint.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionBlessRetMsg")]
	[global::System.Serializable]
	public class ReqFactionBlessRetMsg : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionBlessRetMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same layout as ReqFactionBlessMsg: one required index_id under field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionBlessAwardMsg")]
	[global::System.Serializable]
	public class ReqFactionBlessAwardMsg : global::ProtoBuf.IExtensible
	{
		private int _index_id;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionBlessAwardMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index_id
		{
			get { return _index_id; }
			set { _index_id = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries index_id as field 2 next to ret_code in field 1. Both are required, so both always
	/// appear even when 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionBlessAwardRetMsg")]
	[global::System.Serializable]
	public class ReqFactionBlessAwardRetMsg : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private int _index_id;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionBlessAwardRetMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index_id
		{
			get { return _index_id; }
			set { _index_id = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A single repeated field of FactionBlessProp sub-messages. Like the other list wrappers, an
	/// empty list encodes to zero bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"UpdateFactionBlessInfoMsg")]
	[global::System.Serializable]
	public class UpdateFactionBlessInfoMsg : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<FactionBlessProp> _bless = new global::System.Collections.Generic.List<FactionBlessProp>();
		private global::ProtoBuf.IExtension extensionObject;
		public UpdateFactionBlessInfoMsg() {}

		[global::ProtoBuf.ProtoMember(1, Name=@"bless", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FactionBlessProp> bless
		{
			get { return _bless; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two required ints, fb_lev in field 1 and boss_type in field 2. ReqFactionBossAeardInfoMsg
	/// uses exactly the same numbers and types, so their encodings are interchangeable.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqAttFactionFBMsg")]
	[global::System.Serializable]
	public class ReqAttFactionFBMsg : global::ProtoBuf.IExtensible
	{
		private int _fb_lev;
		private int _boss_type;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqAttFactionFBMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss_type
		{
			get { return _boss_type; }
			set { _boss_type = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only ret_code is required. fb_lev, boss_type and boss_hp drop out of the output when 0, so a
	/// reader gets 0 for them both when they were sent as 0 and when they were not sent.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RetAttFactionFBMsg")]
	[global::System.Serializable]
	public class RetAttFactionFBMsg : global::ProtoBuf.IExtensible
	{
		private int _ret_code;
		private int _fb_lev = default(int);
		private int _boss_type = default(int);
		/// <summary>
		/// Starts at 0 to match its DefaultValue, so a boss_hp of 0 is never written.
		/// </summary>
		private int _boss_hp = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		public RetAttFactionFBMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int boss_type
		{
			get { return _boss_type; }
			set { _boss_type = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int boss_hp
		{
			get { return _boss_hp; }
			set { _boss_hp = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All three ints are required. Fields 1 to 3 match the first three fields of
	/// RetAttFactionFBRezultMsg in number and type, so reading these bytes as that class yields
	/// is_show and is_kill as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"SubAttFactionFBRezultMsg")]
	[global::System.Serializable]
	public class SubAttFactionFBRezultMsg : global::ProtoBuf.IExtensible
	{
		private int _fb_lev;
		private int _boss_type;
		private int _att_hp;
		private global::ProtoBuf.IExtension extensionObject;
		public SubAttFactionFBRezultMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss_type
		{
			get { return _boss_type; }
			set { _boss_type = value; }
		}

		/// <summary>
		/// att_hp is field 3 here, while the boss_hp in RetAttFactionFBMsg is field 4. The two are
		/// separate wire fields even when they hold related numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"att_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int att_hp
		{
			get { return _att_hp; }
			set { _att_hp = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Fields 1 to 3 are required, and is_show and is_kill are optional ints. Being ints rather
	/// than bools, they accept any value, and are written only when nonzero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RetAttFactionFBRezultMsg")]
	[global::System.Serializable]
	public class RetAttFactionFBRezultMsg : global::ProtoBuf.IExtensible
	{
		private int _fb_lev;
		private int _boss_type;
		private int _att_hp;
		private int _is_show = default(int);
		private int _is_kill = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		public RetAttFactionFBRezultMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss_type
		{
			get { return _boss_type; }
			set { _boss_type = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"att_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int att_hp
		{
			get { return _att_hp; }
			set { _att_hp = value; }
		}

		/// <summary>
		/// Encoded as field 4 only when nonzero. For example, 1 becomes 0x20 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_show
		{
			get { return _is_show; }
			set { _is_show = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_kill
		{
			get { return _is_kill; }
			set { _is_kill = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element of RetFactionFBInfoMsg.kill_id. It pairs a chapt_id with a kill_id, and both are
	/// always written.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Kill_listMsg")]
	[global::System.Serializable]
	public class Kill_listMsg : global::ProtoBuf.IExtensible
	{
		private int _chapt_id;
		private int _kill_id;
		private global::ProtoBuf.IExtension extensionObject;
		public Kill_listMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapt_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chapt_id
		{
			get { return _chapt_id; }
			set { _chapt_id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"kill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int kill_id
		{
			get { return _kill_id; }
			set { _kill_id = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The largest contract in the file. Fields 1 to 4 are always written, fields 5 to 9 only when
	/// nonzero, and fields 10 to 12 are repeated, so a minimal message is four varints plus any
	/// list entries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RetFactionFBInfoMsg")]
	[global::System.Serializable]
	public class RetFactionFBInfoMsg : global::ProtoBuf.IExtensible
	{
		private int _reset_rule;
		private int _fb_lev;
		private int _fb_start_lev;
		private int _fb_maxlev;
		/// <summary>
		/// Defaults of 0 for fields 5 to 9 match their DefaultValue attributes, and that agreement
		/// is what lets zeros be omitted on write and restored on read.
		/// </summary>
		private int _acheve_index = default(int);
		private int _att_num = default(int);
		private int _buy_att_num = default(int);
		private int _start_time = default(int);
		private int _end_time = default(int);
		private readonly global::System.Collections.Generic.List<int> _fb_award = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<int> _boss_hp = new global::System.Collections.Generic.List<int>();
		private readonly global::System.Collections.Generic.List<Kill_listMsg> _kill_id = new global::System.Collections.Generic.List<Kill_listMsg>();
		private global::ProtoBuf.IExtension extensionObject;
		public RetFactionFBInfoMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reset_rule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reset_rule
		{
			get { return _reset_rule; }
			set { _reset_rule = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fb_start_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_start_lev
		{
			get { return _fb_start_lev; }
			set { _fb_start_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fb_maxlev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_maxlev
		{
			get { return _fb_maxlev; }
			set { _fb_maxlev = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"acheve_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int acheve_index
		{
			get { return _acheve_index; }
			set { _acheve_index = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int att_num
		{
			get { return _att_num; }
			set { _att_num = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"buy_att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buy_att_num
		{
			get { return _buy_att_num; }
			set { _buy_att_num = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int start_time
		{
			get { return _start_time; }
			set { _start_time = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int end_time
		{
			get { return _end_time; }
			set { _end_time = value; }
		}

		/// <summary>
		/// Repeated ints without IsPacked are written with one tag per element. fb_award [5, 7]
		/// becomes 0x50 0x05 0x50 0x07, since field 10 with the varint wire type gives the tag byte
		/// (10 &lt;&lt; 3) | 0 = 0x50.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name=@"fb_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> fb_award
		{
			get { return _fb_award; }
		}

		/// <summary>
		/// Same per-element encoding under field 11, so each entry is prefixed by 0x58. Order is
		/// kept, so an index into this list on one side matches the same index on the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> boss_hp
		{
			get { return _boss_hp; }
		}

		/// <summary>
		/// Its wire name is kill_id, but it holds Kill_listMsg sub-messages, not ints; each element
		/// carries its own chapt_id and kill_id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, Name=@"kill_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Kill_listMsg> kill_id
		{
			get { return _kill_id; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries fb_lev and a boss_hp list. The list uses field 2 here rather than the 11 it has in
	/// RetFactionFBInfoMsg, so only the property, not the tag, links the two.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"UpdateFactionChaptInfoMsg")]
	[global::System.Serializable]
	public class UpdateFactionChaptInfoMsg : global::ProtoBuf.IExtensible
	{
		private int _fb_lev;
		private readonly global::System.Collections.Generic.List<int> _boss_hp = new global::System.Collections.Generic.List<int>();
		private global::ProtoBuf.IExtension extensionObject;
		public UpdateFactionChaptInfoMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		/// <summary>
		/// Each int is written under tag 0x10 with its own varint. An empty list adds nothing
		/// beyond the fb_lev field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> boss_hp
		{
			get { return _boss_hp; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same two required fields and numbers as ReqAttFactionFBMsg. The receiver tells the two apart
	/// only by how the payload is routed.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ReqFactionBossAeardInfoMsg")]
	[global::System.Serializable]
	public class ReqFactionBossAeardInfoMsg : global::ProtoBuf.IExtensible
	{
		private int _fb_lev;
		private int _boss_type;
		private global::ProtoBuf.IExtension extensionObject;
		public ReqFactionBossAeardInfoMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss_type
		{
			get { return _boss_type; }
			set { _boss_type = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element of RetFactionBossAeardInfoMsg.box_info. All three ints are required, so each entry
	/// always carries league_id, award_id and boss_index.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BossBoxInfoUnit")]
	[global::System.Serializable]
	public class BossBoxInfoUnit : global::ProtoBuf.IExtensible
	{
		private int _league_id;
		private int _award_id;
		private int _boss_index;
		private global::ProtoBuf.IExtension extensionObject;
		public BossBoxInfoUnit() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_id
		{
			get { return _league_id; }
			set { _league_id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int award_id
		{
			get { return _award_id; }
			set { _award_id = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"boss_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss_index
		{
			get { return _boss_index; }
			set { _boss_index = value; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Echoes the fb_lev and boss_type layout of its request in fields 1 and 2, followed by
	/// box_info as field 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RetFactionBossAeardInfoMsg")]
	[global::System.Serializable]
	public class RetFactionBossAeardInfoMsg : global::ProtoBuf.IExtensible
	{
		private int _fb_lev;
		private int _boss_type;
		private readonly global::System.Collections.Generic.List<BossBoxInfoUnit> _box_info = new global::System.Collections.Generic.List<BossBoxInfoUnit>();
		private global::ProtoBuf.IExtension extensionObject;
		public RetFactionBossAeardInfoMsg() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fb_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fb_lev
		{
			get { return _fb_lev; }
			set { _fb_lev = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int boss_type
		{
			get { return _boss_type; }
			set { _boss_type = value; }
		}

		/// <summary>
		/// Each BossBoxInfoUnit is written as a length-prefixed sub-message under tag 0x1A ((3
		/// &lt;&lt; 3) | 2), in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"box_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BossBoxInfoUnit> box_info
		{
			get { return _box_info; }
		}
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

}
