/*
 * Declares no fields, so the protobuf-net message ReqUpLevelFaction serializes to zero bytes; the
 * extension buffer alone can take data read from the wire.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqUpLevelFaction")]
  public class ReqUpLevelFaction : global::ProtoBuf.IExtensible
  {
    public ReqUpLevelFaction() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
