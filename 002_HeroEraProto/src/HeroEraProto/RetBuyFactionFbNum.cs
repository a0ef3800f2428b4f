/*
 * Declares no fields, so an instance serializes to zero bytes. Anything a peer sends is held only
 * in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBuyFactionFbNum")]
  public class RetBuyFactionFbNum : global::ProtoBuf.IExtensible
  {
    public RetBuyFactionFbNum() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
