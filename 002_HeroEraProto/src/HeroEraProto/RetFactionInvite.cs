/*
 * Declares no fields and so encodes to an empty body. Fields a peer sends are retained only as
 * extension data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionInvite")]
  public class RetFactionInvite : global::ProtoBuf.IExtensible
  {
    public RetFactionInvite() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
