/*
 * Defines a memberless protobuf-net contract; a new instance writes nothing when serialized.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnUpgradeTitle")]
  public class ReturnUpgradeTitle : global::ProtoBuf.IExtensible
  {
    public ReturnUpgradeTitle() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields received for this message are retained and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
