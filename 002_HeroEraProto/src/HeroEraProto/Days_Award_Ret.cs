/*
 * Pairs a days_get under field 1 with a ret_code under field 2 in a protobuf message, both sent as
 * varint ints, with unknown fields kept in extensionObject.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Days_Award_Ret")]
  public class Days_Award_Ret : global::ProtoBuf.IExtensible
  {
    public Days_Award_Ret() {}

    private int _days_get;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int days_get
    {
      get { return _days_get; }
      set { _days_get = value; }
    }
    private int _ret_code;
    /// <summary>
    /// A ret_code of 0 is never written; any other value, say 5, goes out as 0x10 0x05, and a
    /// reader that gets no field 2 sees 0.
    /// </summary>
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
