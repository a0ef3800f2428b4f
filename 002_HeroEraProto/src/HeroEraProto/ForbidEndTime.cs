/*
 * An empty ForbidEndTime message with no declared fields; protobuf-net writes it as zero bytes and
 * keeps any fields it reads in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ForbidEndTime")]
  public class ForbidEndTime : global::ProtoBuf.IExtensible
  {
    public ForbidEndTime() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
