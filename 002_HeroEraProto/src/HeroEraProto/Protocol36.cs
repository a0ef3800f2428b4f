/*
 * Declares message classes that protobuf-net reads from and writes to the Protocol Buffers wire
 * format; each is a plain holder of fields with no logic of its own. A field's ProtoMember tag
 * identifies it on the wire, not its property name, so tags must stay fixed across every peer that
 * shares these messages. MysteryTreeDataMsg and UnlockFruitRetMsg carry lists of MysteryFruitMsg,
 * and MysteryTreeDataMsg also lists MysteryFriendMsg. Other messages wrap a LeagueInfoProp or list
 * FriendInfoProp and ReqInfoProp items. Every class keeps an extension store so that unknown tags
 * survive a read followed by a write.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFetchReturn")]
  public partial class ReqFetchReturn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds the object through this parameterless constructor and then sets
    /// properties as their tags arrive, so the constructor must stay free of arguments and side
    /// effects.
    /// </summary>
    public ReqFetchReturn() {}
    
    /// <summary>
    /// With no initializer the id is 0 until it is set or read from the stream.
    /// </summary>
    private int _league_id;
    /// <summary>
    /// The only field uses tag 2, and no tag 1 is declared, so a peer must write league_id under
    /// tag 2 for it to land here. IsRequired = true makes the value go out even when it is 0.
    /// TwosComplement writes it as a plain varint: league_id 3 becomes key 0x10 ((2 &lt;&lt; 3) |
    /// 0) followed by 0x03, while a negative id takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net meets a tag this class does not declare, or until
    /// GetExtensionObject is called with createIfMissing true. Those unknown bytes are then kept
    /// here and written back on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it stays off the class's public surface. The field is passed by
    /// ref because Extensible.GetExtensionObject may create the store and assign it back into
    /// extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyMaxLimit")]
  public partial class ReqBuyMaxLimit : global::ProtoBuf.IExtensible
  {
    public ReqBuyMaxLimit() {}
    
    /// <summary>
    /// The enum value goes on the wire as its underlying number, so renumbering a BuyType member
    /// changes what peers decode, while renaming one does not.
    /// </summary>
    private BuyType _buy_type;
    /// <summary>
    /// Tag 1 is required, so buy_type is written even when it holds the enum's zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuyType buy_type
    {
      get { return _buy_type; }
      set { _buy_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyMaxLimitReturn")]
  public partial class ReqBuyMaxLimitReturn : global::ProtoBuf.IExtensible
  {
    public ReqBuyMaxLimitReturn() {}
    
    /// <summary>
    /// Uses the same tag 1 layout as ReqBuyMaxLimit.buy_type, so both classes decode the same bytes
    /// for this field identically.
    /// </summary>
    private BuyType _buy_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buy_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuyType buy_type
    {
      get { return _buy_type; }
      set { _buy_type = value; }
    }
    /// <summary>
    /// Starts at 0 until it is set or read.
    /// </summary>
    private int _buy_num;
    /// <summary>
    /// Required, so a count of 0 is sent explicitly under tag 2 rather than left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateFriendInfoReturn")]
  public partial class UpdateFriendInfoReturn : global::ProtoBuf.IExtensible
  {
    public UpdateFriendInfoReturn() {}
    
    /// <summary>
    /// The UpdateType enum is sent as its number under tag 1, and it is written even when zero.
    /// </summary>
    private UpdateType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UpdateType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The list is readonly and created along with the object, and the property has no setter.
    /// protobuf-net therefore adds each decoded FriendInfoProp into this same list. Reading into an
    /// instance that already holds items appends to them rather than replacing them. An empty list
    /// writes nothing and reads back empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::HeroEraProto.FriendInfoProp> _friend_info = new global::System.Collections.Generic.List<global::HeroEraProto.FriendInfoProp>();
    /// <summary>
    /// Each element goes out as its own length-delimited sub-message under tag 2, so two friends
    /// produce two separate tag-2 entries rather than one block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"friend_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::HeroEraProto.FriendInfoProp> friend_info
    {
      get { return _friend_info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLookDetailInfo")]
  public partial class ReqLookDetailInfo : global::ProtoBuf.IExtensible
  {
    public ReqLookDetailInfo() {}
    
    /// <summary>
    /// Required under tag 1, so the id is always written, even when it is 0.
    /// </summary>
    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Starts as string.Empty, which matches the DefaultValue below. A message without tag 2
    /// therefore reads back as "" rather than null.
    /// </summary>
    private string _league_name = string.Empty;
    /// <summary>
    /// Optional with a matching default, so protobuf-net leaves an empty name off the wire
    /// entirely. As a result, "" and a missing name cannot be told apart after decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LookDetailInfoReturn")]
  public partial class LookDetailInfoReturn : global::ProtoBuf.IExtensible
  {
    public LookDetailInfoReturn() {}
    
    /// <summary>
    /// Has no initializer, so a fresh LookDetailInfoReturn holds null here until a caller assigns a
    /// LeagueInfoProp or the serializer reads tag 1.
    /// </summary>
    private global::HeroEraProto.LeagueInfoProp _info;
    /// <summary>
    /// DataFormat.Default on a class type means the LeagueInfoProp is encoded as a nested,
    /// length-prefixed message under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::HeroEraProto.LeagueInfoProp info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateReqInfo")]
  public partial class UpdateReqInfo : global::ProtoBuf.IExtensible
  {
    public UpdateReqInfo() {}
    
    /// <summary>
    /// The ReqType enum is sent as its number under tag 1.
    /// </summary>
    private ReqType _req_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ReqType req_type
    {
      get { return _req_type; }
      set { _req_type = value; }
    }
    /// <summary>
    /// Uses the same UpdateType enum as UpdateFriendInfoReturn.type, but under tag 2 here, because
    /// tag 1 is taken by req_type.
    /// </summary>
    private UpdateType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public UpdateType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Follows the same pattern as friend_info in UpdateFriendInfoReturn: a readonly list that
    /// decoding appends to, with one nested ReqInfoProp message per element under tag 3.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::HeroEraProto.ReqInfoProp> _info = new global::System.Collections.Generic.List<global::HeroEraProto.ReqInfoProp>();
    [global::ProtoBuf.ProtoMember(3, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::HeroEraProto.ReqInfoProp> info
    {
      get { return _info; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateFriendPoint")]
  public partial class UpdateFriendPoint : global::ProtoBuf.IExtensible
  {
    public UpdateFriendPoint() {}
    
    /// <summary>
    /// Holds the single number this message carries, sent as a required varint under tag 1.
    /// </summary>
    private int _value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      // Inside the setter, value is the implicit setter parameter, which hides the property of the
      // same name. This line therefore stores the incoming number rather than reading the
      // property.
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateLikeLev")]
  public partial class UpdateLikeLev : global::ProtoBuf.IExtensible
  {
    public UpdateLikeLev() {}
    
    /// <summary>
    /// Required tag 1 identifies which league_id the value below belongs to.
    /// </summary>
    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Required tag 2; it is written even when 0.
    /// </summary>
    private int _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      // As in UpdateFriendPoint, value here is the setter's parameter, not the property.
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAgreeAllApp")]
  public partial class ReqAgreeAllApp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declares no fields, so its serialized body is zero bytes unless extension data was captured
    /// earlier. Only the message type carries meaning.
    /// </summary>
    public ReqAgreeAllApp() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgreeAllAppReturn")]
  public partial class AgreeAllAppReturn : global::ProtoBuf.IExtensible
  {
    public AgreeAllAppReturn() {}
    
    /// <summary>
    /// Required varint under tag 1, so a count of 0 is still written.
    /// </summary>
    private int _nSucNum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSucNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSucNum
    {
      get { return _nSucNum; }
      set { _nSucNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBattleFriend")]
  public partial class ReqBattleFriend : global::ProtoBuf.IExtensible
  {
    public ReqBattleFriend() {}
    
    /// <summary>
    /// Required tag 1; it is the message's only field.
    /// </summary>
    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEasyShuttleRet")]
  public partial class ReqEasyShuttleRet : global::ProtoBuf.IExtensible
  {
    public ReqEasyShuttleRet() {}
    
    /// <summary>
    /// Required tag 1, written even when 0.
    /// </summary>
    private int _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }
    /// <summary>
    /// Readonly list of plain ints under tag 2, filled by appending during decoding.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _league_id = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// No IsPacked option is set, so each id is written as its own key-and-varint pair. For
    /// example, ids 5 and 7 encode as 10 05 10 07, where 0x10 is (2 &lt;&lt; 3) | 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> league_id
    {
      get { return _league_id; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MysteryFruitMsg")]
  public partial class MysteryFruitMsg : global::ProtoBuf.IExtensible
  {
    public MysteryFruitMsg() {}
    
    /// <summary>
    /// Tags 1 to 3 are required and always written. Tags 4 to 8 below are optional ints with
    /// default 0.
    /// </summary>
    private int _nstart_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nstart_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nstart_time
    {
      get { return _nstart_time; }
      set { _nstart_time = value; }
    }
    /// <summary>
    /// Required tag 2; sent even when 0.
    /// </summary>
    private int _fruit_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fruit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fruit_type
    {
      get { return _fruit_type; }
      set { _fruit_type = value; }
    }
    /// <summary>
    /// Required tag 3; sent even when 0.
    /// </summary>
    private int _fruit_quality;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fruit_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fruit_quality
    {
      get { return _fruit_quality; }
      set { _fruit_quality = value; }
    }
    /// <summary>
    /// Optional with DefaultValue 0. protobuf-net leaves the field out when it is 0, and the
    /// backing field already starts at 0, so a missing tag 4 reads back as 0. A sent 0 and an
    /// absent field look the same to a reader.
    /// </summary>
    private int _fruit_type_league;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fruit_type_league", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fruit_type_league
    {
      get { return _fruit_type_league; }
      set { _fruit_type_league = value; }
    }
    /// <summary>
    /// Same omit-when-zero rule as fruit_type_league, under tag 5.
    /// </summary>
    private int _fruit_quality_exp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fruit_quality_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fruit_quality_exp
    {
      get { return _fruit_quality_exp; }
      set { _fruit_quality_exp = value; }
    }
    /// <summary>
    /// Same omit-when-zero rule, under tag 6.
    /// </summary>
    private int _catalytic_num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"catalytic_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int catalytic_num
    {
      get { return _catalytic_num; }
      set { _catalytic_num = value; }
    }
    /// <summary>
    /// Same omit-when-zero rule, under tag 7.
    /// </summary>
    private int _fertilization_num;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fertilization_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fertilization_num
    {
      get { return _fertilization_num; }
      set { _fertilization_num = value; }
    }
    /// <summary>
    /// Same omit-when-zero rule, under tag 8.
    /// </summary>
    private int _pick_num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pick_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pick_num
    {
      get { return _pick_num; }
      set { _pick_num = value; }
    }
    /// <summary>
    /// The bool is encoded as a varint 0 or 1, and false is omitted because it equals the default.
    /// A true value costs two bytes: key 0x48 ((9 &lt;&lt; 3) | 0) then 0x01.
    /// </summary>
    private bool _nworm_id = default(bool);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nworm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool nworm_id
    {
      get { return _nworm_id; }
      set { _nworm_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MysteryFriendMsg")]
  public partial class MysteryFriendMsg : global::ProtoBuf.IExtensible
  {
    public MysteryFriendMsg() {}
    
    /// <summary>
    /// Required tag 1, written even when 0.
    /// </summary>
    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Unlike league_name in ReqLookDetailInfo, this has no initializer. A freshly built
    /// MysteryFriendMsg therefore holds null here until the name is assigned or decoded.
    /// </summary>
    private string _league_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    /// <summary>
    /// Tags 3 to 9 are optional bools, each defaulting to false. Only flags set to true take space
    /// on the wire, two bytes each; for example, is_worm true is 0x20 0x01.
    /// </summary>
    private bool _nworm_id = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nworm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool nworm_id
    {
      get { return _nworm_id; }
      set { _nworm_id = value; }
    }
    private bool _is_worm = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_worm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_worm
    {
      get { return _is_worm; }
      set { _is_worm = value; }
    }
    /// <summary>
    /// Same rule as the other flags: false is left off the wire under tag 5 and reads back as
    /// false.
    /// </summary>
    private bool _is_catalytic = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_catalytic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_catalytic
    {
      get { return _is_catalytic; }
      set { _is_catalytic = value; }
    }
    private bool _is_fertilization = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_fertilization", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_fertilization
    {
      get { return _is_fertilization; }
      set { _is_fertilization = value; }
    }
    /// <summary>
    /// Same rule as the other flags, under tag 7.
    /// </summary>
    private bool _is_upquality = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_upquality", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_upquality
    {
      get { return _is_upquality; }
      set { _is_upquality = value; }
    }
    private bool _is_pick = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_pick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_pick
    {
      get { return _is_pick; }
      set { _is_pick = value; }
    }
    /// <summary>
    /// Under tag 9, a true flag encodes as 0x48 0x01.
    /// </summary>
    private bool _is_open = default(bool);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_open
    {
      get { return _is_open; }
      set { _is_open = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MysteryTreeDataMsg")]
  public partial class MysteryTreeDataMsg : global::ProtoBuf.IExtensible
  {
    public MysteryTreeDataMsg() {}
    
    /// <summary>
    /// All sixteen ints in this message are optional with default 0, so a tree state where every
    /// count is zero serializes to nothing except its lists. Tags 1 to 15 need one key byte each.
    /// </summary>
    private int _putworm_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"putworm_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int putworm_num
    {
      get { return _putworm_num; }
      set { _putworm_num = value; }
    }
    private int _driveworm_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"driveworm_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int driveworm_num
    {
      get { return _driveworm_num; }
      set { _driveworm_num = value; }
    }
    private int _catalytic_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"catalytic_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int catalytic_num
    {
      get { return _catalytic_num; }
      set { _catalytic_num = value; }
    }
    private int _fertilization_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fertilization_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fertilization_num
    {
      get { return _fertilization_num; }
      set { _fertilization_num = value; }
    }
    private int _upquality_num;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"upquality_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upquality_num
    {
      get { return _upquality_num; }
      set { _upquality_num = value; }
    }
    private int _putworm_buynum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"putworm_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int putworm_buynum
    {
      get { return _putworm_buynum; }
      set { _putworm_buynum = value; }
    }
    private int _driveworm_buynum;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"driveworm_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int driveworm_buynum
    {
      get { return _driveworm_buynum; }
      set { _driveworm_buynum = value; }
    }
    private int _catalytic_buynum;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"catalytic_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int catalytic_buynum
    {
      get { return _catalytic_buynum; }
      set { _catalytic_buynum = value; }
    }
    private int _fertilization_buynum;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"fertilization_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fertilization_buynum
    {
      get { return _fertilization_buynum; }
      set { _fertilization_buynum = value; }
    }
    /// <summary>
    /// Tag 10's key is (10 &lt;&lt; 3) | 0 = 0x50, which still fits in one byte.
    /// </summary>
    private int _upquality_buynum;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"upquality_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upquality_buynum
    {
      get { return _upquality_buynum; }
      set { _upquality_buynum = value; }
    }
    private int _pickfruit_num;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"pickfruit_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pickfruit_num
    {
      get { return _pickfruit_num; }
      set { _pickfruit_num = value; }
    }
    private int _pickfruit_buynum;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"pickfruit_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pickfruit_buynum
    {
      get { return _pickfruit_buynum; }
      set { _pickfruit_buynum = value; }
    }
    private int _upmyquality_num;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"upmyquality_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upmyquality_num
    {
      get { return _upmyquality_num; }
      set { _upmyquality_num = value; }
    }
    private int _upmyquality_buynum;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"upmyquality_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int upmyquality_buynum
    {
      get { return _upmyquality_buynum; }
      set { _upmyquality_buynum = value; }
    }
    private int _pickotherfruit_num;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"pickotherfruit_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pickotherfruit_num
    {
      get { return _pickotherfruit_num; }
      set { _pickotherfruit_num = value; }
    }
    /// <summary>
    /// Tag 16 is the first tag whose key needs two bytes: (16 &lt;&lt; 3) | 0 = 128 encodes as the
    /// varint 0x80 0x01.
    /// </summary>
    private int _pickotherfruit_buynum;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"pickotherfruit_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pickotherfruit_buynum
    {
      get { return _pickotherfruit_buynum; }
      set { _pickotherfruit_buynum = value; }
    }
    /// <summary>
    /// Repeated MysteryFruitMsg, one length-delimited sub-message per element under tag 17, whose
    /// key (17 &lt;&lt; 3) | 2 = 138 encodes as 0x8A 0x01. The list is readonly, so decoding
    /// appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::HeroEraProto.MysteryFruitMsg> _myfruit_list = new global::System.Collections.Generic.List<global::HeroEraProto.MysteryFruitMsg>();
    [global::ProtoBuf.ProtoMember(17, Name=@"myfruit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::HeroEraProto.MysteryFruitMsg> myfruit_list
    {
      get { return _myfruit_list; }
    }
  
    /// <summary>
    /// Repeated MysteryFriendMsg under tag 18, following the same append-on-decode rule as
    /// myfruit_list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::HeroEraProto.MysteryFriendMsg> _friend_list = new global::System.Collections.Generic.List<global::HeroEraProto.MysteryFriendMsg>();
    [global::ProtoBuf.ProtoMember(18, Name=@"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::HeroEraProto.MysteryFriendMsg> friend_list
    {
      get { return _friend_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockFruitMsg")]
  public partial class UnlockFruitMsg : global::ProtoBuf.IExtensible
  {
    public UnlockFruitMsg() {}
    
    /// <summary>
    /// Required tag 1; the message's only field, written even when 0.
    /// </summary>
    private int _fruit_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fruit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fruit_id
    {
      get { return _fruit_id; }
      set { _fruit_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockFruitRetMsg")]
  public partial class UnlockFruitRetMsg : global::ProtoBuf.IExtensible
  {
    public UnlockFruitRetMsg() {}
    
    /// <summary>
    /// Uses the same element type as MysteryTreeDataMsg.myfruit_list, but under tag 1 instead of
    /// 17, so the two lists cannot be read through each other's class.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::HeroEraProto.MysteryFruitMsg> _myfruit_list = new global::System.Collections.Generic.List<global::HeroEraProto.MysteryFruitMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"myfruit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::HeroEraProto.MysteryFruitMsg> myfruit_list
    {
      get { return _myfruit_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendActionTreeMsg")]
  public partial class FriendActionTreeMsg : global::ProtoBuf.IExtensible
  {
    public FriendActionTreeMsg() {}
    
    /// <summary>
    /// The MysTreeType enum is required under tag 1, so the action is always present even when the
    /// other fields are not.
    /// </summary>
    private MysTreeType _action_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MysTreeType action_id
    {
      get { return _action_id; }
      set { _action_id = value; }
    }
    /// <summary>
    /// The explicit default(int) initializer matches the DefaultValue attribute, so a league_id of
    /// 0 is never sent and an absent tag 2 reads back as 0.
    /// </summary>
    private int _league_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Same rule as league_id, under tag 3: a fruit_id of 0 and an absent fruit_id decode the same
    /// way.
    /// </summary>
    private int _fruit_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fruit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fruit_id
    {
      get { return _fruit_id; }
      set { _fruit_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
