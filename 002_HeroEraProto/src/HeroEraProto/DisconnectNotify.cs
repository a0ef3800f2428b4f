/*
 * Carries one varint int, reason_code, as field 1 of a protobuf message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DisconnectNotify")]
  public class DisconnectNotify : global::ProtoBuf.IExtensible
  {
    public DisconnectNotify() {}

    private int _reason_code;
    /// <summary>
    /// A reason_code of 0 is not serialized, so the message is then empty and the reader sees 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int reason_code
    {
      get { return _reason_code; }
      set { _reason_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
