/*
 * Declares a message with no fields, so a fresh instance serializes to zero bytes; the extension
 * buffer is the only place that data read from the wire can land.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFriendList")]
  public class ReqFriendList : global::ProtoBuf.IExtensible
  {
    public ReqFriendList() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
