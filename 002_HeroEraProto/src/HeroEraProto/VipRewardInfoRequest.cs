/*
 * An empty message: the only data it can ever write back is undeclared fields it kept in its
 * extension object on read.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipRewardInfoRequest")]
  public class VipRewardInfoRequest : global::ProtoBuf.IExtensible
  {
    public VipRewardInfoRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
