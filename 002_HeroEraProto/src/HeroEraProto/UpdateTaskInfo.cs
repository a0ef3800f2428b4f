namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTaskInfo")]
  public class UpdateTaskInfo : global::ProtoBuf.IExtensible
  {
    public UpdateTaskInfo() {}

    /// <summary>
    /// Unlike the readonly list in UpdateBossDamageRank, this list has a setter, so callers can
    /// swap in another list. Deserializing still adds items to whatever list is already present.
    /// </summary>
    private global::System.Collections.Generic.List<TaskInfoProp> _task_info = new global::System.Collections.Generic.List<TaskInfoProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"task_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TaskInfoProp> task_info
    {
      get { return _task_info; }
      set { _task_info = value; }
    }
    private TaskType _task_type;
    /// <summary>
    /// The TaskType is written as the varint of its underlying number, and its zero member is
    /// omitted as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
