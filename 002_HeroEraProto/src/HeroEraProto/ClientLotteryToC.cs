/*
 * Pairs a list of LotteryItemProp entries (field 1) with an int types (field 2). In
 * ClientLotteryToS, types is a LotteryType at field 1, so the two classes do not share that
 * field's number.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientLotteryToC")]
  public class ClientLotteryToC : global::ProtoBuf.IExtensible
  {
    public ClientLotteryToC() {}

    /// <summary>
    /// Each item is a separate length-delimited entry under key byte 10, kept in list order. An
    /// empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<LotteryItemProp> _items = new global::System.Collections.Generic.List<LotteryItemProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LotteryItemProp> items
    {
      get { return _items; }
      set { _items = value; }
    }
    /// <summary>
    /// Field 2 has key byte 16. This is a plain int, so any value is accepted without enum
    /// checking.
    /// </summary>
    private int _types;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int types
    {
      get { return _types; }
      set { _types = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
