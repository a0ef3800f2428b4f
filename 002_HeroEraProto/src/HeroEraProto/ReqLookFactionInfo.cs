/*
 * Holds a single faction_id as the protobuf-net message ReqLookFactionInfo; the class has no logic
 * beyond the property and the extension buffer.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLookFactionInfo")]
  public class ReqLookFactionInfo : global::ProtoBuf.IExtensible
  {
    public ReqLookFactionInfo() {}

    private int _faction_id;
    /// <summary>
    /// Field 1 varint; an id of 0 is the default and is not written, so it arrives as if unset, and
    /// a negative id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"faction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int faction_id
    {
      get { return _faction_id; }
      set { _faction_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
