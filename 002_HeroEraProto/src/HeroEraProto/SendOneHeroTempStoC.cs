/*
 * Carries one int as a protobuf message through protobuf-net, written as a varint under field
 * number 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendOneHeroTempStoC")]
  public class SendOneHeroTempStoC : global::ProtoBuf.IExtensible
  {
    public SendOneHeroTempStoC() {}

    /// <summary>
    /// A value of 0 equals the declared default and is not written, so such a message is empty on
    /// the wire and reads back as 0.
    /// </summary>
    private int _hero_temp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_temp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hero_temp
    {
      get { return _hero_temp; }
      set { _hero_temp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
