/*
 * Declares a fetch request with no members, so serializing a new instance yields zero bytes; only
 * extension data carried over from a decoded message would add any.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineRewardFetchRequest")]
  public class OnlineRewardFetchRequest : global::ProtoBuf.IExtensible
  {
    public OnlineRewardFetchRequest() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
