/*
 * Defines a protobuf message with one optional int, onlyRedID, at tag 1, plus the IExtensible
 * store that keeps unknown fields.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacket_Award_Req")]
  public class RedPacket_Award_Req : global::ProtoBuf.IExtensible
  {
    public RedPacket_Award_Req() {}

    private int _onlyRedID;
    /// <summary>
    /// A value of 0 is skipped on write, so a message with onlyRedID of 0 serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"onlyRedID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int onlyRedID
    {
      get { return _onlyRedID; }
      set { _onlyRedID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
