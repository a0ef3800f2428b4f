/*
 * Declares a contract with no members, so a fresh instance serializes to zero bytes, and only
 * unknown fields read into the extension object survive a round trip.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVPCampProp")]
  public class PVPCampProp : global::ProtoBuf.IExtensible
  {
    public PVPCampProp() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
