/*
 * Friend list reply made of four repeated fields: three int id lists and a list of FriendInfoProp
 * entries. None is marked packed, so protobuf-net writes every int with its own tag. On read it
 * appends each element it meets to the list the property already holds.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListReturn")]
  public class FriendListReturn : global::ProtoBuf.IExtensible
  {
    public FriendListReturn() {}

    /// <summary>
    /// The lists start empty rather than null, so a reply with no elements still gives callers a
    /// list to iterate, and an empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<int> _can_fetch_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"can_fetch_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> can_fetch_list
    {
      get { return _can_fetch_list; }
      set { _can_fetch_list = value; }
    }
    /// <summary>
    /// Each FriendInfoProp is written as its own length-delimited field 2 record, in list order.
    /// </summary>
    private global::System.Collections.Generic.List<FriendInfoProp> _friend_info = new global::System.Collections.Generic.List<FriendInfoProp>();
    [global::ProtoBuf.ProtoMember(2, Name=@"friend_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FriendInfoProp> friend_info
    {
      get { return _friend_info; }
      set { _friend_info = value; }
    }
    /// <summary>
    /// Like the other id lists, an id of 7 costs two bytes here: tag 0x18 and value 0x07.
    /// </summary>
    private global::System.Collections.Generic.List<int> _had_fetch_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"had_fetch_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> had_fetch_list
    {
      get { return _had_fetch_list; }
      set { _had_fetch_list = value; }
    }
    private global::System.Collections.Generic.List<int> _present_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"present_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> present_list
    {
      get { return _present_list; }
      set { _present_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
