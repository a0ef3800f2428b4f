/*
 * A protobuf-net message with no fields; its serialized body is empty.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailUpdateNumToC")]
  public class MailUpdateNumToC : global::ProtoBuf.IExtensible
  {
    public MailUpdateNumToC() {}

    /// <summary>
    /// Keeps wire fields this contract lacks, so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
