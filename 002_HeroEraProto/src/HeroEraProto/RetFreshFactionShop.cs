/*
 * Defines a protobuf-net message without fields, so it serializes to zero bytes unless it holds
 * extension data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFreshFactionShop")]
  public class RetFreshFactionShop : global::ProtoBuf.IExtensible
  {
    public RetFreshFactionShop() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags from incoming data are preserved here and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
