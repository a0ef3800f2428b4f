/*
 * Carries a reply holding a repeated list of integer mail ids as protobuf field 1, with unknown
 * fields kept through the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDeleteStoC")]
  public class MailDeleteStoC : global::ProtoBuf.IExtensible
  {
    public MailDeleteStoC() {}

    private global::System.Collections.Generic.List<int> _mail_id = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Not packed: ids [3, 7] go out as two entries, each a tag byte 0x08 followed by a one-byte
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> mail_id
    {
      get { return _mail_id; }
      set { _mail_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
