/*
 * Declares no fields, so it writes zero bytes unless fields were kept in its extension object when
 * it was read.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserLonginReturn")]
  public class UserLonginReturn : global::ProtoBuf.IExtensible
  {
    public UserLonginReturn() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
