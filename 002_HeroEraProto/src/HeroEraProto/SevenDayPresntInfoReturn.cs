/*
 * Returns a flag and a day count as a protobuf message, with the bool at field 1 and the int at
 * field 2, both written by protobuf-net as varints.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SevenDayPresntInfoReturn")]
  public class SevenDayPresntInfoReturn : global::ProtoBuf.IExtensible
  {
    public SevenDayPresntInfoReturn() {}

    /// <summary>
    /// A bool goes on the wire as varint 0 or 1. false equals the default and is omitted, so true
    /// is sent as 0x08 0x01 and false as nothing.
    /// </summary>
    private bool _if_fetch;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"if_fetch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool if_fetch
    {
      get { return _if_fetch; }
      set { _if_fetch = value; }
    }
    private int _total_fetch_day;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_fetch_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_fetch_day
    {
      get { return _total_fetch_day; }
      set { _total_fetch_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
