/*
 * Declares protobuf-net message contracts: plain classes whose properties carry ProtoMember field
 * numbers, wire formats and required or default markers that drive how protobuf-net writes and
 * reads them. Equipment data nests OneEquipProp items inside AllEquipData, and faction data nests
 * FactionBlessProp items inside FactionDetailProp; the other classes are flat groups of ints,
 * strings, a bool or enums. No class has logic or shared state. Each one also keeps an extension
 * slot through IExtensible, which lets protobuf-net hold fields it has no property for.
 */
namespace HeroEraProto
{ 
		/// <summary>
		/// The Name in ProtoContract is the message name protobuf-net uses for this type. Wire
		/// compatibility depends only on the field numbers below, not on the C# class or property
		/// names.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneEquipProp")]
		public class OneEquipProp : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// protobuf-net builds the object through this parameterless constructor and then fills
			/// it. A field that is absent from the incoming bytes keeps the value it was given here
			/// or in its initializer.
			/// </summary>
			public OneEquipProp() {}
			
		  /// <summary>
		  /// Has no initializer, so it is 0 until set. Because the member is marked required,
		  /// protobuf-net writes it even when it is 0.
		  /// </summary>
		  private int _equip_id;
			/// <summary>
			/// Field number 1 identifies this value on the wire. Renaming the property is harmless,
			/// but changing the number breaks decoding against any peer that still uses the old
			/// one. TwosComplement is a plain varint, so a negative id such as -1 costs ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_id
			{
				get { return _equip_id; }
				set { _equip_id = value; }
			}
		  private int _equip_lv;
			/// <summary>
			/// Field 2 is required and uses a plain varint, like equip_id.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equip_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_lv
			{
				get { return _equip_lv; }
				set { _equip_lv = value; }
			}
		  private int _equip_break_lv;
			/// <summary>
			/// Field 3 is required and is written even when the value is 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equip_break_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_break_lv
			{
				get { return _equip_break_lv; }
				set { _equip_break_lv = value; }
			}
		  /// <summary>
		  /// The list is created once and is readonly, so it is never null. When protobuf-net reads
		  /// the message, it appends one element per field-4 entry, in wire order. An empty list
		  /// puts nothing on the wire.
		  /// </summary>
		  private readonly global::System.Collections.Generic.List<EquipProp> _equip_prop = new global::System.Collections.Generic.List<EquipProp>();
			/// <summary>
			/// DataFormat.Default encodes each EquipProp as a length-prefixed nested message.
			/// Elements are not packed, and each one repeats the field-4 tag.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"equip_prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<EquipProp> equip_prop
			{
				// The getter has no setter, so callers change the contents with Add or Clear and
				// cannot swap in another list.
				get { return _equip_prop; }
			}
		
		  /// <summary>
		  /// The field is optional, and its initializer matches the DefaultValue below. For
		  /// example, if equip_leach_num is 0, protobuf-net skips the field when writing. A reader
		  /// that gets no field 5 leaves it at 0, so a value of 0 and a missing value look the
		  /// same.
		  /// </summary>
		  private int _equip_leach_num = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"equip_leach_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int equip_leach_num
			{
				get { return _equip_leach_num; }
				set { _equip_leach_num = value; }
			}
			/// <summary>
			/// Holds fields read from the wire whose numbers this contract does not declare, so
			/// they can be written back out. Nothing is stored until protobuf-net asks for the
			/// storage to be created.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// Implemented explicitly, so the method is reached only through IExtensible. It hands
			/// the backing field by ref to the protobuf-net helper, which creates the storage only
			/// when createIfMissing is true. Otherwise it returns whatever is stored, which may be
			/// null.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// A wrapper whose only data is a repeated field 1 of OneEquipProp messages. This allows a
		/// whole equipment set to be sent as one message.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllEquipData")]
		public class AllEquipData : global::ProtoBuf.IExtensible
		{
			public AllEquipData() {}
			
		  /// <summary>
		  /// It is readonly and never null, and reading appends entries in wire order. Reading into
		  /// an instance that already holds items keeps those items and adds the new ones after
		  /// them.
		  /// </summary>
		  private readonly global::System.Collections.Generic.List<OneEquipProp> _equip_data = new global::System.Collections.Generic.List<OneEquipProp>();
			[global::ProtoBuf.ProtoMember(1, Name=@"equip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<OneEquipProp> equip_data
			{
				get { return _equip_data; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Pairs an equipment id with a leach count. Unlike OneEquipProp.equip_leach_num, both
		/// fields are required here, so a count of 0 is still written.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeEquipLeachNum")]
		public class ChangeEquipLeachNum : global::ProtoBuf.IExtensible
		{
			public ChangeEquipLeachNum() {}
			
		  private int _equip_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_id
			{
				get { return _equip_id; }
				set { _equip_id = value; }
			}
		  /// <summary>
		  /// Field 2 uses a plain varint, so a negative count costs ten bytes on the wire.
		  /// </summary>
		  private int _leach_num;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leach_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int leach_num
			{
				get { return _leach_num; }
				set { _leach_num = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries a single required equipment id as field 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequstEquipUpProp")]
		public class RequstEquipUpProp : global::ProtoBuf.IExtensible
		{
			public RequstEquipUpProp() {}
			
		  private int _equip_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_id
			{
				get { return _equip_id; }
				set { _equip_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries an equipment id and a prop id, both required, so each is written even when it is
		/// 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequstEquipChangeProp")]
		public class RequstEquipChangeProp : global::ProtoBuf.IExtensible
		{
			public RequstEquipChangeProp() {}
			
		  private int _equip_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_id
			{
				get { return _equip_id; }
				set { _equip_id = value; }
			}
		  /// <summary>
		  /// Field 2 uses a plain varint, the same encoding as equip_id.
		  /// </summary>
		  private int _prop_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int prop_id
			{
				get { return _prop_id; }
				set { _prop_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries five required ints. Fields 2 and 3 hold one prop id and value pair, and fields 4
		/// and 5 hold a second pair with the _new suffix. Each is written even when it is 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequstEquipChangeProp_ret")]
		public class RequstEquipChangeProp_ret : global::ProtoBuf.IExtensible
		{
			public RequstEquipChangeProp_ret() {}
			
		  private int _equip_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_id
			{
				get { return _equip_id; }
				set { _equip_id = value; }
			}
		  private int _prop_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int prop_id
			{
				get { return _prop_id; }
				set { _prop_id = value; }
			}
		  /// <summary>
		  /// Field 3 is paired with prop_id, field 2.
		  /// </summary>
		  private int _prop_value;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"prop_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int prop_value
			{
				get { return _prop_value; }
				set { _prop_value = value; }
			}
		  /// <summary>
		  /// Field 4 is the id half of the second pair and is independent of prop_id, field 2.
		  /// </summary>
		  private int _prop_id_new;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"prop_id_new", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int prop_id_new
			{
				get { return _prop_id_new; }
				set { _prop_id_new = value; }
			}
		  /// <summary>
		  /// Field 5 is paired with prop_id_new, field 4.
		  /// </summary>
		  private int _prop_value_new;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"prop_value_new", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int prop_value_new
			{
				get { return _prop_value_new; }
				set { _prop_value_new = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries a single required bool as field 1.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequstReplaceProp")]
		public class RequstReplaceProp : global::ProtoBuf.IExtensible
		{
			public RequstReplaceProp() {}
			
		  /// <summary>
		  /// Because the member is required, false is still written, so a reader sees an explicit
		  /// false rather than a missing field.
		  /// </summary>
		  private bool _is_replace;
			/// <summary>
			/// With DataFormat.Default, a bool is encoded as a varint of 0 or 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_replace", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool is_replace
			{
				get { return _is_replace; }
				set { _is_replace = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// The element type of FactionDetailProp.bless. Each instance becomes one field-15 entry
		/// there.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionBlessProp")]
		public class FactionBlessProp : global::ProtoBuf.IExtensible
		{
			public FactionBlessProp() {}
			
		  /// <summary>
		  /// Field 1 is required and uses a plain varint.
		  /// </summary>
		  private int _item_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int item_id
			{
				get { return _item_id; }
				set { _item_id = value; }
			}
		  /// <summary>
		  /// Field 2 is required, so it is written even when it is 0.
		  /// </summary>
		  private int _pross;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int pross
			{
				get { return _pross; }
				set { _pross = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Every field here is required. The field names also appear in FactionDetailProp, but with
		/// different numbers. For example, icon_id is 4 here and 8 there, and apply_lvl is 5 here
		/// and 9 there. Bytes written as one of these types therefore do not decode correctly as
		/// the other.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionSimpleProp")]
		public class FactionSimpleProp : global::ProtoBuf.IExtensible
		{
			public FactionSimpleProp() {}
			
		  private int _faction_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"faction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int faction_id
			{
				get { return _faction_id; }
				set { _faction_id = value; }
			}
		  /// <summary>
		  /// This string has no initializer, so it is null until set. The faction_name in
		  /// FactionDetailProp starts as an empty string instead.
		  /// </summary>
		  private string _faction_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"faction_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string faction_name
			{
				get { return _faction_name; }
				set { _faction_name = value; }
			}
		  /// <summary>
		  /// Field 3 is required and uses a plain varint.
		  /// </summary>
		  private int _member_num;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_num
			{
				get { return _member_num; }
				set { _member_num = value; }
			}
		  private int _icon_id;
			/// <summary>
			/// Field 4 is required. FactionDetailProp carries icon_id as field 8.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int icon_id
			{
				get { return _icon_id; }
				set { _icon_id = value; }
			}
		  private int _apply_lvl;
			/// <summary>
			/// Field 5 is required. FactionDetailProp carries apply_lvl as field 9.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"apply_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int apply_lvl
			{
				get { return _apply_lvl; }
				set { _apply_lvl = value; }
			}
		  /// <summary>
		  /// Field 6 here, while FactionDetailProp carries all_active as field 5.
		  /// </summary>
		  private int _all_active;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"all_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int all_active
			{
				get { return _all_active; }
				set { _all_active = value; }
			}
		  /// <summary>
		  /// Field 7 here, while FactionDetailProp carries faction_level as field 4.
		  /// </summary>
		  private int _faction_level;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"faction_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int faction_level
			{
				get { return _faction_level; }
				set { _faction_level = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Only faction_id is required. Fields 2 to 14 are optional and have defaults, and a field
		/// left at its default costs no bytes. Field 15 is a repeated list of FactionBlessProp
		/// messages.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionDetailProp")]
		public class FactionDetailProp : global::ProtoBuf.IExtensible
		{
			public FactionDetailProp() {}
			
		  private int _faction_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"faction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int faction_id
			{
				get { return _faction_id; }
				set { _faction_id = value; }
			}
		  /// <summary>
		  /// An empty string is both the initializer and the DefaultValue. protobuf-net skips
		  /// writing it when it is empty, and a reader leaves it as an empty string when the field
		  /// is absent.
		  /// </summary>
		  private string _faction_name = string.Empty;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"faction_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string faction_name
			{
				get { return _faction_name; }
				set { _faction_name = value; }
			}
		  /// <summary>
		  /// Field 3 is optional. A value of 0 is not written, and a missing field reads as 0.
		  /// </summary>
		  private int _member_num = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int member_num
			{
				get { return _member_num; }
				set { _member_num = value; }
			}
		  /// <summary>
		  /// Field 4 here, while FactionSimpleProp carries faction_level as field 7.
		  /// </summary>
		  private int _faction_level = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"faction_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int faction_level
			{
				get { return _faction_level; }
				set { _faction_level = value; }
			}
		  /// <summary>
		  /// Field 5 here is independent of cur_all_active, field 6. Each is read and written
		  /// separately.
		  /// </summary>
		  private int _all_active = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"all_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int all_active
			{
				get { return _all_active; }
				set { _all_active = value; }
			}
		  /// <summary>
		  /// Field 6 defaults to 0 and is dropped from the wire when it is 0.
		  /// </summary>
		  private int _cur_all_active = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cur_all_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int cur_all_active
			{
				get { return _cur_all_active; }
				set { _cur_all_active = value; }
			}
		  /// <summary>
		  /// Field 7 defaults to 0. A missing field and a value of 0 read the same.
		  /// </summary>
		  private int _today_active = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"today_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int today_active
			{
				get { return _today_active; }
				set { _today_active = value; }
			}
		  /// <summary>
		  /// Field 8 here, while FactionSimpleProp uses 4 for the same name.
		  /// </summary>
		  private int _icon_id = default(int);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int icon_id
			{
				get { return _icon_id; }
				set { _icon_id = value; }
			}
		  /// <summary>
		  /// Field 9 here, while FactionSimpleProp uses 5 for the same name.
		  /// </summary>
		  private int _apply_lvl = default(int);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"apply_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int apply_lvl
			{
				get { return _apply_lvl; }
				set { _apply_lvl = value; }
			}
		  /// <summary>
		  /// Field 10 is a string. Like faction_name, it starts empty and is written only when it
		  /// is not empty.
		  /// </summary>
		  private string _faction_notice = string.Empty;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"faction_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string faction_notice
			{
				get { return _faction_notice; }
				set { _faction_notice = value; }
			}
		  /// <summary>
		  /// Field 11 uses a plain varint, so negative values cost ten bytes.
		  /// </summary>
		  private int _league_active = default(int);
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"league_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int league_active
			{
				get { return _league_active; }
				set { _league_active = value; }
			}
		  /// <summary>
		  /// Field 12 is optional and defaults to 0.
		  /// </summary>
		  private int _occupy_num = default(int);
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"occupy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int occupy_num
			{
				get { return _occupy_num; }
				set { _occupy_num = value; }
			}
		  /// <summary>
		  /// Field 13 is a string that starts empty and is skipped on the wire while it stays
		  /// empty.
		  /// </summary>
		  private string _leader_name = string.Empty;
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string leader_name
			{
				get { return _leader_name; }
				set { _leader_name = value; }
			}
		  /// <summary>
		  /// Field 14 is an int that uses a plain varint and defaults to 0.
		  /// </summary>
		  private int _give_up_time = default(int);
			[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"give_up_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int give_up_time
			{
				get { return _give_up_time; }
				set { _give_up_time = value; }
			}
		  /// <summary>
		  /// The list is readonly and never null. Each FactionBlessProp is written as its own
		  /// length-prefixed field-15 entry, and reading appends them in wire order.
		  /// </summary>
		  private readonly global::System.Collections.Generic.List<FactionBlessProp> _bless = new global::System.Collections.Generic.List<FactionBlessProp>();
			[global::ProtoBuf.ProtoMember(15, Name=@"bless", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<FactionBlessProp> bless
			{
				get { return _bless; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Only league_id is required. The other twelve fields are optional and use the empty
		/// string or 0 as their defaults, so a sender pays only for the values that differ from
		/// those defaults.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionMemberProp")]
		public class FactionMemberProp : global::ProtoBuf.IExtensible
		{
			public FactionMemberProp() {}
			
		  /// <summary>
		  /// Field 1 is required, so it is written even when it is 0.
		  /// </summary>
		  private int _league_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int league_id
			{
				get { return _league_id; }
				set { _league_id = value; }
			}
		  private string _league_name = string.Empty;
			/// <summary>
			/// An empty string is both the initializer and the default, so an empty name is not
			/// written.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string league_name
			{
				get { return _league_name; }
				set { _league_name = value; }
			}
		  private int _league_level = default(int);
			/// <summary>
			/// Field 3 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int league_level
			{
				get { return _league_level; }
				set { _league_level = value; }
			}
		  private int _league_icon = default(int);
			/// <summary>
			/// Field 4 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int league_icon
			{
				get { return _league_icon; }
				set { _league_icon = value; }
			}
		  private int _vip_level = default(int);
			/// <summary>
			/// Field 5 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int vip_level
			{
				get { return _vip_level; }
				set { _vip_level = value; }
			}
		  private int _today_active = default(int);
			/// <summary>
			/// Field 6 defaults to 0 and is skipped on the wire when it is 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"today_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int today_active
			{
				get { return _today_active; }
				set { _today_active = value; }
			}
		  private int _last_login_time = default(int);
			/// <summary>
			/// Field 7 is an int that uses a plain varint. FactionReqMemberProp carries
			/// last_login_time as field 6.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int last_login_time
			{
				get { return _last_login_time; }
				set { _last_login_time = value; }
			}
		  private int _pos = default(int);
			/// <summary>
			/// Field 8 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int pos
			{
				get { return _pos; }
				set { _pos = value; }
			}
		  private int _week_active = default(int);
			/// <summary>
			/// Field 9 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"week_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int week_active
			{
				get { return _week_active; }
				set { _week_active = value; }
			}
		  private int _mouth_active = default(int);
			/// <summary>
			/// Field 10 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mouth_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int mouth_active
			{
				get { return _mouth_active; }
				set { _mouth_active = value; }
			}
		  private int _power = default(int);
			/// <summary>
			/// Field 11 here, while FactionReqMemberProp carries power as field 7.
			/// </summary>
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int power
			{
				get { return _power; }
				set { _power = value; }
			}
		  private int _all_active = default(int);
			/// <summary>
			/// Field 12 is optional and defaults to 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"all_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int all_active
			{
				get { return _all_active; }
				set { _all_active = value; }
			}
		  private int _office = default(int);
			/// <summary>
			/// Field 13 is the highest field number in this contract.
			/// </summary>
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"office", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int office
			{
				get { return _office; }
				set { _office = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Its fields 1 to 5 match FactionMemberProp by name and number. After that the numbering
		/// differs: last_login_time is 6 here but 7 there, and power is 7 here but 11 there. The
		/// two types are not interchangeable on the wire.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionReqMemberProp")]
		public class FactionReqMemberProp : global::ProtoBuf.IExtensible
		{
			public FactionReqMemberProp() {}
			
		  /// <summary>
		  /// Field 1 is required. The other fields here are optional.
		  /// </summary>
		  private int _league_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int league_id
			{
				get { return _league_id; }
				set { _league_id = value; }
			}
		  private string _league_name = string.Empty;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string league_name
			{
				get { return _league_name; }
				set { _league_name = value; }
			}
		  private int _league_level = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int league_level
			{
				get { return _league_level; }
				set { _league_level = value; }
			}
		  private int _league_icon = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int league_icon
			{
				get { return _league_icon; }
				set { _league_icon = value; }
			}
		  private int _vip_level = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int vip_level
			{
				get { return _vip_level; }
				set { _vip_level = value; }
			}
		  private int _last_login_time = default(int);
			/// <summary>
			/// Field 6 here, while FactionMemberProp carries last_login_time as field 7.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int last_login_time
			{
				get { return _last_login_time; }
				set { _last_login_time = value; }
			}
		  private int _power = default(int);
			/// <summary>
			/// Field 7 here, while FactionMemberProp carries power as field 11.
			/// </summary>
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int power
			{
				get { return _power; }
				set { _power = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// A required enum tag with an optional int and an optional string. The contract does not
		/// tie either value to type_id, so both values, or neither, may be present in one message.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionInfoItem")]
		public class FactionInfoItem : global::ProtoBuf.IExtensible
		{
			public FactionInfoItem() {}
			
		  /// <summary>
		  /// The enum has no initializer and is required, so protobuf-net always writes it as its
		  /// numeric value, in varint form.
		  /// </summary>
		  private HeroEraProto.FactionInfoType _type_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public HeroEraProto.FactionInfoType type_id
			{
				get { return _type_id; }
				set { _type_id = value; }
			}
		  private int _int_val = default(int);
			/// <summary>
			/// Field 2 defaults to 0. A value of 0 is not written, and a missing field reads as 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int int_val
			{
				get { return _int_val; }
				set { _int_val = value; }
			}
		  private string _str_val = string.Empty;
			/// <summary>
			/// Field 3 defaults to an empty string. An empty string is not written, and a missing
			/// field reads as an empty string.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"str_val", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string str_val
			{
				get { return _str_val; }
				set { _str_val = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries a required league id, an enum tag, and an int value.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionMemInfoItem")]
		public class FactionMemInfoItem : global::ProtoBuf.IExtensible
		{
			public FactionMemInfoItem() {}
			
		  private int _league_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int league_id
			{
				get { return _league_id; }
				set { _league_id = value; }
			}
		  /// <summary>
		  /// The default is faction_member_info_type_level, and the DefaultValue below matches it.
		  /// For example, if type_id holds that member, it is skipped when writing. A reader that
		  /// gets no field 2 sets it back to that same member.
		  /// </summary>
		  private HeroEraProto.FactionMemberInfoType _type_id = HeroEraProto.FactionMemberInfoType.faction_member_info_type_level;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(HeroEraProto.FactionMemberInfoType.faction_member_info_type_level)]
			public HeroEraProto.FactionMemberInfoType type_id
			{
				get { return _type_id; }
				set { _type_id = value; }
			}
		  private int _int_val = default(int);
			/// <summary>
			/// Field 3 defaults to 0 and is dropped from the wire when it is 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"int_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int int_val
			{
				get { return _int_val; }
				set { _int_val = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries two required ints, fields 1 and 2. Both are written even when they are 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionOccupyItem")]
		public class FactionOccupyItem : global::ProtoBuf.IExtensible
		{
			public FactionOccupyItem() {}
			
		  private int _rob_fb_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rob_fb_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int rob_fb_id
			{
				get { return _rob_fb_id; }
				set { _rob_fb_id = value; }
			}
		  private int _league_id;
			/// <summary>
			/// Field 2 is required and uses a plain varint.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int league_id
			{
				get { return _league_id; }
				set { _league_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries an id and a state, both required ints.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FactionShopItem")]
		public class FactionShopItem : global::ProtoBuf.IExtensible
		{
			public FactionShopItem() {}
			
		  private int _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
		  private int _state;
			/// <summary>
			/// The state is written as a plain varint, even when it is 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int state
			{
				get { return _state; }
				set { _state = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
		/// <summary>
		/// Carries a single required page number.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFactionList")]
		public class ReqFactionList : global::ProtoBuf.IExtensible
		{
			public ReqFactionList() {}
			
		  private int _page;
			/// <summary>
			/// Because the field is required, page 0 is still written as field 1. A negative page
			/// costs ten bytes, because the format is TwosComplement.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int page
			{
				get { return _page; }
				set { _page = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    
}
