/*
 * Defines a protobuf message of four optional fields: head_icon, onlyRedID and userid as ints at
 * tags 1, 3 and 4, and name as a string at tag 2. protobuf-net writes them in tag order and leaves
 * out any field still at its default.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacket_Award_Ret")]
  public class RedPacket_Award_Ret : global::ProtoBuf.IExtensible
  {
    public RedPacket_Award_Ret() {}

    private int _head_icon;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"head_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int head_icon
    {
      get { return _head_icon; }
      set { _head_icon = value; }
    }
    /// <summary>
    /// Defaults to an empty string, so an absent field reads back as empty rather than null; an
    /// empty name is not sent.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _onlyRedID;
    /// <summary>
    /// onlyRedID sits at tag 3 here, whereas RedPacket_Award_Req carries onlyRedID at tag 1, so the
    /// two messages do not share wire positions for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"onlyRedID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int onlyRedID
    {
      get { return _onlyRedID; }
      set { _onlyRedID = value; }
    }
    private int _userid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
