/*
 * Carries a soldier id and a soldier type as a protobuf-net message; both are plain varint ints,
 * and zero is treated as unset.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestSoldierToBattle")]
  public class RequestSoldierToBattle : global::ProtoBuf.IExtensible
  {
    public RequestSoldierToBattle() {}

    private int _soldier_id;
    /// <summary>
    /// Field 1 has IsRequired false and a default of 0, so a zero id is never written and a reader
    /// cannot tell 0 from absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }
    private int _soldier_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_type
    {
      get { return _soldier_type; }
      set { _soldier_type = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this class does not declare, so they survive
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
