/*
 * Pairs a league_id with a ReplyType value as the protobuf-net message ReqReplyBecomeFriend.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReplyBecomeFriend")]
  public class ReqReplyBecomeFriend : global::ProtoBuf.IExtensible
  {
    public ReqReplyBecomeFriend() {}

    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private ReplyType _reply;
    /// <summary>
    /// The enum goes out as its integer value under tag 2; its zero member is the default and is
    /// never written, so a reader without field 2 sees that same member, and renumbering ReplyType
    /// changes what peers decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reply", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ReplyType))]
    public ReplyType reply
    {
      get { return _reply; }
      set { _reply = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
