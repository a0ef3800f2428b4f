/*
 * Defines a protobuf-net message with no fields, so its serialized size is zero unless it holds
 * extension data.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnUpdateConquest")]
  public class ReturnUpdateConquest : global::ProtoBuf.IExtensible
  {
    public ReturnUpdateConquest() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Any undeclared tags read from the wire are stored here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
