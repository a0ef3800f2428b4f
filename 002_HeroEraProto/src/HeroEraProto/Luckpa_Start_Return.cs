/*
 * Reply with a single int, diamond_count, as field 1; protobuf-net omits it when it is 0, so such
 * a reply is empty on the wire.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Luckpa_Start_Return")]
  public class Luckpa_Start_Return : global::ProtoBuf.IExtensible
  {
    public Luckpa_Start_Return() {}

    /// <summary>
    /// A count of 127 fits in one varint byte, while 128 needs two, 0x80 0x01.
    /// </summary>
    private int _diamond_count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int diamond_count
    {
      get { return _diamond_count; }
      set { _diamond_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
