/*
 * No fields are declared, so an instance serializes to nothing. Any received fields live only in
 * the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionFbInfo")]
  public class RetFactionFbInfo : global::ProtoBuf.IExtensible
  {
    public RetFactionFbInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
