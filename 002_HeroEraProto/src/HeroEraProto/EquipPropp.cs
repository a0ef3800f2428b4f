/*
 * Declares a protobuf message with no fields; it serializes to zero bytes, and any fields it
 * receives go only into extensionObject.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipPropp")]
  public class EquipPropp : global::ProtoBuf.IExtensible
  {
    public EquipPropp() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
