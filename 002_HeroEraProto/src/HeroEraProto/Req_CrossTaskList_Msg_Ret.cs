/*
 * Returns a list of CrossTaskUnitDB entries as the protobuf-net message Req_CrossTaskList_Msg_Ret.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Req_CrossTaskList_Msg_Ret")]
  public class Req_CrossTaskList_Msg_Ret : global::ProtoBuf.IExtensible
  {
    public Req_CrossTaskList_Msg_Ret() {}

    /// <summary>
    /// Starts as an empty, non-null list; each element is written as its own tag 1 length-prefixed
    /// record, an empty list writes nothing, and reading into a reused instance appends to the
    /// items already held.
    /// </summary>
    private global::System.Collections.Generic.List<CrossTaskUnitDB> _task_list = new global::System.Collections.Generic.List<CrossTaskUnitDB>();
    [global::ProtoBuf.ProtoMember(1, Name=@"task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrossTaskUnitDB> task_list
    {
      get { return _task_list; }
      set { _task_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
