/*
 * Defines an empty protobuf-net message; with nothing declared, serializing a new instance
 * produces no bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFetchOccupyReward")]
  public class RetFetchOccupyReward : global::ProtoBuf.IExtensible
  {
    public RetFetchOccupyReward() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields land here instead of being discarded.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
