/*
 * Holds a repeated list of nested FestivalExchangeProp entries at field 1, then is_sign and
 * sign_day as varint ints, in one protobuf message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Festival_Info_ret")]
  public class Festival_Info_ret : global::ProtoBuf.IExtensible
  {
    public Festival_Info_ret() {}

    /// <summary>
    /// Each entry becomes its own length-delimited field 1 record in list order. On read, entries
    /// are appended to this list, which starts empty.
    /// </summary>
    private global::System.Collections.Generic.List<FestivalExchangeProp> _exchange_list = new global::System.Collections.Generic.List<FestivalExchangeProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"exchange_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FestivalExchangeProp> exchange_list
    {
      get { return _exchange_list; }
      set { _exchange_list = value; }
    }
    private int _is_sign;
    /// <summary>
    /// An int, not a bool, so any value passes through; 0 is dropped on write and read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_sign
    {
      get { return _is_sign; }
      set { _is_sign = value; }
    }
    private int _sign_day;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sign_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int sign_day
    {
      get { return _sign_day; }
      set { _sign_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
