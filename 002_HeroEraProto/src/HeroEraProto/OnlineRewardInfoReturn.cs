/*
 * Carries three optional integers as protobuf fields 1, 2 and 3: fetch_id, left_time and retcode.
 * Unknown fields are kept in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineRewardInfoReturn")]
  public class OnlineRewardInfoReturn : global::ProtoBuf.IExtensible
  {
    public OnlineRewardInfoReturn() {}

    private int _fetch_id;
    /// <summary>
    /// Each of the three is skipped on write when 0, so an all-zero reply serializes to zero bytes
    /// and decodes back to all zeros.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fetch_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fetch_id
    {
      get { return _fetch_id; }
      set { _fetch_id = value; }
    }
    private int _left_time;
    /// <summary>
    /// A left_time of 60 is written as tag 0x10 then 0x3C; fields may arrive in any order, and
    /// protobuf-net matches them by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int left_time
    {
      get { return _left_time; }
      set { _left_time = value; }
    }
    private int _retcode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
