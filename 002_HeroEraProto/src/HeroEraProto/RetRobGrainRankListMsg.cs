/*
 * Defines a message carrying one repeated list, rank_list of RobGrainRankUnitMsg, under tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRobGrainRankListMsg")]
  public class RetRobGrainRankListMsg : global::ProtoBuf.IExtensible
  {
    public RetRobGrainRankListMsg() {}

    /// <summary>
    /// The list is initialized empty, so readers can iterate without a null check. Elements are
    /// read back in the order they were sent, and an empty list serializes to zero bytes.
    /// </summary>
    private global::System.Collections.Generic.List<RobGrainRankUnitMsg> _rank_list = new global::System.Collections.Generic.List<RobGrainRankUnitMsg>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RobGrainRankUnitMsg> rank_list
    {
      get { return _rank_list; }
      set { _rank_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
