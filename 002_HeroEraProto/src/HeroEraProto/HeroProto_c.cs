/*
 * Declares message contracts that protobuf-net converts to and from the protobuf wire format, for
 * cross-server battles, changing a defended city, buying action counts, tips and chat. Each class
 * holds only data: a public parameterless constructor, one property per numbered ProtoMember tag,
 * and an extension slot that holds unrecognised fields. Some messages nest others through lists:
 * RetCrossCityBattle holds MatchUnitProp entries, RetShowTip holds CrossBattlePrarm entries, and
 * RetCrossChatInfoList and AddCrossChatInfo hold ChatInfoStoC entries. RetCrossBattleRezult,
 * RetChangeDefCity and RetBuyCrossActionNum put a ret_code at tag 1 and repeat identifiers from
 * the matching request under shifted tags. Instances share no state, and no call order is needed
 * beyond setting properties before serialising.
 */
namespace HeroEraProto
{
  /// <summary>
  /// Carries one battle object's description: seventeen scalar fields at tags 1 to 17, followed by
  /// the repeated unit_data at tag 18. The wire format carries only tag numbers and values. The
  /// Name strings are used for schema output, so a property can be renamed without changing the
  /// bytes, but a tag cannot be renumbered.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCrossCityBattle")]
  public class RetCrossCityBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// By default protobuf-net builds each instance through this public parameterless constructor
    /// before it assigns decoded values. Because of that, the field initializers below act as the
    /// values for any tag that is absent from the input.
    /// </summary>
    public RetCrossCityBattle() {}
    
    private int _object_type;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so 300 takes two bytes and any negative
    /// value takes ten. With IsRequired false and a DefaultValue of 0, a zero object_type is left
    /// out of the output, and a reader cannot tell a zero from a missing field. Both read back as
    /// 0. The same holds for every optional int in this file.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_type
    {
      get { return _object_type; }
      set { _object_type = value; }
    }
    private int _battle_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    private int _server_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private int _object_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_id
    {
      get { return _object_id; }
      set { _object_id = value; }
    }
    private int _country_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    private int _hp1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hp1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hp1
    {
      get { return _hp1; }
      set { _hp1 = value; }
    }
    private int _hp2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hp2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hp2
    {
      get { return _hp2; }
      set { _hp2 = value; }
    }
    private int _hp3;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hp3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hp3
    {
      get { return _hp3; }
      set { _hp3 = value; }
    }
    private int _nlev;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nlev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nlev
    {
      get { return _nlev; }
      set { _nlev = value; }
    }
    /// <summary>
    /// The field starts at "", which matches the DefaultValue("") below. As a result, an empty name
    /// is not written, and a message without tag 10 reads back as "" rather than null. If the
    /// initializer and the attribute are changed, they must stay equal, or an omitted value will
    /// decode differently from what was sent.
    /// </summary>
    private string _sname = "";
    /// <summary>
    /// DataFormat.Default for a string writes a length prefix followed by the UTF-8 bytes, so a
    /// three-letter ASCII name costs one key byte, one length byte and three data bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string sname
    {
      get { return _sname; }
      set { _sname = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _atthp1;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"atthp1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int atthp1
    {
      get { return _atthp1; }
      set { _atthp1 = value; }
    }
    private int _atthp2;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"atthp2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int atthp2
    {
      get { return _atthp2; }
      set { _atthp2 = value; }
    }
    private int _atthp3;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"atthp3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int atthp3
    {
      get { return _atthp3; }
      set { _atthp3 = value; }
    }
    private int _mobilize;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"mobilize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mobilize
    {
      get { return _mobilize; }
      set { _mobilize = value; }
    }
    private int _defense;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int defense
    {
      get { return _defense; }
      set { _defense = value; }
    }
    private int _inspire;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"inspire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inspire
    {
      get { return _inspire; }
      set { _inspire = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net adds decoded elements to this
    /// existing instance, and callers fill it with Add. Each element goes out as its own
    /// length-delimited MatchUnitProp message under tag 18, in list order. An empty list writes
    /// nothing. Deserialising into an instance that already holds elements appends to them rather
    /// than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchUnitProp> _unit_data = new global::System.Collections.Generic.List<MatchUnitProp>();
    [global::ProtoBuf.ProtoMember(18, Name=@"unit_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchUnitProp> unit_data
    {
      get { return _unit_data; }
    }
    /// <summary>
    /// Holds the fields read from the wire whose tags this class does not declare, so they are
    /// written back out when the instance is serialised again. It stays null until protobuf-net
    /// asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reached only through IExtensible.
    /// Extensible.GetExtensionObject creates the store in extensionObject, through the ref
    /// parameter, when createIfMissing is true. When createIfMissing is false and nothing has been
    /// stored, it returns the current null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shares tags 1 to 8 (object_type through hp3) with RetCrossCityBattle, but puts atthp1 to
  /// atthp3 at tags 9 to 11 and diamage at 12. The same bytes therefore cannot be read as both
  /// types. For example, tag 9 is nlev in RetCrossCityBattle but atthp1 here, and tag 12 is atthp1
  /// there but diamage here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubCrossBattleRezult")]
  public class SubCrossBattleRezult : global::ProtoBuf.IExtensible
  {
    public SubCrossBattleRezult() {}
    
    private int _object_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_type
    {
      get { return _object_type; }
      set { _object_type = value; }
    }
    private int _battle_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    private int _server_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private int _object_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_id
    {
      get { return _object_id; }
      set { _object_id = value; }
    }
    private int _country_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    private int _hp1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hp1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hp1
    {
      get { return _hp1; }
      set { _hp1 = value; }
    }
    private int _hp2;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hp2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hp2
    {
      get { return _hp2; }
      set { _hp2 = value; }
    }
    private int _hp3;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hp3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hp3
    {
      get { return _hp3; }
      set { _hp3 = value; }
    }
    private int _atthp1;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"atthp1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int atthp1
    {
      get { return _atthp1; }
      set { _atthp1 = value; }
    }
    private int _atthp2;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"atthp2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int atthp2
    {
      get { return _atthp2; }
      set { _atthp2 = value; }
    }
    private int _atthp3;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"atthp3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int atthp3
    {
      get { return _atthp3; }
      set { _atthp3 = value; }
    }
    /// <summary>
    /// diamage uses tag 12 here but tag 9 in RetCrossBattleRezult. Code that copies values between
    /// these messages must go by property, not by tag number.
    /// </summary>
    private int _diamage;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"diamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int diamage
    {
      get { return _diamage; }
      set { _diamage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Because ret_code takes tag 1, the shared identifiers move up by one compared with the other
  /// two battle messages. For example, object_type is tag 2 here but tag 1 in RetCrossCityBattle
  /// and SubCrossBattleRezult, and object_id is tag 5 here but tag 4 there.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCrossBattleRezult")]
  public class RetCrossBattleRezult : global::ProtoBuf.IExtensible
  {
    public RetCrossBattleRezult() {}
    
    /// <summary>
    /// A ret_code of 0 is not serialised, because it equals the declared default. A message that
    /// sets only ret_code = 0 therefore encodes to the same bytes as one that leaves it unset.
    /// </summary>
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _object_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_type
    {
      get { return _object_type; }
      set { _object_type = value; }
    }
    private int _battle_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    private int _server_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private int _object_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_id
    {
      get { return _object_id; }
      set { _object_id = value; }
    }
    private int _aggression;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"aggression", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int aggression
    {
      get { return _aggression; }
      set { _aggression = value; }
    }
    private int _exploit;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"exploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int exploit
    {
      get { return _exploit; }
      set { _exploit = value; }
    }
    private int _currency;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int currency
    {
      get { return _currency; }
      set { _currency = value; }
    }
    private int _diamage;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"diamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int diamage
    {
      get { return _diamage; }
      set { _diamage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs one tip identifier with an ordered list of parameters. The tip identifier is always
  /// sent, and the parameters are zero or more CrossBattlePrarm entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetShowTip")]
  public class RetShowTip : global::ProtoBuf.IExtensible
  {
    public RetShowTip() {}
    
    private int _tips_id;
    /// <summary>
    /// IsRequired true, with no DefaultValue attribute, makes protobuf-net write tips_id even when
    /// it is 0. Tag 1 is therefore always present, and a tip with id 0 and no parameters still
    /// encodes as the two bytes 0x08 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tips_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tips_id
    {
      get { return _tips_id; }
      set { _tips_id = value; }
    }
    /// <summary>
    /// Each parameter is written as its own nested message under tag 2, and decoded entries are
    /// added to this readonly list in the order they appear on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CrossBattlePrarm> _param_list = new global::System.Collections.Generic.List<CrossBattlePrarm>();
    [global::ProtoBuf.ProtoMember(2, Name=@"param_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrossBattlePrarm> param_list
    {
      get { return _param_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds two optional ints. When city_id and object_type are both 0, neither is written and the
  /// serialised body is zero bytes long.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeDefCity")]
  public class ReqChangeDefCity : global::ProtoBuf.IExtensible
  {
    public ReqChangeDefCity() {}
    
    private int _city_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    private int _object_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_type
    {
      get { return _object_type; }
      set { _object_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Echoes city_id and object_type at tags 2 and 3, one higher than their tags 1 and 2 in
  /// ReqChangeDefCity, because ret_code takes tag 1. It also adds nvalue at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetChangeDefCity")]
  public class RetChangeDefCity : global::ProtoBuf.IExtensible
  {
    public RetChangeDefCity() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _city_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    private int _object_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_type
    {
      get { return _object_type; }
      set { _object_type = value; }
    }
    private int _nvalue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nvalue
    {
      get { return _nvalue; }
      set { _nvalue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Sends the kind of action as a CrossActionType together with a city_id, both of them optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyCrossActionNum")]
  public class ReqBuyCrossActionNum : global::ProtoBuf.IExtensible
  {
    public ReqBuyCrossActionNum() {}
    
    /// <summary>
    /// The field initializer and the DefaultValue attribute name the same member. A new request and
    /// one decoded without tag 1 therefore both hold CROSS_ACTION_ATTSMALL, and setting a_type
    /// explicitly to that member sends nothing for tag 1. TwosComplement writes the member's
    /// underlying integer as a varint.
    /// </summary>
    private CrossActionType _a_type = CrossActionType.CROSS_ACTION_ATTSMALL;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"a_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(CrossActionType.CROSS_ACTION_ATTSMALL)]
    public CrossActionType a_type
    {
      get { return _a_type; }
      set { _a_type = value; }
    }
    private int _city_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The tag order differs from the request: a_type is tag 2 and city_id is tag 4 here, with money
  /// at tag 3, while the request has a_type at 1 and city_id at 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBuyCrossActionNum")]
  public class RetBuyCrossActionNum : global::ProtoBuf.IExtensible
  {
    public RetBuyCrossActionNum() {}
    
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Follows the same rule as the request's a_type: the initializer and the DefaultValue
    /// attribute must name the same member, so that an omitted tag 2 decodes to the value the
    /// sender held.
    /// </summary>
    private CrossActionType _a_type = CrossActionType.CROSS_ACTION_ATTSMALL;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"a_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(CrossActionType.CROSS_ACTION_ATTSMALL)]
    public CrossActionType a_type
    {
      get { return _a_type; }
      set { _a_type = value; }
    }
    private int _money;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int money
    {
      get { return _money; }
      set { _money = value; }
    }
    private int _city_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"city_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int city_id
    {
      get { return _city_id; }
      set { _city_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Marks all seven fields IsRequired and declares no DefaultValue, so every one is written even
  /// when it is 0. A chat entry therefore always carries server_id, county, sender_vip,
  /// sender_office and ntime on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatInfoStoC")]
  public class ChatInfoStoC : global::ProtoBuf.IExtensible
  {
    public ChatInfoStoC() {}
    
    private int _server_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    /// <summary>
    /// Unlike the optional strings in this file, this field has no initializer, so a new instance
    /// holds null here until the sender is set.
    /// </summary>
    private string _szSender;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"szSender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szSender
    {
      get { return _szSender; }
      set { _szSender = value; }
    }
    private int _county;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"county", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int county
    {
      get { return _county; }
      set { _county = value; }
    }
    private int _sender_vip;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sender_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sender_vip
    {
      get { return _sender_vip; }
      set { _sender_vip = value; }
    }
    private int _sender_office;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sender_office", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sender_office
    {
      get { return _sender_office; }
      set { _sender_office = value; }
    }
    /// <summary>
    /// Like szSender, this field starts as null rather than "" and is required, so it must be set
    /// before serialising.
    /// </summary>
    private string _szContent;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"szContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string szContent
    {
      get { return _szContent; }
      set { _szContent = value; }
    }
    private int _ntime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Its only field is required, so even chat_type 0 is sent, and the body is never empty: tag 1
  /// with value 0 encodes as 0x08 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCrossChatInfoList")]
  public class ReqCrossChatInfoList : global::ProtoBuf.IExtensible
  {
    public ReqCrossChatInfoList() {}
    
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Returns the requested chat_type together with the matching chat entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCrossChatInfoList")]
  public class RetCrossChatInfoList : global::ProtoBuf.IExtensible
  {
    public RetCrossChatInfoList() {}
    
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    /// <summary>
    /// Each ChatInfoStoC is written as a nested message under tag 2. The readonly list is filled
    /// through Add, and decoding appends to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatInfoStoC> _chat_list = new global::System.Collections.Generic.List<ChatInfoStoC>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chat_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatInfoStoC> chat_list
    {
      get { return _chat_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// chat_type is required and always written. chat_info is optional, so an empty string is not
  /// sent and reads back as "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendCrossChatInfo")]
  public class SendCrossChatInfo : global::ProtoBuf.IExtensible
  {
    public SendCrossChatInfo() {}
    
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    /// <summary>
    /// The initializer "" matches DefaultValue(""), so an unset and an empty chat_info give the
    /// same bytes.
    /// </summary>
    private string _chat_info = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Here chat_info is a list of ChatInfoStoC at tag 2, while in SendCrossChatInfo the same name at
  /// the same tag is a single string. Code written against one message cannot be reused for the
  /// other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddCrossChatInfo")]
  public class AddCrossChatInfo : global::ProtoBuf.IExtensible
  {
    public AddCrossChatInfo() {}
    
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    /// <summary>
    /// Holds zero or more nested chat entries, filled through Add or by decoding. An empty list
    /// contributes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatInfoStoC> _chat_info = new global::System.Collections.Generic.List<ChatInfoStoC>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatInfoStoC> chat_info
    {
      get { return _chat_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds one typed parameter: a required ntype followed by optional ntransform, nvalue and
  /// svalue. An entry with only ntype = 5 set encodes as the two bytes 0x08 0x05, because the other
  /// three fields equal their defaults and are left out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossBattlePrarm")]
  public class CrossBattlePrarm : global::ProtoBuf.IExtensible
  {
    public CrossBattlePrarm() {}
    
    private int _ntype;
    /// <summary>
    /// Required and without a DefaultValue, so ntype is written even when 0. Every parameter entry
    /// on the wire therefore carries tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _ntransform;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntransform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntransform
    {
      get { return _ntransform; }
      set { _ntransform = value; }
    }
    private int _nvalue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nvalue
    {
      get { return _nvalue; }
      set { _nvalue = value; }
    }
    /// <summary>
    /// Starts at "", which matches DefaultValue(""), so a parameter whose text is empty sends no
    /// tag 4, and a reader sees "" rather than null.
    /// </summary>
    private string _svalue = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"svalue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string svalue
    {
      get { return _svalue; }
      set { _svalue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
