/*
 * One record entry made of optional fields 1 to 8: a record_id, an object_id, the object's name,
 * level, icon and power, a num and an ntime. protobuf-net writes only the fields that differ from
 * their defaults, so readers see 0, or an empty object_name, for anything the sender left out.
 * DefaultValue here is the same attribute that other files spell DefaultValueAttribute.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GrainRecordUnitMsg")]
  public class GrainRecordUnitMsg : global::ProtoBuf.IExtensible
  {
    public GrainRecordUnitMsg() {}

    private int _record_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"record_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int record_id
    {
      get { return _record_id; }
      set { _record_id = value; }
    }
    private int _object_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int object_id
    {
      get { return _object_id; }
      set { _object_id = value; }
    }
    /// <summary>
    /// The only field that is not a varint: it is written as tag 0x1A, a length and then UTF-8
    /// bytes, so a name of n ASCII letters costs n + 2 bytes while n is under 128.
    /// </summary>
    private string _object_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"object_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string object_name
    {
      get { return _object_name; }
      set { _object_name = value; }
    }
    private int _object_lev;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"object_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int object_lev
    {
      get { return _object_lev; }
      set { _object_lev = value; }
    }
    private int _object_icon;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"object_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int object_icon
    {
      get { return _object_icon; }
      set { _object_icon = value; }
    }
    private int _object_power;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"object_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int object_power
    {
      get { return _object_power; }
      set { _object_power = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// ntime is an int varint like the others; a value of 1,000,000 needs three bytes after the tag
    /// byte 0x40, and values of 2^21 and up need four.
    /// </summary>
    private int _ntime;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }

    /// <summary>
    /// Keeps fields with tags this class does not declare, so they are written back out when the
    /// record is serialised again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
