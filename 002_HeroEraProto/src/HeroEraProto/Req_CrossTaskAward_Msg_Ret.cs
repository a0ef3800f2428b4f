/*
 * Returns two ints, nret_code and ntask_id, as the protobuf-net message
 * Req_CrossTaskAward_Msg_Ret, with no logic beyond get/set.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Req_CrossTaskAward_Msg_Ret")]
  public class Req_CrossTaskAward_Msg_Ret : global::ProtoBuf.IExtensible
  {
    public Req_CrossTaskAward_Msg_Ret() {}

    private int _nret_code;
    /// <summary>
    /// Both fields are left off the wire at 0, so a message with nret_code 0 carries only ntask_id
    /// and one with both at 0 is empty; a negative nret_code takes ten bytes after its key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nret_code
    {
      get { return _nret_code; }
      set { _nret_code = value; }
    }
    private int _ntask_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntask_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntask_id
    {
      get { return _ntask_id; }
      set { _ntask_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
