/*
 * Returns one int as a protobuf message, written by protobuf-net as a varint under field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLeagueShowLinkHeadRetMsg")]
  public class SetLeagueShowLinkHeadRetMsg : global::ProtoBuf.IExtensible
  {
    public SetLeagueShowLinkHeadRetMsg() {}

    /// <summary>
    /// A value of 0 equals the default and is not written, so the whole message is then empty and
    /// reads back as 0.
    /// </summary>
    private int _line_headshow;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"line_headshow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int line_headshow
    {
      get { return _line_headshow; }
      set { _line_headshow = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
