/*
 * Carries a list of MailSystem entries as repeated field 1, together with an integer mail_type as
 * optional field 2. On deserialization protobuf-net adds each incoming entry to the list the
 * instance already holds, so reading a second message into a reused instance appends to the first
 * one's entries.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailListStoC")]
  public class MailListStoC : global::ProtoBuf.IExtensible
  {
    public MailListStoC() {}

    private global::System.Collections.Generic.List<MailSystem> _mail_system = new global::System.Collections.Generic.List<MailSystem>();
    /// <summary>
    /// Each MailSystem element is written as its own length-delimited field-1 entry; an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"mail_system", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailSystem> mail_system
    {
      get { return _mail_system; }
      set { _mail_system = value; }
    }
    private int _mail_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mail_type
    {
      get { return _mail_type; }
      set { _mail_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
