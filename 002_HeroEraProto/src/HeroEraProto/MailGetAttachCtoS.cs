/*
 * Carries a single integer mail_id as optional protobuf field 1 for an attachment request.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailGetAttachCtoS")]
  public class MailGetAttachCtoS : global::ProtoBuf.IExtensible
  {
    public MailGetAttachCtoS() {}

    private int _mail_id;
    /// <summary>
    /// With IsRequired false and a default of 0, an id of 0 is not written, so the receiver cannot
    /// tell 0 from an absent id; both read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
