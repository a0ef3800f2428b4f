/*
 * Pairs two ints, ntype and object_id, as the protobuf-net message ReqStartGrainMsg; nothing in
 * the class ties one value to the other.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqStartGrainMsg")]
  public class ReqStartGrainMsg : global::ProtoBuf.IExtensible
  {
    public ReqStartGrainMsg() {}

    private int _ntype;
    /// <summary>
    /// Both ints are varints omitted at 0: ntype 2 with object_id 0 serializes to just 0x08 0x02,
    /// and the reader then sees object_id 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _object_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_id
    {
      get { return _object_id; }
      set { _object_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
