/*
 * Carries a read request with the same wire layout as the delete request: repeated integer mail
 * ids in field 1 and an optional integer mail_type in field 2. Unknown fields are preserved
 * through the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailReadCtoS")]
  public class MailReadCtoS : global::ProtoBuf.IExtensible
  {
    public MailReadCtoS() {}

    private global::System.Collections.Generic.List<int> _mail_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private int _mail_type;
    /// <summary>
    /// Only written when nonzero, so a mail_type of 0 and an omitted mail_type are
    /// indistinguishable to the receiver.
    /// </summary>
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
