/*
 * A field-less protobuf-net message; its body is empty.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrengthChestListProp")]
  public class StrengthChestListProp : global::ProtoBuf.IExtensible
  {
    public StrengthChestListProp() {}

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown wire fields land in this store and are written back on serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
