/*
 * Defines a protobuf-net message carrying one optional nested BlackInfoProp at tag 1. black_info
 * stays null when that field is absent from the stream.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBlackReturn")]
  public class AddBlackReturn : global::ProtoBuf.IExtensible
  {
    public AddBlackReturn() {}

    private BlackInfoProp _black_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"black_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public BlackInfoProp black_info
    {
      get { return _black_info; }
      set { _black_info = value; }
    }
    /// <summary>
    /// Keeps fields with unknown tags read from the stream, so they survive being written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
