/*
 * An empty protobuf message: nothing is encoded, and any received fields are kept only through the
 * extension object below.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBuyInvest")]
  public class RetBuyInvest : global::ProtoBuf.IExtensible
  {
    public RetBuyInvest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
