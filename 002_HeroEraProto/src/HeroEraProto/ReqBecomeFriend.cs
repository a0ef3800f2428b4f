/*
 * Defines a protobuf message pairing a league_id int at tag 1 with a league_name string at tag 2.
 * Both are optional and are skipped on write at their defaults of 0 and empty.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqBecomeFriend")]
  public class ReqBecomeFriend : global::ProtoBuf.IExtensible
  {
    public ReqBecomeFriend() {}

    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    /// <summary>
    /// Initialized to the empty string, so an absent field reads back as empty, not null. The name
    /// is sent as length-prefixed UTF-8 under key 0x12.
    /// </summary>
    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
