/*
 * Carries a single repeated int field, type_id, for protobuf-net.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Client_Tips_Show")]
  public class Client_Tips_Show : global::ProtoBuf.IExtensible
  {
    public Client_Tips_Show() {}

    /// <summary>
    /// Unpacked: each id is written as key byte 8 followed by its varint, so three ids cost at
    /// least six bytes. Order and duplicates are kept.
    /// </summary>
    private global::System.Collections.Generic.List<int> _type_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> type_id
    {
      get { return _type_id; }
      set { _type_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
