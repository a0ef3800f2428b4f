/*
 * Defines an empty protobuf-net message type; encoding a new instance yields zero bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnTitleInfo")]
  public class ReturnTitleInfo : global::ProtoBuf.IExtensible
  {
    public ReturnTitleInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extra fields from a peer are kept here instead of being lost.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
