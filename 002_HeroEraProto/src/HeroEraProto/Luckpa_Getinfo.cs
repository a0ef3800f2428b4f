/*
 * One entry pairing a diamond count with a username, as optional fields 1 and 2; Luckpa_GetinfoRet
 * returns a list of them.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Luckpa_Getinfo")]
  public class Luckpa_Getinfo : global::ProtoBuf.IExtensible
  {
    public Luckpa_Getinfo() {}

    /// <summary>
    /// diamond is an int varint: 0 is not written, and 5000 takes two bytes, 0x88 0x27, after tag
    /// 0x08.
    /// </summary>
    private int _diamond;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    /// <summary>
    /// Empty by default, so a missing name reads back as an empty string.
    /// </summary>
    private string _username = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
