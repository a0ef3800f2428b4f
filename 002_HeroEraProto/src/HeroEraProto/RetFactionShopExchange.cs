/*
 * Defines a protobuf-net message with two optional integers, index and ret_code, under tags 1 and
 * 2; a field equal to zero is not written, so an instance with both at zero serializes to no
 * bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionShopExchange")]
  public class RetFactionShopExchange : global::ProtoBuf.IExtensible
  {
    public RetFactionShopExchange() {}

    private int _index;
    /// <summary>
    /// Tag 1 is what peers match on, so renaming the property is harmless but changing the number
    /// breaks existing readers; for example, index 3 encodes as the bytes 08 03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
