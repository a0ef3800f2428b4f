/*
 * Three ints, had_buy_count, remain_count and retcode, as protobuf fields 1 to 3. Each is optional
 * and omitted when 0.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyArenaCountReturn")]
  public class BuyArenaCountReturn : global::ProtoBuf.IExtensible
  {
    public BuyArenaCountReturn() {}

    private int _had_buy_count;
    /// <summary>
    /// Because zeros are not written, a reply with all three values at 0 serialises to an empty
    /// payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"had_buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int had_buy_count
    {
      get { return _had_buy_count; }
      set { _had_buy_count = value; }
    }
    private int _remain_count;
    /// <summary>
    /// Field 2 has key byte 16. A remain_count of 3 encodes as 16, 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remain_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int remain_count
    {
      get { return _remain_count; }
      set { _remain_count = value; }
    }
    private int _retcode;
    /// <summary>
    /// Field 3 has key byte 24. A negative retcode is sent as ten bytes, because TwosComplement
    /// does not zigzag-encode.
    /// </summary>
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
