/*
 * Holds one task's id, state and count as a three-field protobuf message, each int sent as a plain
 * varint under numbers 1 to 3, with unknown fields kept in the extension store.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossTaskUnitDB")]
  public class CrossTaskUnitDB : global::ProtoBuf.IExtensible
  {
    public CrossTaskUnitDB() {}

    private int _task_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    private int _task_state;
    /// <summary>
    /// TwosComplement writes the raw varint: a task_state of 2 becomes bytes 0x10 0x02, but a
    /// negative value takes ten bytes, since no zigzag step is applied.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_state
    {
      get { return _task_state; }
      set { _task_state = value; }
    }
    private int _task_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"task_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_num
    {
      get { return _task_num; }
      set { _task_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
