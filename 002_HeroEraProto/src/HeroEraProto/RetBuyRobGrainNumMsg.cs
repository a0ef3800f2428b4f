/*
 * Reply to buying rob-grain attempts with five varint ints: att_num, buy_att_num, buy_revenge_num,
 * recode and revenge_num. They are numbered 1 to 5 in alphabetical order of name.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBuyRobGrainNumMsg")]
  public class RetBuyRobGrainNumMsg : global::ProtoBuf.IExtensible
  {
    public RetBuyRobGrainNumMsg() {}

    private int _att_num;
    /// <summary>
    /// att_num and buy_att_num are separate fields, 1 and 2. Neither is derived from the other in
    /// this class, so the sender must set both.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int att_num
    {
      get { return _att_num; }
      set { _att_num = value; }
    }
    private int _buy_att_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buy_att_num
    {
      get { return _buy_att_num; }
      set { _buy_att_num = value; }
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
    /// recode sits at field 4, between the counts. A zero recode is omitted on write and reads back
    /// as 0.
    /// </summary>
    private int _recode;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"recode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int recode
    {
      get { return _recode; }
      set { _recode = value; }
    }
    private int _revenge_num;
    /// <summary>
    /// revenge_num is field 5 and pairs by name with buy_revenge_num in field 3. Like every field
    /// here, it is dropped from the output when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"revenge_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int revenge_num
    {
      get { return _revenge_num; }
      set { _revenge_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
