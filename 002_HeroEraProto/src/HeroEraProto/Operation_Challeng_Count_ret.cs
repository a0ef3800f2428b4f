/*
 * Carries a count reply with integer award_index, challeng_count and ntype in fields 1, 2 and 3,
 * each optional and omitted on write when 0.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation_Challeng_Count_ret")]
  public class Operation_Challeng_Count_ret : global::ProtoBuf.IExtensible
  {
    public Operation_Challeng_Count_ret() {}

    private int _award_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }
    private int _challeng_count;
    /// <summary>
    /// A 32-bit signed int; a count of 130 is written as tag 0x10 then the varint 0x82 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"challeng_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int challeng_count
    {
      get { return _challeng_count; }
      set { _challeng_count = value; }
    }
    private int _ntype;
    /// <summary>
    /// ntype sits in field 3 here but in field 2 of the award reply, and it is a plain int, so it
    /// must be cast to compare with a CountActivityType.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
