/*
 * Carries six optional values, four ints and two strings, between client and server as a protobuf
 * message that protobuf-net reads and writes. Each property maps to a fixed field number through
 * its ProtoMember attribute. A value equal to its DefaultValue is left off the wire, so a reader
 * cannot tell a missing field from a zero or empty one. Unknown fields from a sender with more
 * fields are kept in the extension object and written back out.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RezultRetMsg")]
  public class RezultRetMsg : global::ProtoBuf.IExtensible
  {
    public RezultRetMsg() {}

    private int _my_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"my_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int my_count
    {
      get { return _my_count; }
      set { _my_count = value; }
    }
    private int _ntype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _object_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_id
    {
      get { return _object_id; }
      set { _object_id = value; }
    }
    private int _ret_code;
    /// <summary>
    /// Tag 4 with varint wire type gives key byte (4&lt;&lt;3)|0 = 0x20. Under TwosComplement a
    /// negative code such as -1 is sign-extended to 64 bits and takes ten bytes, while 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private string _rob_num = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rob_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string rob_num
    {
      get { return _rob_num; }
      set { _rob_num = value; }
    }
    private string _sys_num = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sys_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string sys_num
    {
      get { return _sys_num; }
      set { _sys_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
