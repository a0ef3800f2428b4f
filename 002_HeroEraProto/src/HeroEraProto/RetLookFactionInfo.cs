/*
 * Defines a reply message carrying an optional FactionDetailProp under tag 1 and a ret_code under
 * tag 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetLookFactionInfo")]
  public class RetLookFactionInfo : global::ProtoBuf.IExtensible
  {
    public RetLookFactionInfo() {}

    /// <summary>
    /// Null is both the initial value and the declared default, so an unset info is not written. A
    /// message without tag 1 reads back with info still null, so callers must check it before use.
    /// </summary>
    private FactionDetailProp _info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public FactionDetailProp info
    {
      get { return _info; }
      set { _info = value; }
    }
    private int _ret_code;
    /// <summary>
    /// A ret_code of zero is omitted from the wire.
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
