/*
 * Describes one exchange entry, an exc_num and an item_id, as a two-field protobuf message;
 * Festival_Info_ret carries a list of these.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FestivalExchangeProp")]
  public class FestivalExchangeProp : global::ProtoBuf.IExtensible
  {
    public FestivalExchangeProp() {}

    private int _exc_num;
    /// <summary>
    /// Field 1, before item_id at field 2. These numbers, not the property order, decide how peers
    /// match values, so swapping them would cross the two ints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exc_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int exc_num
    {
      get { return _exc_num; }
      set { _exc_num = value; }
    }
    private int _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
