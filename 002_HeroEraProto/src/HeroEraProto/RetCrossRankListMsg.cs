/*
 * Returns one cross rank list, tagged with an int ntype in field 1 and holding CrossRankUnit
 * entries in field 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCrossRankListMsg")]
  public class RetCrossRankListMsg : global::ProtoBuf.IExtensible
  {
    public RetCrossRankListMsg() {}

    private int _ntype;
    /// <summary>
    /// An ntype of 0 is not written, so a reader sees 0 whether it was sent as 0 or left absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private global::System.Collections.Generic.List<CrossRankUnit> _rank_list = new global::System.Collections.Generic.List<CrossRankUnit>();
    /// <summary>
    /// Entries decode in wire order and are appended to the list, which starts empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrossRankUnit> rank_list
    {
      get { return _rank_list; }
      set { _rank_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
