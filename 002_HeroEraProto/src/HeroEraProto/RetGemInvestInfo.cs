/*
 * Defines a protobuf-net message with no members of its own; a new instance writes nothing.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetGemInvestInfo")]
  public class RetGemInvestInfo : global::ProtoBuf.IExtensible
  {
    public RetGemInvestInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store holds any fields that this class does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
