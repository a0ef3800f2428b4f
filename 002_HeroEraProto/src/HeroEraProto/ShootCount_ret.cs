/*
 * Returns four int counters as a protobuf message. protobuf-net writes fields 1 to 4 as varints in
 * field-number order and leaves out any counter that is 0. A receiver cannot tell a zero counter
 * from a missing one, since both read back as the 0 the backing fields start with.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShootCount_ret")]
  public class ShootCount_ret : global::ProtoBuf.IExtensible
  {
    public ShootCount_ret() {}

    /// <summary>
    /// With free_num = 2 and the other three at 0, the payload is just 0x08 0x02.
    /// </summary>
    private int _free_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"free_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int free_num
    {
      get { return _free_num; }
      set { _free_num = value; }
    }
    private int _shoot_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shoot_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shoot_count
    {
      get { return _shoot_count; }
      set { _shoot_count = value; }
    }
    private int _shoot_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shoot_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shoot_index
    {
      get { return _shoot_index; }
      set { _shoot_index = value; }
    }
    private int _shoot_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shoot_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shoot_num
    {
      get { return _shoot_num; }
      set { _shoot_num = value; }
    }
    /// <summary>
    /// Keeps fields from the stream whose numbers are not 1 to 4 so they are written back on
    /// re-serialization. It stays null until protobuf-net requests it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
