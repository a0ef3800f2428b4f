/*
 * Defines a protobuf message pairing del_type, a FriendType enum at tag 1, with league_id, an int
 * at tag 2, both optional.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDelete")]
  public class ReqDelete : global::ProtoBuf.IExtensible
  {
    public ReqDelete() {}

    /// <summary>
    /// The enum travels as the varint of its underlying number; the member whose value is 0 is the
    /// default and is not sent.
    /// </summary>
    private FriendType _del_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"del_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(FriendType))]
    public FriendType del_type
    {
      get { return _del_type; }
      set { _del_type = value; }
    }
    private int _league_id;
    /// <summary>
    /// A league_id of 0 is likewise omitted, so a receiver reads 0 for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
