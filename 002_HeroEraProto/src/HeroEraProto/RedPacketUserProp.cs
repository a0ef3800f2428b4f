/*
 * Defines a protobuf record of three ints and one string at tags 1 to 4; it is the element type of
 * RedPacketGetDataList.user_list. Every field is optional and is omitted on write while it equals
 * its default.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketUserProp")]
  public class RedPacketUserProp : global::ProtoBuf.IExtensible
  {
    public RedPacketUserProp() {}

    private int _diamond_num;
    /// <summary>
    /// A diamond_num of 0 is never sent, so a reader sees the default 0 either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int diamond_num
    {
      get { return _diamond_num; }
      set { _diamond_num = value; }
    }
    private int _header_icon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"header_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int header_icon
    {
      get { return _header_icon; }
      set { _header_icon = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null. An empty name matches the DefaultValue and is
    /// not sent; any other value is written as UTF-8 bytes with a length prefix.
    /// </summary>
    private string _user_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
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
