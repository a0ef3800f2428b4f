/*
 * Declares a protobuf message with no fields of its own. It serializes to zero bytes, and any
 * fields that arrive are kept only in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendRoletype")]
  public class SendRoletype : global::ProtoBuf.IExtensible
  {
    public SendRoletype() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
