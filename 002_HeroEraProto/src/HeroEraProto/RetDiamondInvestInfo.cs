/*
 * A message with no fields of its own. It encodes to an empty body, and unknown fields are kept
 * only as extension data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetDiamondInvestInfo")]
  public class RetDiamondInvestInfo : global::ProtoBuf.IExtensible
  {
    public RetDiamondInvestInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
