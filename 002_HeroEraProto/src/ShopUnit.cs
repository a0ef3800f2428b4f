namespace HeroEraProto
{
  /// <summary>
  /// One good of a server-listed shop (item_unit of the mystery, material, pvp and arena shop
  /// lists): its shop table id and how many the player has bought.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUnit")]
  public class ShopUnit : global::ProtoBuf.IExtensible
  {
    public ShopUnit() {}

    private int _shopid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    private int _already_buynum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"already_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int already_buynum
    {
      get { return _already_buynum; }
      set { _already_buynum = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
