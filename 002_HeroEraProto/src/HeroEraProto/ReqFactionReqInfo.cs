/*
 * Declares no fields, so protobuf-net writes it as an empty body; any tags it reads are kept in
 * the extension store for re-serialization.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFactionReqInfo")]
  public class ReqFactionReqInfo : global::ProtoBuf.IExtensible
  {
    public ReqFactionReqInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
