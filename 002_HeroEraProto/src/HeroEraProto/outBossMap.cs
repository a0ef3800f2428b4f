/*
 * Declares no fields; it serializes to nothing beyond any undeclared fields kept in its extension
 * object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"outBossMap")]
  public class outBossMap : global::ProtoBuf.IExtensible
  {
    public outBossMap() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
