/*
 * Pairs an int buildID (field 1) with an int result (field 2). The property is spelled buildID
 * here and buildid in BuildAward_Get; only the shared field number links them on the wire.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildAward_Return")]
  public class BuildAward_Return : global::ProtoBuf.IExtensible
  {
    public BuildAward_Return() {}

    private int _buildID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buildID
    {
      get { return _buildID; }
      set { _buildID = value; }
    }
    private int _result;
    /// <summary>
    /// Key byte 16. With nothing set, both ends see 0, because 0 is left off the wire and the
    /// default is also 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
