/*
 * Declares a request with no fields of its own; its serialized form is empty unless unknown fields
 * were captured into the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineReardInfoRequest")]
  public class OnlineReardInfoRequest : global::ProtoBuf.IExtensible
  {
    public OnlineReardInfoRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
