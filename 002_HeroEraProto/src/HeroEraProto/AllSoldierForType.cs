/*
 * Defines a protobuf-net message holding a repeated list of SoldierProp at tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllSoldierForType")]
  public class AllSoldierForType : global::ProtoBuf.IExtensible
  {
    public AllSoldierForType() {}

    /// <summary>
    /// Starts as an empty list, so soldier_list is not null after construction. protobuf-net adds
    /// decoded entries to this list, and an empty list writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<SoldierProp> _soldier_list = new global::System.Collections.Generic.List<SoldierProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"soldier_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SoldierProp> soldier_list
    {
      get { return _soldier_list; }
      set { _soldier_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
