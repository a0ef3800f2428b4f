/*
 * Sends an index as varint field 1 of a protobuf message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FetchFirstRewardReq")]
  public class FetchFirstRewardReq : global::ProtoBuf.IExtensible
  {
    public FetchFirstRewardReq() {}

    private int _index;
    /// <summary>
    /// An index of 0 is omitted on write, and a missing field reads as 0, so index 0 still arrives
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
