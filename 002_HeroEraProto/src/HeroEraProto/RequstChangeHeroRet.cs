/*
 * Reply to the change-hero request with one varint int, is_succuss, in field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequstChangeHeroRet")]
  public class RequstChangeHeroRet : global::ProtoBuf.IExtensible
  {
    public RequstChangeHeroRet() {}

    private int _is_succuss;
    /// <summary>
    /// Although named like a flag, this field is an int, not a bool. 0 is the default and is
    /// omitted on write, so only nonzero values are carried explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_succuss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_succuss
    {
      get { return _is_succuss; }
      set { _is_succuss = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
