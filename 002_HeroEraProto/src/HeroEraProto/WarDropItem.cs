/*
 * A field-less message whose serialized form is empty, apart from any unknown fields it kept in
 * its extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarDropItem")]
  public class WarDropItem : global::ProtoBuf.IExtensible
  {
    public WarDropItem() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
