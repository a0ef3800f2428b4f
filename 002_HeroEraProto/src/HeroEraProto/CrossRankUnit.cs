/*
 * Carries one entry of a cross-server ranking as a protobuf message: seven varint ints and one
 * string, each tied to a fixed field number that is its identity on the wire. protobuf-net reads
 * and writes the properties through their backing fields. The explicit GetExtensionObject gives it
 * a per-instance store for fields this contract does not declare.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossRankUnit")]
  public class CrossRankUnit : global::ProtoBuf.IExtensible
  {
    public CrossRankUnit() {}

    private int _country;
    /// <summary>
    /// Field numbers 1 to 8 must not be reused or renumbered, or peers will misread the data.
    /// Because the member is optional with a default of 0, a country of 0 is not written at all. A
    /// missing field reads back as 0, so the receiver cannot tell zero from absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int country
    {
      get { return _country; }
      set { _country = value; }
    }
    private int _n_lev;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"n_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int n_lev
    {
      get { return _n_lev; }
      set { _n_lev = value; }
    }
    private int _n_power;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"n_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int n_power
    {
      get { return _n_power; }
      set { _n_power = value; }
    }
    private int _n_value;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"n_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int n_value
    {
      get { return _n_value; }
      set { _n_value = value; }
    }
    private int _office;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"office", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int office
    {
      get { return _office; }
      set { _office = value; }
    }
    /// <summary>
    /// Starts as an empty string, so a message with no name field yields that empty string rather
    /// than null; as with the ints, an empty name is left off the wire.
    /// </summary>
    private string _s_name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"s_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string s_name
    {
      get { return _s_name; }
      set { _s_name = value; }
    }
    private int _server_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private int _win_num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"win_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win_num
    {
      get { return _win_num; }
      set { _win_num = value; }
    }
    /// <summary>
    /// Holds fields with unknown numbers met while reading, so they are kept and written back out;
    /// it is created lazily, only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
