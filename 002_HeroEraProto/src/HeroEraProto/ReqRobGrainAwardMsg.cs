/*
 * Holds one int, ntype, as the protobuf-net message ReqRobGrainAwardMsg.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRobGrainAwardMsg")]
  public class ReqRobGrainAwardMsg : global::ProtoBuf.IExtensible
  {
    public ReqRobGrainAwardMsg() {}

    private int _ntype;
    /// <summary>
    /// Tag 1 varint with default 0: a 0 is not written, so the payload is empty and reads back as
    /// 0, while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
