/*
 * Reply of two optional ints, award_num and change_count, as fields 1 and 2, which protobuf-net
 * writes only when they are non-zero.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Luckpa_info_Return")]
  public class Luckpa_info_Return : global::ProtoBuf.IExtensible
  {
    public Luckpa_info_Return() {}

    private int _award_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_num
    {
      get { return _award_num; }
      set { _award_num = value; }
    }
    /// <summary>
    /// Field 2 has tag byte 0x10, so a change_count of 3 is written as 0x10 0x03, and a reply with
    /// both values 0 is empty.
    /// </summary>
    private int _change_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"change_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int change_count
    {
      get { return _change_count; }
      set { _change_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
