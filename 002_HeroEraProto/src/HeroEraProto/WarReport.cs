/*
 * Seven optional fields under tags 1 to 7: six ints written as plain varints and league_name
 * written as a string under tag 4. A field equal to its DefaultValue (0 or "") is left out on
 * write, so a report whose fields are all zero or empty is zero bytes and reads back unchanged.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarReport")]
  public class WarReport : global::ProtoBuf.IExtensible
  {
    public WarReport() {}

    /// <summary>
    /// TwosComplement writes a negative int as a ten-byte varint. For example, win = -1 costs 11
    /// bytes with its key, while win = 1 costs 2.
    /// </summary>
    private int _win;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int win
    {
      get { return _win; }
      set { _win = value; }
    }
    private int _ntime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }
    private int _league_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Starts as the empty string to match its DefaultValue. A report whose name was never set
    /// writes no tag 4, and a reader keeps "" instead of null.
    /// </summary>
    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    /// <summary>
    /// Like the other ints, 0 is never sent, so a receiver cannot tell a zero from a missing field.
    /// </summary>
    private int _lev;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _power;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }

    /// <summary>
    /// Keeps any field read that has no member here, for example a tag 8, and writes it back out
    /// when this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
