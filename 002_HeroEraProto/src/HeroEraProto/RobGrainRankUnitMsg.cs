/*
 * Describes one ranking entry as a protobuf message: a faction name, a grain count, several league
 * values and a rank position. protobuf-net maps each property to its field number, writes ints as
 * varints and strings as length-prefixed UTF-8, and skips any value equal to its declared default.
 * Only the field numbers identify data on the wire, not the property or Name strings, so
 * renumbering breaks compatibility with the other side while renaming a property does not.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RobGrainRankUnitMsg")]
  public class RobGrainRankUnitMsg : global::ProtoBuf.IExtensible
  {
    public RobGrainRankUnitMsg() {}

    private string _faction_name = "";
    /// <summary>
    /// A string field uses wire type 2, so tag 1 gives key byte 0x0A, followed by a length and the
    /// UTF-8 bytes. An empty faction name is omitted because it equals the declared default of an
    /// empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"faction_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string faction_name
    {
      get { return _faction_name; }
      set { _faction_name = value; }
    }
    private int _grain_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"grain_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int grain_count
    {
      get { return _grain_count; }
      set { _grain_count = value; }
    }
    private int _league_icon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_icon
    {
      get { return _league_icon; }
      set { _league_icon = value; }
    }
    private int _league_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private int _league_lev;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"league_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_lev
    {
      get { return _league_lev; }
      set { _league_lev = value; }
    }
    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    private int _league_vip;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"league_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_vip
    {
      get { return _league_vip; }
      set { _league_vip = value; }
    }
    /// <summary>
    /// A rank of zero is never written, so a receiver cannot tell a zero rank from one that was
    /// never set; both read back as 0 from the field initializer.
    /// </summary>
    private int _rank;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
