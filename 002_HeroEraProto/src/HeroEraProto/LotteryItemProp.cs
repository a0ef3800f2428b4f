/*
 * One item entry with a bool flag, is_fenjie, an item_id and a num, which protobuf-net reads and
 * writes as fields 1 to 3.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryItemProp")]
  public class LotteryItemProp : global::ProtoBuf.IExtensible
  {
    public LotteryItemProp() {}

    /// <summary>
    /// The bool is sent as a varint: false matches the default and is omitted, and true becomes
    /// 0x08 0x01.
    /// </summary>
    private bool _is_fenjie;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_fenjie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_fenjie
    {
      get { return _is_fenjie; }
      set { _is_fenjie = value; }
    }
    private int _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    /// <summary>
    /// A num of 0 is omitted on write; a num of 200 takes two varint bytes, 0xC8 0x01, after tag
    /// 0x18.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
