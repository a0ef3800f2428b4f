/*
 * Sends one int, buildid, as protobuf field 1. The number and format are the same as
 * BuildAwardItemUnit.buildid.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildAward_Get")]
  public class BuildAward_Get : global::ProtoBuf.IExtensible
  {
    public BuildAward_Get() {}

    /// <summary>
    /// A buildid of 0 is not written, so the receiver cannot tell 0 apart from unset.
    /// </summary>
    private int _buildid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
