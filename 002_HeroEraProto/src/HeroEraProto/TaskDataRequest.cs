/*
 * A protobuf-net message holding one TaskType value as tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskDataRequest")]
  public class TaskDataRequest : global::ProtoBuf.IExtensible
  {
    public TaskDataRequest() {}

    private TaskType _task_type;
    /// <summary>
    /// The enum is written as its number in varint form; the zero value, default(TaskType), is
    /// skipped, and an absent tag reads back as it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(TaskType))]
    public TaskType task_type
    {
      get { return _task_type; }
      set { _task_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
