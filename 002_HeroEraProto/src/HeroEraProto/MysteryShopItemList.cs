/*
 * Holds a shop listing with integer fresh_num and fresh_time in fields 1 and 2 and a repeated
 * ShopUnit list in field 3, matching the material shop list field for field.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MysteryShopItemList")]
  public class MysteryShopItemList : global::ProtoBuf.IExtensible
  {
    public MysteryShopItemList() {}

    private int _fresh_num;
    /// <summary>
    /// A fresh_num of 300 is written as tag 0x08 followed by the two-byte varint 0xAC 0x02; 0 is
    /// not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fresh_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fresh_num
    {
      get { return _fresh_num; }
      set { _fresh_num = value; }
    }
    private int _fresh_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fresh_time
    {
      get { return _fresh_time; }
      set { _fresh_time = value; }
    }
    /// <summary>
    /// Each ShopUnit is its own length-delimited field-3 entry; an empty list adds no bytes.
    /// </summary>
    private global::System.Collections.Generic.List<ShopUnit> _item_unit = new global::System.Collections.Generic.List<ShopUnit>();
    [global::ProtoBuf.ProtoMember(3, Name=@"item_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopUnit> item_unit
    {
      get { return _item_unit; }
      set { _item_unit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
