/*
 * Sends a pair of ints, ntype and nvalue, as a protobuf message. protobuf-net writes each as a
 * varint under fields 1 and 2 and omits any that is 0.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetHoledUpMsg")]
  public class SetHoledUpMsg : global::ProtoBuf.IExtensible
  {
    public SetHoledUpMsg() {}

    private int _ntype;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    /// <summary>
    /// With ntype = 1 and nvalue = 0, only field 1 goes out, as bytes 0x08 0x01, and nvalue reads
    /// back as 0.
    /// </summary>
    private int _nvalue;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
