/*
 * A field-less message that serializes to zero bytes. Unknown incoming fields are kept only in the
 * extension object below.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionOccupyInfo")]
  public class RetFactionOccupyInfo : global::ProtoBuf.IExtensible
  {
    public RetFactionOccupyInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
