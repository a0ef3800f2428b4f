/*
 * Carries league_name as string field 1 and retcode as int field 2. Because field 1 matches
 * ChangeName, a reader of either class decodes the other's name field.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeName_ret")]
  public class ChangeName_ret : global::ProtoBuf.IExtensible
  {
    public ChangeName_ret() {}

    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    /// <summary>
    /// Key byte 16. A retcode of 0 is omitted, so a reply with only league_name set carries no
    /// retcode bytes.
    /// </summary>
    private int _retcode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
