/*
 * One LotteryType value as protobuf field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLotteryToS")]
  public class ClientLotteryToS : global::ProtoBuf.IExtensible
  {
    public ClientLotteryToS() {}

    /// <summary>
    /// The enum is sent as its underlying integer in varint form. The zero value of LotteryType is
    /// the default and is not written, so sending it looks the same as sending nothing.
    /// </summary>
    private LotteryType _types;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(LotteryType))]
    public LotteryType types
    {
      get { return _types; }
      set { _types = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
