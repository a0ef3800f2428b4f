/*
 * Returns two strings as a protobuf message. protobuf-net writes each as a length-prefixed UTF-8
 * field and leaves it out when it is empty.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLeagueLinkAccountRetMsg")]
  public class SetLeagueLinkAccountRetMsg : global::ProtoBuf.IExtensible
  {
    public SetLeagueLinkAccountRetMsg() {}

    private string _line_account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"line_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string line_account
    {
      get { return _line_account; }
      set { _line_account = value; }
    }
    /// <summary>
    /// Field 2 with wire type 2 gives key byte 0x12, so a three-character ASCII value is sent as
    /// 0x12 0x03 followed by its three bytes.
    /// </summary>
    private string _line_head = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"line_head", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string line_head
    {
      get { return _line_head; }
      set { _line_head = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
