/*
 * Carries one integer retcode as optional protobuf field 1, with unknown fields kept in the
 * extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineRewardFetchReturn")]
  public class OnlineRewardFetchReturn : global::ProtoBuf.IExtensible
  {
    public OnlineRewardFetchReturn() {}

    private int _retcode;
    /// <summary>
    /// A retcode of 0 equals the default and is never written, so a message with no bytes decodes
    /// with retcode 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
