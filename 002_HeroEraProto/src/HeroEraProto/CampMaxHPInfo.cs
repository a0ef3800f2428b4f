/*
 * Declares no fields, so it encodes to an empty payload. Any fields received are kept only in the
 * extension object, which lets them be written back out.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampMaxHPInfo")]
  public class CampMaxHPInfo : global::ProtoBuf.IExtensible
  {
    public CampMaxHPInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
