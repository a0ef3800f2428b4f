/*
 * An empty protobuf message: zero bytes on the wire, with any fields a peer adds kept only through
 * the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionGarrison")]
  public class RetFactionGarrison : global::ProtoBuf.IExtensible
  {
    public RetFactionGarrison() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
