/*
 * Reply pairing a result code, nret_code, with an ntype, both optional varint ints serialised by
 * protobuf-net.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCrossAwardRetMsg")]
  public class GetCrossAwardRetMsg : global::ProtoBuf.IExtensible
  {
    public GetCrossAwardRetMsg() {}

    /// <summary>
    /// Field 1 has the same number as GetCrossAwardMsg.ntype but holds the result code, so parsing
    /// one message as the other puts the value in the wrong property.
    /// </summary>
    private int _nret_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nret_code
    {
      get { return _nret_code; }
      set { _nret_code = value; }
    }
    /// <summary>
    /// ntype is field 2 here, with tag byte 0x10.
    /// </summary>
    private int _ntype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
