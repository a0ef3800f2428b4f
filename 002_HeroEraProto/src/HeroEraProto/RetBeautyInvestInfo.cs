/*
 * A protobuf message with no declared fields: it encodes to an empty body, and any fields received
 * are kept only as extension data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBeautyInvestInfo")]
  public class RetBeautyInvestInfo : global::ProtoBuf.IExtensible
  {
    public RetBeautyInvestInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
