/*
 * Describes one visit hero as a protobuf-net message: hero_id and love_value are required, and
 * five task-related ints are optional. It is nested as the field hero_data in AddOneVisitHeroData,
 * UpdateOneVisitHeroData and UpVisitHeroQualityRet, and is repeated in SendAllVisitHeroData.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneVisitHeroData")]
  public class OneVisitHeroData : global::ProtoBuf.IExtensible
  {
    public OneVisitHeroData() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _love_value;
    /// <summary>
    /// Required fields 1 and 2 are always written, so the smallest encoding, with both at 0, is the
    /// four bytes 08 00 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"love_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int love_value
    {
      get { return _love_value; }
      set { _love_value = value; }
    }
    private int _end_time;
    /// <summary>
    /// Fields 3 to 7 are optional with default 0: a 0 is dropped on write and an absent field reads
    /// back as 0, so receivers cannot tell an unset field from a 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private int _task_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    private int _condition;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int condition
    {
      get { return _condition; }
      set { _condition = value; }
    }
    private int _task_index;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"task_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int task_index
    {
      get { return _task_index; }
      set { _task_index = value; }
    }
    private int _task_love;
    /// <summary>
    /// With hero_id 5, love_value 10, task_love 2 and the rest at 0, the bytes are 08 05 10 0A 38
    /// 02, because field 7's varint key is 7×8 = 56 = 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"task_love", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int task_love
    {
      get { return _task_love; }
      set { _task_love = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
