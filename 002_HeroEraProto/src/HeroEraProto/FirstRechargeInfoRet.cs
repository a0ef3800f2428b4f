/*
 * Reply with a single bool flag, is_fetch, that protobuf-net reads and writes as field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstRechargeInfoRet")]
  public class FirstRechargeInfoRet : global::ProtoBuf.IExtensible
  {
    public FirstRechargeInfoRet() {}

    /// <summary>
    /// False is the default, so false is left off the wire and an absent field reads back as false;
    /// true encodes as the two bytes 0x08 0x01.
    /// </summary>
    private bool _is_fetch;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_fetch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool is_fetch
    {
      get { return _is_fetch; }
      set { _is_fetch = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
