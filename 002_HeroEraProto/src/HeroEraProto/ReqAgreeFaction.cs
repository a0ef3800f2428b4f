/*
 * Defines a one-field protobuf message: league_id as an int at tag 1, encoded as key byte 0x08
 * followed by a varint.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAgreeFaction")]
  public class ReqAgreeFaction : global::ProtoBuf.IExtensible
  {
    public ReqAgreeFaction() {}

    private int _league_id;
    /// <summary>
    /// For league_id = 1 the whole message is the two bytes 08 01; for 0 it is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
