/*
 * Holds one integer, reward_id, for protobuf-net to write and read as the message
 * ReqFetchTotalRecharge; there is no logic, only the property and the extension buffer that the
 * IExtensible contract asks for.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFetchTotalRecharge")]
  public class ReqFetchTotalRecharge : global::ProtoBuf.IExtensible
  {
    public ReqFetchTotalRecharge() {}

    private int _reward_id;
    /// <summary>
    /// Written as a field 1 varint only when nonzero: 300 becomes key byte 0x08 then 0xAC 0x02,
    /// while 0 matches the default and is omitted, so a reader cannot tell 0 from absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
