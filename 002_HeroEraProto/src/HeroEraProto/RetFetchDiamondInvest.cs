/*
 * Defines a protobuf-net message with no declared fields; only unknown data received from a peer
 * can give it any bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFetchDiamondInvest")]
  public class RetFetchDiamondInvest : global::ProtoBuf.IExtensible
  {
    public RetFetchDiamondInvest() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The store is created only when createIfMissing is true, and stays null otherwise.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
