/*
 * Returns a single count, req_num, as the protobuf-net message ReqNumReturn; nothing in the class
 * limits its range.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqNumReturn")]
  public class ReqNumReturn : global::ProtoBuf.IExtensible
  {
    public ReqNumReturn() {}

    private int _req_num;
    /// <summary>
    /// Omitted on the wire when 0, so an empty payload and a count of zero read back identically; 5
    /// is sent as the two bytes 0x08 0x05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"req_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int req_num
    {
      get { return _req_num; }
      set { _req_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
