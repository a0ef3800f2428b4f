/*
 * Defines a protobuf message of two int fields, Property at tag 1 and TypePro at tag 2. Each is
 * written only when nonzero and reads back as 0 when absent.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RandomNessData")]
  public class RandomNessData : global::ProtoBuf.IExtensible
  {
    public RandomNessData() {}

    private int _Property;
    /// <summary>
    /// TwosComplement writes a plain varint: 5 takes one byte, but -5 takes ten because the sign
    /// extends to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int Property
    {
      get { return _Property; }
      set { _Property = value; }
    }
    private int _TypePro;
    /// <summary>
    /// The tag, not the property name, identifies the field on the wire, so renumbering breaks
    /// compatibility with the peer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TypePro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int TypePro
    {
      get { return _TypePro; }
      set { _TypePro = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
