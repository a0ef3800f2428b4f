/*
 * Defines a protobuf-net message with no declared fields; serializing a new instance produces zero
 * bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetSetFactionInfo")]
  public class RetSetFactionInfo : global::ProtoBuf.IExtensible
  {
    public RetSetFactionInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Any fields a peer adds are stored here rather than dropped.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
