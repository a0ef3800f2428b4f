/*
 * Defines a protobuf-net message for one weekly arena rank entry: league ID and name, level, icon
 * number, power, score, rank, model ID and state, all optional. Tags 1 to 5 and 9 have the same
 * names and types as in AraneRankProp, while tags 6 to 8 hold score, rank and model_id here.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AraneWeekRankProp")]
  public class AraneWeekRankProp : global::ProtoBuf.IExtensible
  {
    public AraneWeekRankProp() {}

    /// <summary>
    /// Each int is a signed varint. A zero is skipped on write and an absent field reads back as 0,
    /// so a score of 0 and a missing score decode alike.
    /// </summary>
    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Starts as "" rather than null, and an empty name is not written.
    /// </summary>
    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    private int _lev;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _power;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }
    /// <summary>
    /// In this message, rank moves to tag 7 and tag 6 carries score instead. Code that handles both
    /// rank messages cannot assume the same tag means the same field.
    /// </summary>
    private int _score;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// model_id is a plain int.
    /// </summary>
    private int _model_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int model_id
    {
      get { return _model_id; }
      set { _model_id = value; }
    }
    /// <summary>
    /// state is a plain int with no enum attached, so any int in the stream is kept on decode
    /// without a range check.
    /// </summary>
    private int _state;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// Keeps fields with unknown tags read from the stream, so they survive being written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
