/*
 * Bundles three int values, a list of per-task entries and a task type into one protobuf message
 * handled by protobuf-net. The list is a repeated field of nested messages, each written
 * length-prefixed under field 4. Every scalar or enum member equal to its default is left out of
 * the output. Fields missing from incoming data keep their initial zero, empty list or default
 * enum value.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendAllTaskInfo")]
  public class SendAllTaskInfo : global::ProtoBuf.IExtensible
  {
    public SendAllTaskInfo() {}

    private int _active_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"active_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int active_num
    {
      get { return _active_num; }
      set { _active_num = value; }
    }
    private int _award_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }
    /// <summary>
    /// The field is a 32-bit int, so any value carried here is limited to the int range.
    /// </summary>
    private int _startsrv_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startsrv_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int startsrv_time
    {
      get { return _startsrv_time; }
      set { _startsrv_time = value; }
    }
    private global::System.Collections.Generic.List<TaskInfoProp> _task_info = new global::System.Collections.Generic.List<TaskInfoProp>();
    [global::ProtoBuf.ProtoMember(4, Name=@"task_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TaskInfoProp> task_info
    {
      get { return _task_info; }
      set { _task_info = value; }
    }
    /// <summary>
    /// An enum is written as the varint of its underlying number. The member equal to
    /// default(TaskType), the one with value zero, is never written, and a reader that finds no
    /// field 5 gets that same value.
    /// </summary>
    private TaskType _task_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"task_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
