/*
 * Describes one mail entry as a protobuf-net contract, with fields 1 through 6: an integer id,
 * title and content strings, an integer create_time and is_read, and a repeated list of MailAttach
 * elements. Scalars and strings are optional and skipped on write when they equal their defaults.
 * The attachment list can only be filled in place.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailSystem")]
  public class MailSystem : global::ProtoBuf.IExtensible
  {
    public MailSystem() {}

    private int _mail_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    /// <summary>
    /// Initialized to "" to match the DefaultValue attribute, so a title equal to that default is
    /// not written and a fresh instance returns a non-null title.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _content = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// A 32-bit signed int, so it holds at most 2147483647; 0 is not written.
    /// </summary>
    private int _create_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int create_time
    {
      get { return _create_time; }
      set { _create_time = value; }
    }
    /// <summary>
    /// A plain int rather than a bool; any nonzero value is written, while 0 is left off the wire.
    /// </summary>
    private int _is_read;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_read", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_read
    {
      get { return _is_read; }
      set { _is_read = value; }
    }
    /// <summary>
    /// Readonly with a getter only: protobuf-net fills it by adding to this existing list, and
    /// callers can Add or Clear entries but cannot replace the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MailAttach> _mail_attach = new global::System.Collections.Generic.List<MailAttach>();
    [global::ProtoBuf.ProtoMember(6, Name=@"mail_attach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailAttach> mail_attach
    {
      get { return _mail_attach; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
