/*
 * Defines a protobuf-net message with no fields, so its arrival is the only thing it carries. Any
 * fields found in the stream are kept only in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddDamageLevRet")]
  public class AddDamageLevRet : global::ProtoBuf.IExtensible
  {
    public AddDamageLevRet() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
