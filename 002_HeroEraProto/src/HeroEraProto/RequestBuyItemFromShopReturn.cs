/*
 * Repeats the three fields of RequestBuyItemFromShop behind an extra int, recode, as the
 * protobuf-net message RequestBuyItemFromShopReturn; every property is a plain get/set.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestBuyItemFromShopReturn")]
  public class RequestBuyItemFromShopReturn : global::ProtoBuf.IExtensible
  {
    public RequestBuyItemFromShopReturn() {}

    private int _recode;
    /// <summary>
    /// recode takes tag 1, so shop_item_id, shop_item_num and shop_type sit at tags 2, 3 and 4 here
    /// against 1, 2 and 3 in the request; copying values between the two by tag number would shift
    /// each one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int recode
    {
      get { return _recode; }
      set { _recode = value; }
    }
    private int _shop_item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shop_item_id
    {
      get { return _shop_item_id; }
      set { _shop_item_id = value; }
    }
    private int _shop_item_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shop_item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shop_item_num
    {
      get { return _shop_item_num; }
      set { _shop_item_num = value; }
    }
    private ShopType _shop_type;
    /// <summary>
    /// Same enum handling as in the request: the zero member is the default and is never written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ShopType))]
    public ShopType shop_type
    {
      get { return _shop_type; }
      set { _shop_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
