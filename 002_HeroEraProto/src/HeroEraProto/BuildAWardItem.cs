/*
 * Outer message holding a list of BuildAwardItemProp. Each of those wraps one BuildAwardItemUnit,
 * giving three levels of nesting on the wire.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildAWardItem")]
  public class BuildAWardItem : global::ProtoBuf.IExtensible
  {
    public BuildAWardItem() {}

    /// <summary>
    /// Field 1 repeats once per element, each with key byte 10. An empty list writes nothing and
    /// reads back as the initial empty list.
    /// </summary>
    private global::System.Collections.Generic.List<BuildAwardItemProp> _award_item_array = new global::System.Collections.Generic.List<BuildAwardItemProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"award_item_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildAwardItemProp> award_item_array
    {
      get { return _award_item_array; }
      set { _award_item_array = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
