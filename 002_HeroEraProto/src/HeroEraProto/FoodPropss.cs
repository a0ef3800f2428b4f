/*
 * One item entry with an item_id, an item_uid and a num, which protobuf-net serialises as three
 * optional varint fields numbered 1 to 3.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FoodPropss")]
  public class FoodPropss : global::ProtoBuf.IExtensible
  {
    public FoodPropss() {}

    private int _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    /// <summary>
    /// A 64-bit varint: a uid of 300 is sent as tag byte 0x10 followed by 0xAC 0x02.
    /// </summary>
    private long _item_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    /// <summary>
    /// TwosComplement writes a negative count as a ten-byte varint, while 0 equals the default and
    /// is left out entirely.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Created lazily for fields whose tags this class does not declare, so they survive a read and
    /// re-write; protobuf-net creates it only when it passes createIfMissing as true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
