/*
 * Declares no fields, so it serialises to zero bytes. Any fields a sender includes end up only in
 * the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyArenaCountRequest")]
  public class BuyArenaCountRequest : global::ProtoBuf.IExtensible
  {
    public BuyArenaCountRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
