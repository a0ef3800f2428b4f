/*
 * Sends a single int, days_get, as field 1 of a protobuf request; unknown fields are kept in
 * extensionObject.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Days_Award_Req")]
  public class Days_Award_Req : global::ProtoBuf.IExtensible
  {
    public Days_Award_Req() {}

    private int _days_get;
    /// <summary>
    /// A days_get of 0 equals the declared default, so the message then serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int days_get
    {
      get { return _days_get; }
      set { _days_get = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
