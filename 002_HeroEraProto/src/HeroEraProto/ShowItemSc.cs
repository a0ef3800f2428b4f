/*
 * Wraps a repeated list of ShowItem entries as a protobuf-net message; the list exists from
 * construction and is filled through its getter.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShowItemSc")]
  public class ShowItemSc : global::ProtoBuf.IExtensible
  {
    public ShowItemSc() {}
    
    private readonly global::System.Collections.Generic.List<ShowItem> _item = new global::System.Collections.Generic.List<ShowItem>();
    /// <summary>
    /// Each entry is its own length-prefixed record, so an empty list produces an empty message of
    /// zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShowItem> item
    {
      get { return _item; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
