/*
 * Defines a protobuf message of eight optional fields at tags 1 to 8: a bool, a long, two strings
 * and four ints. Each backing field has an explicit initializer matching its DefaultValue, so a
 * freshly built instance and a decoded empty message look the same.
 */
namespace HeroEraProto
{
  /// <summary>
  /// The world boss's state: whether it is out on the map, and the boss (its uid on the map, model, name, icon, level and hp). The request carries none of it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBossActiveInfo")]
  public class ReqBossActiveInfo : global::ProtoBuf.IExtensible
  {
    public ReqBossActiveInfo() {}

    private bool _is_active = default(bool);
    /// <summary>
    /// false is the default and is not written; true goes out as key 0x08 followed by the byte 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_active
    {
      get { return _is_active; }
      set { _is_active = value; }
    }

    private long _boss_uid = default(long);
    /// <summary>
    /// A long with TwosComplement is a plain varint, so any negative uid takes ten bytes while
    /// small positive ones take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boss_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long boss_uid
    {
      get { return _boss_uid; }
      set { _boss_uid = value; }
    }

    private int _boss_model_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_model_id
    {
      get { return _boss_model_id; }
      set { _boss_model_id = value; }
    }

    private string _boss_name = "";
    /// <summary>
    /// An empty name is omitted; any other string is sent as UTF-8 with a length prefix under key
    /// 0x22.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"boss_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boss_name
    {
      get { return _boss_name; }
      set { _boss_name = value; }
    }

    private string _boss_icon = "";
    /// <summary>
    /// Gets the same treatment as boss_name, under key 0x2A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"boss_icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boss_icon
    {
      get { return _boss_icon; }
      set { _boss_icon = value; }
    }

    private int _boss_lev = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"boss_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_lev
    {
      get { return _boss_lev; }
      set { _boss_lev = value; }
    }

    private int _boss_hp = default(int);
    /// <summary>
    /// boss_hp and boss_max_hp are independent fields; nothing here keeps boss_hp at or below
    /// boss_max_hp.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_hp
    {
      get { return _boss_hp; }
      set { _boss_hp = value; }
    }

    private int _boss_max_hp = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"boss_max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_max_hp
    {
      get { return _boss_max_hp; }
      set { _boss_max_hp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags, such as a tag 9 from a newer schema, are held here so they are written back
    /// out if this object is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
