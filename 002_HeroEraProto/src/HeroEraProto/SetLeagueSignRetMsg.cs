/*
 * Returns one string as a protobuf message, written by protobuf-net as a length-prefixed UTF-8
 * field under number 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLeagueSignRetMsg")]
  public class SetLeagueSignRetMsg : global::ProtoBuf.IExtensible
  {
    public SetLeagueSignRetMsg() {}

    /// <summary>
    /// An empty string equals the declared default and is not sent, so a receiver keeps its initial
    /// empty string.
    /// </summary>
    private string _line_sign = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"line_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string line_sign
    {
      get { return _line_sign; }
      set { _line_sign = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
