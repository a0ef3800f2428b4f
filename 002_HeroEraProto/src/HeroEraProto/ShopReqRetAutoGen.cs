/*
 * Declares protobuf-net contracts for shop data, with no logic of their own. sendShopInfo carries
 * a required 64-bit serverTime and two independent lists of reqBuyGoods entries, each entry a
 * shopid and num pair. updateBuyNumInfo and updateLimitNumInfo are standalone messages of required
 * varint integers. Callers fill the getter-only lists in place before serializing.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace HeroEraProto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sendShopInfo")]
  public class sendShopInfo : global::ProtoBuf.IExtensible
  {
    private long _serverTime;
    /// <summary>
    /// Both lists use reqBuyGoods and are pre-created and readonly, so they are never null and
    /// decoding appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroEraProto.reqBuyGoods> _myselfLimit = new global::System.Collections.Generic.List<HeroEraProto.reqBuyGoods>();
    private readonly global::System.Collections.Generic.List<HeroEraProto.reqBuyGoods> _quanfuLimit = new global::System.Collections.Generic.List<HeroEraProto.reqBuyGoods>();
    private global::ProtoBuf.IExtension extensionObject;

    public sendShopInfo() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// A long with TwosComplement is an int64 varint; small positive values take few bytes, and
    /// negative ones take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    /// <summary>
    /// Getter-only; entries are written as repeated tag 2 records, and an empty list writes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"myselfLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<reqBuyGoods> myselfLimit
    {
      get { return _myselfLimit; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"quanfuLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<reqBuyGoods> quanfuLimit
    {
      get { return _quanfuLimit; }
    }
  }
  /// <summary>
  /// Two required integers: type at tag 1 and num at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"updateBuyNumInfo")]
  public class updateBuyNumInfo : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    public updateBuyNumInfo() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
  }

    /// <summary>
    /// Puts shopid at tag 2 and num at tag 3, whereas updateBuyNumInfo has num at tag 2, so the two
    /// messages decode each other's bytes wrongly.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"updateLimitNumInfo")]
  public class updateLimitNumInfo : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _shopid;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    public updateLimitNumInfo() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
  }

    /// <summary>
    /// Used both as a message of its own and as the list entry in sendShopInfo; shopid and num are
    /// both required and are written even when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"reqBuyGoods")]
  public class reqBuyGoods : global::ProtoBuf.IExtensible
  {
    private int _shopid;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    public reqBuyGoods() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
  }
}
