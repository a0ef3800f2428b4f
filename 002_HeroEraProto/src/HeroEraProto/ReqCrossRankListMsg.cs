/*
 * Defines a protobuf message of two optional ints, ncity_id at tag 1 and ntype at tag 2. Each is
 * skipped on write when 0 and reads back as 0 when absent.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCrossRankListMsg")]
  public class ReqCrossRankListMsg : global::ProtoBuf.IExtensible
  {
    public ReqCrossRankListMsg() {}

    private int _ncity_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ncity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ncity_id
    {
      get { return _ncity_id; }
      set { _ncity_id = value; }
    }
    private int _ntype;
    /// <summary>
    /// With ncity_id = 3 and ntype = 2 the message encodes as 08 03 10 02: key, value, key, value,
    /// in tag order.
    /// </summary>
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
