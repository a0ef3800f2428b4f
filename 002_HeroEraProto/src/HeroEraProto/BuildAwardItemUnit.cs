/*
 * Leaf of the build award nesting: buildid, itemCount and itemID as int fields 1 to 3, each
 * optional and omitted when 0. A unit with all three at 0 encodes to an empty payload inside its
 * parent.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildAwardItemUnit")]
  public class BuildAwardItemUnit : global::ProtoBuf.IExtensible
  {
    public BuildAwardItemUnit() {}

    private int _buildid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buildid
    {
      get { return _buildid; }
      set { _buildid = value; }
    }
    private int _itemCount;
    /// <summary>
    /// Key byte 16, which is (2 &lt;&lt; 3) | 0. An itemCount of 5 is sent as the two bytes 16, 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int itemCount
    {
      get { return _itemCount; }
      set { _itemCount = value; }
    }
    private int _itemID;
    /// <summary>
    /// itemID is field 3 with key byte 24. Readers match by number, so reordering these properties
    /// keeps compatibility, but renumbering breaks it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int itemID
    {
      get { return _itemID; }
      set { _itemID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
