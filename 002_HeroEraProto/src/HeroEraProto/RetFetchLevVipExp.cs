/*
 * Defines a reply message that pairs fetch_num (tag 1) with ret_code (tag 2); both are optional
 * ints encoded as varints and skipped when zero.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFetchLevVipExp")]
  public class RetFetchLevVipExp : global::ProtoBuf.IExtensible
  {
    public RetFetchLevVipExp() {}

    private int _fetch_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fetch_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int fetch_num
    {
      get { return _fetch_num; }
      set { _fetch_num = value; }
    }
    private int _ret_code;
    /// <summary>
    /// For example, fetch_num 0 with ret_code 2 serializes to just 10 02, because the zero field is
    /// dropped; a reader then sees fetch_num as 0, the same as an explicit zero.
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
