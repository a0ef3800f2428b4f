namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Update_Leader_Msg")]
  public class Update_Leader_Msg : global::ProtoBuf.IExtensible
  {
    public Update_Leader_Msg() {}

    private int _actor_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actor_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int actor_id
    {
      get { return _actor_id; }
      set { _actor_id = value; }
    }
    private int _server_id;
    /// <summary>
    /// An id of 0 in either field is not sent and decodes as 0 rather than raising an error, so a
    /// zero server_id looks the same as a missing one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
