/*
 * Defines an empty protobuf-net message with no declared members, so a fresh instance serializes
 * to zero bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFetchBeautyInvest")]
  public class RetFetchBeautyInvest : global::ProtoBuf.IExtensible
  {
    public RetFetchBeautyInvest() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields a peer sends for this message are kept here and written back out unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
