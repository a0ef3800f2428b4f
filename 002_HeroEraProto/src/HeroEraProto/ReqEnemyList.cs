/*
 * Defines an empty protobuf message: with no declared fields it always encodes to zero bytes, and
 * unknown fields go to the extension store.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEnemyList")]
  public class ReqEnemyList : global::ProtoBuf.IExtensible
  {
    public ReqEnemyList() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
