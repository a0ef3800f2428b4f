/*
 * Carries a single integer mail_type as optional protobuf field 1 for a list request.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailRequestListCtoS")]
  public class MailRequestListCtoS : global::ProtoBuf.IExtensible
  {
    public MailRequestListCtoS() {}

    private int _mail_type;
    /// <summary>
    /// Here mail_type is field 1, whereas the list reply and the read and delete requests put it in
    /// field 2; tags are fixed per message, and changing one breaks decoding by peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
