/*
 * Defines a field-less protobuf-net contract whose encoded form is empty unless it carries unknown
 * data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnFreshPvpShop")]
  public class ReturnFreshPvpShop : global::ProtoBuf.IExtensible
  {
    public ReturnFreshPvpShop() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The store is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
