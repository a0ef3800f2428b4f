/*
 * Declares a message with no fields of its own; it can still carry unknown fields through the
 * extension object when decoded and re-encoded.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayEffect")]
  public class PlayEffect : global::ProtoBuf.IExtensible
  {
    public PlayEffect() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
