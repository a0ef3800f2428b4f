/*
 * Defines a protobuf message with no members. It serializes to an empty payload and keeps any
 * received fields only in its extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_Equips_ToCC")]
  public class Send_Equips_ToCC : global::ProtoBuf.IExtensible
  {
    public Send_Equips_ToCC() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
