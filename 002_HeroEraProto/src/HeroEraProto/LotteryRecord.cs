/*
 * One record holding a timeid, a heroid and a username as fields 1 to 3; LotteryRecordGet carries
 * a list of these.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryRecord")]
  public class LotteryRecord : global::ProtoBuf.IExtensible
  {
    public LotteryRecord() {}

    /// <summary>
    /// timeid is a signed int varint; a value of 0 is skipped on write and an absent field reads
    /// back as 0.
    /// </summary>
    private int _timeid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int timeid
    {
      get { return _timeid; }
      set { _timeid = value; }
    }
    private int _heroid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int heroid
    {
      get { return _heroid; }
      set { _heroid = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, so a record read without field 3 still has a
    /// non-null username; non-empty names go out length-prefixed under tag 0x1A.
    /// </summary>
    private string _username = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
