/*
 * One int, ret, as field 1, encoded as a plain varint.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Change_Notice_Msg_ret")]
  public class Change_Notice_Msg_ret : global::ProtoBuf.IExtensible
  {
    public Change_Notice_Msg_ret() {}

    /// <summary>
    /// Shares field number 1 with Change_Notice_Msg.msg but uses wire type 0, so its key byte is 8
    /// where msg's is 10.
    /// </summary>
    private int _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
