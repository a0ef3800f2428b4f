/*
 * Sends one buildid and a list of ints, hero_id. All values go out as plain varints, and the list
 * is repeated rather than packed.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildIdLimitRequest")]
  public class BuildIdLimitRequest : global::ProtoBuf.IExtensible
  {
    public BuildIdLimitRequest() {}

    private int _buildid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buildid
    {
      get { return _buildid; }
      set { _buildid = value; }
    }
    /// <summary>
    /// Without IsPacked, each id gets its own key byte 16 followed by its varint. For example, ids
    /// 3 and 200 are sent as 16, 3 and then 16, 200, 1. Duplicates and order are kept as sent.
    /// </summary>
    private global::System.Collections.Generic.List<int> _hero_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
