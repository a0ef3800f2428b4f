/*
 * Wraps a single OneVisitHeroData record as a protobuf-net message, so one visit-hero entry
 * travels as field 1, a length-prefixed nested message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddOneVisitHeroData")]
  public class AddOneVisitHeroData : global::ProtoBuf.IExtensible
  {
    public AddOneVisitHeroData() {}
    
    private OneVisitHeroData _hero_data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public OneVisitHeroData hero_data
    {
      get { return _hero_data; }
      set { _hero_data = value; }
    }

    /// <summary>
    /// Keeps fields with unknown numbers so they survive a read-then-write; it is created lazily by
    /// GetExtensionObject.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
