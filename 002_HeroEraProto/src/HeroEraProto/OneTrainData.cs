/*
 * Carries one integer immediately_num as optional protobuf field 1, with unknown fields kept in
 * the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneTrainData")]
  public class OneTrainData : global::ProtoBuf.IExtensible
  {
    public OneTrainData() {}

    private int _immediately_num;
    /// <summary>
    /// Values equal to 0 are skipped on write and read back as 0 when absent, while negative values
    /// are encoded as ten-byte TwosComplement varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"immediately_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int immediately_num
    {
      get { return _immediately_num; }
      set { _immediately_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
