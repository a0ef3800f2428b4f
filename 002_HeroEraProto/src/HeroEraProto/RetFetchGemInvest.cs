/*
 * Defines a field-less protobuf-net message whose serialized form is empty unless it carries
 * unknown data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFetchGemInvest")]
  public class RetFetchGemInvest : global::ProtoBuf.IExtensible
  {
    public RetFetchGemInvest() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds any tags read from the wire that this class does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
