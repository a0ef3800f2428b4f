/*
 * A protobuf-net message holding one int, point, at tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateFriendPointToC")]
  public class UpdateFriendPointToC : global::ProtoBuf.IExtensible
  {
    public UpdateFriendPointToC() {}

    private int _point;
    /// <summary>
    /// Because the default is 0 and the field is not required, point 0 never reaches the wire and a
    /// reader sees 0 from the missing tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
