/*
 * Defines a reply message holding a coin count, a repeated list of FactionShopItem entries and a
 * ret_code, under tags 1, 2 and 3.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionShopInfo")]
  public class RetFactionShopInfo : global::ProtoBuf.IExtensible
  {
    public RetFactionShopInfo() {}

    private int _coin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    /// <summary>
    /// The list starts empty, so callers can add items without a null check. Each element is
    /// written under tag 2 as its own entry, and an empty list writes nothing. Deserializing into
    /// an already used instance appends to this list instead of replacing it.
    /// </summary>
    private global::System.Collections.Generic.List<FactionShopItem> _item = new global::System.Collections.Generic.List<FactionShopItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FactionShopItem> item
    {
      get { return _item; }
      set { _item = value; }
    }
    private int _ret_code;
    /// <summary>
    /// Zero is skipped on write and reads back as zero when absent; ret_code 1 becomes the bytes 18
    /// 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
