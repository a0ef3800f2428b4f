/*
 * Names a task by its task_id, field 1 of a one-field protobuf message, with unknown fields kept
 * in extensionObject.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelTask")]
  public class DelTask : global::ProtoBuf.IExtensible
  {
    public DelTask() {}

    private int _task_id;
    /// <summary>
    /// A task_id of 0 is not sent, so 0 cannot be told apart from an unset id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
