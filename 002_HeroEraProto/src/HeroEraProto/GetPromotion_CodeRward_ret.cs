/*
 * Reply that uses the name code for an int in field 1, so the request's string and this result
 * number share a field number but not a type.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPromotion_CodeRward_ret")]
  public class GetPromotion_CodeRward_ret : global::ProtoBuf.IExtensible
  {
    public GetPromotion_CodeRward_ret() {}

    /// <summary>
    /// 0 is the declared default and is omitted on write; an absent field reads back as 0.
    /// </summary>
    private int _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
