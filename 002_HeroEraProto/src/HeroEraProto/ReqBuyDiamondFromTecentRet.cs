/*
 * Defines a protobuf message that declares no fields, so it serializes to zero bytes; anything
 * read into it lands only in the extension store.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyDiamondFromTecentRet")]
  public class ReqBuyDiamondFromTecentRet : global::ProtoBuf.IExtensible
  {
    public ReqBuyDiamondFromTecentRet() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
