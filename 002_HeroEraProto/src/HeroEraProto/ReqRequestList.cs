/*
 * Has no fields, so an instance serializes to an empty payload as the protobuf-net message
 * ReqRequestList; only the extension buffer can hold data read in.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRequestList")]
  public class ReqRequestList : global::ProtoBuf.IExtensible
  {
    public ReqRequestList() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
