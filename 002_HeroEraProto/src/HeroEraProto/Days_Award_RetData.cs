/*
 * Returns daily-award data as a protobuf message: three optional varint ints and one repeated int
 * list, nstate, which protobuf-net fills element by element while reading. Unknown fields land in
 * extensionObject.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Days_Award_RetData")]
  public class Days_Award_RetData : global::ProtoBuf.IExtensible
  {
    public Days_Award_RetData() {}

    private int _nday_money;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nday_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nday_money
    {
      get { return _nday_money; }
      set { _nday_money = value; }
    }
    /// <summary>
    /// Not marked packed, so each element carries its own tag: {1, 0, 2} is written as 0x10 0x01
    /// 0x10 0x00 0x10 0x02, keeping order and duplicates. An empty list writes nothing, and reading
    /// appends into the list created here.
    /// </summary>
    private global::System.Collections.Generic.List<int> _nstate = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"nstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> nstate
    {
      get { return _nstate; }
      set { _nstate = value; }
    }
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Field 4; like every int here, it is left out when 0.
    /// </summary>
    private int _total_day;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_day
    {
      get { return _total_day; }
      set { _total_day = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
