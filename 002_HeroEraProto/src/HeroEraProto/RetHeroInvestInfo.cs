/*
 * Defines an empty protobuf-net contract, so a fresh instance encodes to zero bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetHeroInvestInfo")]
  public class RetHeroInvestInfo : global::ProtoBuf.IExtensible
  {
    public RetHeroInvestInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields that are not declared here are retained for re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
