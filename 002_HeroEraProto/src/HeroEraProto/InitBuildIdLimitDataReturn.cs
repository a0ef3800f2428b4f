/*
 * Reply holding a repeated list of LeagueMajorInfoReturn entries as field 1, each written as its
 * own length-delimited submessage.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitBuildIdLimitDataReturn")]
  public class InitBuildIdLimitDataReturn : global::ProtoBuf.IExtensible
  {
    public InitBuildIdLimitDataReturn() {}

    /// <summary>
    /// Initialised empty, so a reply with no entries still yields a list; deserialising appends to
    /// whatever list the property holds.
    /// </summary>
    private global::System.Collections.Generic.List<LeagueMajorInfoReturn> _BuildStatueArray = new global::System.Collections.Generic.List<LeagueMajorInfoReturn>();
    [global::ProtoBuf.ProtoMember(1, Name=@"BuildStatueArray", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LeagueMajorInfoReturn> BuildStatueArray
    {
      get { return _BuildStatueArray; }
      set { _BuildStatueArray = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
