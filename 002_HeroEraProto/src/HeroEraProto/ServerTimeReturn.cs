/*
 * Defines a protobuf message with no members. It serializes to an empty payload and keeps any
 * received fields only in its extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerTimeReturn")]
  public class ServerTimeReturn : global::ProtoBuf.IExtensible
  {
    public ServerTimeReturn() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
