/*
 * Wraps one OneVisitHeroData as field 1 of a protobuf-net message, the same layout as
 * AddOneVisitHeroData, so the two differ only by message type.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateOneVisitHeroData")]
  public class UpdateOneVisitHeroData : global::ProtoBuf.IExtensible
  {
    public UpdateOneVisitHeroData() {}
    
    private OneVisitHeroData _hero_data;
    /// <summary>
    /// Nested as a length-prefixed record, with the key 0x0A followed by the inner byte count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public OneVisitHeroData hero_data
    {
      get { return _hero_data; }
      set { _hero_data = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
