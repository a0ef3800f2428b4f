/*
 * Wraps a repeated list of BlackInfoProp messages under field 1 for protobuf-net.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlackListReturn")]
  public class BlackListReturn : global::ProtoBuf.IExtensible
  {
    public BlackListReturn() {}

    /// <summary>
    /// Starts empty, so a message with no entries yields an empty list. Each element is its own
    /// length-delimited record, and the order on the wire is the order in the list.
    /// </summary>
    private global::System.Collections.Generic.List<BlackInfoProp> _black_info = new global::System.Collections.Generic.List<BlackInfoProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"black_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BlackInfoProp> black_info
    {
      get { return _black_info; }
      set { _black_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
