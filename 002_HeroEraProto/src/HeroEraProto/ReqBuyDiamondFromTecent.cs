/*
 * Defines a protobuf message of six optional fields: ntype and shopid as ints at tags 1 and 5, and
 * openkey, pf, pfkey and zoneid as strings at tags 2, 3, 4 and 6. protobuf-net writes them in tag
 * order, so shopid precedes zoneid on the wire however they were set.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBuyDiamondFromTecent")]
  public class ReqBuyDiamondFromTecent : global::ProtoBuf.IExtensible
  {
    public ReqBuyDiamondFromTecent() {}

    private int _ntype;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    /// <summary>
    /// The string fields start as empty strings. An empty value is omitted on write and reads back
    /// as empty, so empty and unset cannot be told apart.
    /// </summary>
    private string _openkey = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string openkey
    {
      get { return _openkey; }
      set { _openkey = value; }
    }
    private string _pf = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string pf
    {
      get { return _pf; }
      set { _pf = value; }
    }
    private string _pfkey = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pfkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string pfkey
    {
      get { return _pfkey; }
      set { _pfkey = value; }
    }
    private int _shopid;
    /// <summary>
    /// shopid uses key 0x28 (tag 5, varint).
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    /// <summary>
    /// zoneid is text rather than an int: a value such as "12" goes out as key 0x32, a length byte
    /// 02, and then the two UTF-8 bytes.
    /// </summary>
    private string _zoneid = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"zoneid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string zoneid
    {
      get { return _zoneid; }
      set { _zoneid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
