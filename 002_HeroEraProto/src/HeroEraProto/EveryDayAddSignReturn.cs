/*
 * Holds a sign-in result as a protobuf message: a return code, a sign day, a total and a repeated
 * list of nested SignRewardItem messages, written in field-number order.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EveryDayAddSignReturn")]
  public class EveryDayAddSignReturn : global::ProtoBuf.IExtensible
  {
    public EveryDayAddSignReturn() {}

    private int _retcode;
    /// <summary>
    /// Field 1; a retcode of 0 is not sent and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private int _sign_day;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sign_day
    {
      get { return _sign_day; }
      set { _sign_day = value; }
    }
    /// <summary>
    /// Each reward goes out as a separate length-delimited field 3 record in list order. An empty
    /// list adds no bytes, and on read new items are appended to this list, which starts empty.
    /// </summary>
    private global::System.Collections.Generic.List<SignRewardItem> _sign_reward = new global::System.Collections.Generic.List<SignRewardItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"sign_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SignRewardItem> sign_reward
    {
      get { return _sign_reward; }
      set { _sign_reward = value; }
    }
    private int _total_buysign_day;
    /// <summary>
    /// Field 4, a varint; a negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_buysign_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_buysign_day
    {
      get { return _total_buysign_day; }
      set { _total_buysign_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
