/*
 * Sends one string, notice, as the protobuf-net message ReqSetFactionNotice.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetFactionNotice")]
  public class ReqSetFactionNotice : global::ProtoBuf.IExtensible
  {
    public ReqSetFactionNotice() {}

    /// <summary>
    /// Starts as ""; an empty notice matches the default and is not written, while text goes out as
    /// key 0x0A, a varint count of its UTF-8 bytes, then those bytes.
    /// </summary>
    private string _notice = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
