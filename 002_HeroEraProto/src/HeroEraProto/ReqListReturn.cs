/*
 * Bundles two lists of ReqInfoProp entries, req_info and req_to_info, as the protobuf-net message
 * ReqListReturn. Both lists start empty and non-null, so callers can Add without a null check, and
 * an empty list writes nothing.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqListReturn")]
  public class ReqListReturn : global::ProtoBuf.IExtensible
  {
    public ReqListReturn() {}

    /// <summary>
    /// Each element goes out as its own field 1 record, key 0x0A, a length prefix and the
    /// ReqInfoProp bytes; on reading, protobuf-net adds items to the list already present, so
    /// parsing into a reused instance appends to what it holds.
    /// </summary>
    private global::System.Collections.Generic.List<ReqInfoProp> _req_info = new global::System.Collections.Generic.List<ReqInfoProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"req_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ReqInfoProp> req_info
    {
      get { return _req_info; }
      set { _req_info = value; }
    }
    /// <summary>
    /// Same layout as req_info under tag 2, key 0x12; the two lists are independent and nothing
    /// stops them from holding equal entries.
    /// </summary>
    private global::System.Collections.Generic.List<ReqInfoProp> _req_to_info = new global::System.Collections.Generic.List<ReqInfoProp>();
    [global::ProtoBuf.ProtoMember(2, Name=@"req_to_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ReqInfoProp> req_to_info
    {
      get { return _req_to_info; }
      set { _req_to_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
