/*
 * Defines a protobuf message with no fields: it always serializes to zero bytes, and anything read
 * into it is kept only in the extension store.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBlackList")]
  public class ReqBlackList : global::ProtoBuf.IExtensible
  {
    public ReqBlackList() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
