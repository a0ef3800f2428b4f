/*
 * Carries a repeated list of MailSystem entries as protobuf field 1, the same layout as the list
 * reply's field 1 but without a mail_type field.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailOneStoC")]
  public class MailOneStoC : global::ProtoBuf.IExtensible
  {
    public MailOneStoC() {}

    private global::System.Collections.Generic.List<MailSystem> _mail_system = new global::System.Collections.Generic.List<MailSystem>();
    /// <summary>
    /// The setter replaces the list wholesale, whereas deserialization appends to whatever list is
    /// current.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"mail_system", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailSystem> mail_system
    {
      get { return _mail_system; }
      set { _mail_system = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
