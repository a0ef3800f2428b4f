/*
 * Holds a repeated ShopUnit field under tag 1, the same wire shape as PvpArenaShopItemList, so
 * bytes written by either message decode as the other's list.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PvpShopItemList")]
  public class PvpShopItemList : global::ProtoBuf.IExtensible
  {
    public PvpShopItemList() {}

    /// <summary>
    /// Each ShopUnit goes out under key byte 0x0A (tag 1, length-delimited); with zero entries
    /// nothing is written.
    /// </summary>
    private global::System.Collections.Generic.List<ShopUnit> _item_unit = new global::System.Collections.Generic.List<ShopUnit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
