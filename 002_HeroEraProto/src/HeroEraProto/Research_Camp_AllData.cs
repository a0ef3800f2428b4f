/*
 * Wraps a list of Research_Camp_OneData entries, each a nested message with level, time and type
 * ints.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Research_Camp_AllData")]
  public class Research_Camp_AllData : global::ProtoBuf.IExtensible
  {
    public Research_Camp_AllData() {}

    private global::System.Collections.Generic.List<Research_Camp_OneData> _research_data = new global::System.Collections.Generic.List<Research_Camp_OneData>();
    /// <summary>
    /// Field 1 holds repeated embedded messages, each written length-prefixed under its own tag.
    /// Decoding appends entries to the list, which starts empty rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"research_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Research_Camp_OneData> research_data
    {
      get { return _research_data; }
      set { _research_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
