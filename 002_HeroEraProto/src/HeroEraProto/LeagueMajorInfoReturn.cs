/*
 * One entry of three optional ints, AwardCount, Statue and buildid, as fields 1 to 3;
 * InitBuildIdLimitDataReturn carries a list of these.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueMajorInfoReturn")]
  public class LeagueMajorInfoReturn : global::ProtoBuf.IExtensible
  {
    public LeagueMajorInfoReturn() {}

    /// <summary>
    /// The property names are mixed-case, but only the tag numbers go on the wire, so renaming a
    /// property changes nothing there while renumbering breaks the other end.
    /// </summary>
    private int _AwardCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AwardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int AwardCount
    {
      get { return _AwardCount; }
      set { _AwardCount = value; }
    }
    private int _Statue;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Statue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int Statue
    {
      get { return _Statue; }
      set { _Statue = value; }
    }
    /// <summary>
    /// A buildid of 100 encodes as tag 0x18 then 0x64, one byte because it is under 128.
    /// </summary>
    private int _buildid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buildid
    {
      get { return _buildid; }
      set { _buildid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
