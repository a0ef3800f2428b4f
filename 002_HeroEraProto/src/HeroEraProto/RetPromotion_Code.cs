/*
 * Defines a message with one optional string field, code, under tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetPromotion_Code")]
  public class RetPromotion_Code : global::ProtoBuf.IExtensible
  {
    public RetPromotion_Code() {}

    /// <summary>
    /// The field is written as a length-prefixed UTF-8 string. Because the default attribute
    /// matches this initializer, an unchanged code is skipped on write, and a message without tag 1
    /// keeps the initializer.
    /// </summary>
    private string _code = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
