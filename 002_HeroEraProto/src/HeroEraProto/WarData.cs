/*
 * Has no declared fields; an instance writes nothing unless it carries undeclared fields kept from
 * an earlier read.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarData")]
  public class WarData : global::ProtoBuf.IExtensible
  {
    public WarData() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
