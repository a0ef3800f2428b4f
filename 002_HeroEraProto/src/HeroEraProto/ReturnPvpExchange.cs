/*
 * Defines a protobuf-net message that declares nothing, so a fresh instance serializes to no
 * bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnPvpExchange")]
  public class ReturnPvpExchange : global::ProtoBuf.IExtensible
  {
    public ReturnPvpExchange() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unrecognized incoming fields are preserved here across a re-serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
