/*
 * A protobuf-net message with one int, active, at tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTaskActiveInfo")]
  public class UpdateTaskActiveInfo : global::ProtoBuf.IExtensible
  {
    public UpdateTaskActiveInfo() {}

    private int _active;
    /// <summary>
    /// Varint-coded and optional: active 0 is dropped when writing and restored as 0 when reading;
    /// any tag the contract lacks goes to extensionObject instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int active
    {
      get { return _active; }
      set { _active = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
