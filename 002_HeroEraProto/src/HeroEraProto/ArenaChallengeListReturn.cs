/*
 * Defines a protobuf-net message for the arena challenge list reply. It holds award indexes and
 * flags, buy counts, a create time, two repeated lists, a remaining count, a return code and a win
 * count. Tags 1 to 12 follow the alphabetical order of the field names. Because tags rather than
 * names identify fields on the wire, a new field needs a tag outside that range.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaChallengeListReturn")]
  public class ArenaChallengeListReturn : global::ProtoBuf.IExtensible
  {
    public ArenaChallengeListReturn() {}

    /// <summary>
    /// award1_index and award2_index are plain ints, and the message does not check them against
    /// any range.
    /// </summary>
    private int _award1_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award1_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award1_index
    {
      get { return _award1_index; }
      set { _award1_index = value; }
    }
    private int _award2_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"award2_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award2_index
    {
      get { return _award2_index; }
      set { _award2_index = value; }
    }
    private int _award_flag;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"award_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_flag
    {
      get { return _award_flag; }
      set { _award_flag = value; }
    }
    private int _award_rank;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"award_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_rank
    {
      get { return _award_rank; }
      set { _award_rank = value; }
    }
    private int _buy_count;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buy_count
    {
      get { return _buy_count; }
      set { _buy_count = value; }
    }
    /// <summary>
    /// The property and wire name are spelled buy_listount. Binary encoding identifies the field
    /// only by tag 6, so renaming the property would not change the bytes.
    /// </summary>
    private int _buy_listount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buy_listount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buy_listount
    {
      get { return _buy_listount; }
      set { _buy_listount = value; }
    }
    /// <summary>
    /// create_time is a 32-bit int, so any value the sender puts here must fit in that range.
    /// </summary>
    private int _create_time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int create_time
    {
      get { return _create_time; }
      set { _create_time = value; }
    }
    /// <summary>
    /// Both repeated lists start empty rather than null. protobuf-net appends decoded entries in
    /// stream order, and an empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<WarReport> _data_1 = new global::System.Collections.Generic.List<WarReport>();
    [global::ProtoBuf.ProtoMember(8, Name=@"data_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarReport> data_1
    {
      get { return _data_1; }
      set { _data_1 = value; }
    }
    /// <summary>
    /// data_2 uses AraneRankProp, so each entry carries rank, stair_rank and officer_name at tags 6
    /// to 8.
    /// </summary>
    private global::System.Collections.Generic.List<AraneRankProp> _data_2 = new global::System.Collections.Generic.List<AraneRankProp>();
    [global::ProtoBuf.ProtoMember(9, Name=@"data_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AraneRankProp> data_2
    {
      get { return _data_2; }
      set { _data_2 = value; }
    }
    private int _remain_count;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"remain_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int remain_count
    {
      get { return _remain_count; }
      set { _remain_count = value; }
    }
    /// <summary>
    /// Like every int here, a zero retcode is not written, so a reply with retcode 0 and one
    /// without the field both read as 0.
    /// </summary>
    private int _retcode;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private int _win_num;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"win_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int win_num
    {
      get { return _win_num; }
      set { _win_num = value; }
    }
    /// <summary>
    /// Keeps fields with unknown tags read from the stream, so they survive being written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
