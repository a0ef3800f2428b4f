/*
 * An empty FirstRechargeInfoReq message that serialises to zero bytes, so sending it works only as
 * a signal; any fields it receives are held in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstRechargeInfoReq")]
  public class FirstRechargeInfoReq : global::ProtoBuf.IExtensible
  {
    public FirstRechargeInfoReq() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
