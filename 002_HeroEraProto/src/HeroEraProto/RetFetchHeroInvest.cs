/*
 * Defines a protobuf-net contract with no members, so its encoded size is zero bytes by default.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFetchHeroInvest")]
  public class RetFetchHeroInvest : global::ProtoBuf.IExtensible
  {
    public RetFetchHeroInvest() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unrecognized fields from a peer are retained here so they survive a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
