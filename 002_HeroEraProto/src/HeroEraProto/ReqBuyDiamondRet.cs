/*
 * Defines a protobuf message carrying nrmb and shopid as ints at tags 1 and 3 and orderid as a
 * string at tag 2. Each is optional and omitted on write at its default.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyDiamondRet")]
  public class ReqBuyDiamondRet : global::ProtoBuf.IExtensible
  {
    public ReqBuyDiamondRet() {}

    private int _nrmb;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nrmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nrmb
    {
      get { return _nrmb; }
      set { _nrmb = value; }
    }
    /// <summary>
    /// Starts as empty and is sent as length-prefixed UTF-8 under key 0x12; an empty orderid is not
    /// sent at all.
    /// </summary>
    private string _orderid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string orderid
    {
      get { return _orderid; }
      set { _orderid = value; }
    }
    private int _shopid;
    /// <summary>
    /// shopid sits at tag 3 here but at tag 5 in ReqBuyDiamondFromTecent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
