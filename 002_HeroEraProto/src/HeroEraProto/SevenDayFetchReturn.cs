/*
 * Returns a result code and a day count as a two-field protobuf message. protobuf-net writes both
 * as varints and omits either one that is 0.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SevenDayFetchReturn")]
  public class SevenDayFetchReturn : global::ProtoBuf.IExtensible
  {
    public SevenDayFetchReturn() {}

    private int _retcode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    /// <summary>
    /// With retcode = 0 and total_fetch_day = 3, only field 2 is sent, as bytes 0x10 0x03, and
    /// retcode reads back as 0.
    /// </summary>
    private int _total_fetch_day;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_fetch_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_fetch_day
    {
      get { return _total_fetch_day; }
      set { _total_fetch_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
