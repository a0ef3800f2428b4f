/*
 * Carries a lvl under field 1 and a ret_code under field 2, both varint ints in a protobuf
 * message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FetchVipRewardReturn")]
  public class FetchVipRewardReturn : global::ProtoBuf.IExtensible
  {
    public FetchVipRewardReturn() {}

    private int _lvl;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lvl
    {
      get { return _lvl; }
      set { _lvl = value; }
    }
    private int _ret_code;
    /// <summary>
    /// Both fields default to 0 and are skipped when 0, so a reply of lvl 5 and ret_code 0 becomes
    /// 0x08 0x05 and reads back with ret_code 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
