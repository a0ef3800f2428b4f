/*
 * Declares a mail send message with no fields; it serializes to an empty payload unless extension
 * data captured from an earlier read is present.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailSendCtoS")]
  public class MailSendCtoS : global::ProtoBuf.IExtensible
  {
    public MailSendCtoS() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
