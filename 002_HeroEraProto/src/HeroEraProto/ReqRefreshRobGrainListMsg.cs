/*
 * Carries two ints, recode and refresh_num, as the protobuf-net message ReqRefreshRobGrainListMsg,
 * with no logic beyond get/set and the extension buffer.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRefreshRobGrainListMsg")]
  public class ReqRefreshRobGrainListMsg : global::ProtoBuf.IExtensible
  {
    public ReqRefreshRobGrainListMsg() {}

    private int _recode;
    /// <summary>
    /// Both fields default to 0 and are omitted at that value, so recode 0 with refresh_num 0
    /// serializes to zero bytes, and refresh_num 3 alone goes out as 0x10 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int recode
    {
      get { return _recode; }
      set { _recode = value; }
    }
    private int _refresh_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"refresh_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int refresh_num
    {
      get { return _refresh_num; }
      set { _refresh_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
