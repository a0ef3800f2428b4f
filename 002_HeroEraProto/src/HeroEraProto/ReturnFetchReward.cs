/*
 * Defines an empty protobuf-net message; with no members, it writes zero bytes by default.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnFetchReward")]
  public class ReturnFetchReward : global::ProtoBuf.IExtensible
  {
    public ReturnFetchReward() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags that this class does not declare are held here and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
