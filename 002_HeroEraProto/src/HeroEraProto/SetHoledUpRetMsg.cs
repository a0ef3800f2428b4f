/*
 * Returns a result code along with ntype and nvalue as a three-field protobuf message;
 * protobuf-net writes each int as a varint and skips those equal to 0. Its ntype and nvalue sit at
 * fields 2 and 3, not at the numbers SetHoledUpMsg uses, so neither message can be read as the
 * other.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetHoledUpRetMsg")]
  public class SetHoledUpRetMsg : global::ProtoBuf.IExtensible
  {
    public SetHoledUpRetMsg() {}

    /// <summary>
    /// A result code of 0 is never sent and reads back as 0, the same as an absent field.
    /// </summary>
    private int _nret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nret_code
    {
      get { return _nret_code; }
      set { _nret_code = value; }
    }
    private int _ntype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _nvalue;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
}
