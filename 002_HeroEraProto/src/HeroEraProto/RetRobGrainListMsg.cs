/*
 * Defines a reply message of eight optional ints and one repeated RobGrainUnitMsg list, under tags
 * 1 to 9. protobuf-net writes the fields in tag order, so grain_list falls between end_time and
 * my_grain_num in the encoded bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRobGrainListMsg")]
  public class RetRobGrainListMsg : global::ProtoBuf.IExtensible
  {
    public RetRobGrainListMsg() {}

    private int _att_num;
    /// <summary>
    /// Every int field here follows the same rule: zero is the default, is not written, and reads
    /// back as zero when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int att_num
    {
      get { return _att_num; }
      set { _att_num = value; }
    }
    private int _buy_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private int _buy_revenge_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buy_revenge_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buy_revenge_num
    {
      get { return _buy_revenge_num; }
      set { _buy_revenge_num = value; }
    }
    /// <summary>
    /// start_time (tag 9) and end_time (tag 4) are stored as raw ints, with no unit or conversion
    /// applied in this class; comparing or converting them is left to callers.
    /// </summary>
    private int _end_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// The list starts empty. Each element is written under tag 5 as a separate entry, an empty
    /// list adds no bytes, and deserializing into a used instance appends rather than replaces.
    /// </summary>
    private global::System.Collections.Generic.List<RobGrainUnitMsg> _grain_list = new global::System.Collections.Generic.List<RobGrainUnitMsg>();
    [global::ProtoBuf.ProtoMember(5, Name=@"grain_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RobGrainUnitMsg> grain_list
    {
      get { return _grain_list; }
      set { _grain_list = value; }
    }
    private int _my_grain_num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"my_grain_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int my_grain_num
    {
      get { return _my_grain_num; }
      set { _my_grain_num = value; }
    }
    /// <summary>
    /// For example, refresh_num 2 encodes as 38 02: tag 7 with the varint wire type gives the key 7
    /// × 8 = 56, which is 0x38.
    /// </summary>
    private int _refresh_num;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"refresh_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int refresh_num
    {
      get { return _refresh_num; }
      set { _refresh_num = value; }
    }
    private int _revenge_num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"revenge_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int revenge_num
    {
      get { return _revenge_num; }
      set { _revenge_num = value; }
    }
    /// <summary>
    /// Tag 9 gives the key 72, or 0x48, which still fits in one key byte; every tag up to 15 does.
    /// </summary>
    private int _start_time;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields from a peer that sends tags beyond 9 are kept here and written back on
    /// re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
