/*
 * Pairs a required old_hero_id int with a nested OneVisitHeroData record in one protobuf-net
 * message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpVisitHeroQualityRet")]
  public class UpVisitHeroQualityRet : global::ProtoBuf.IExtensible
  {
    public UpVisitHeroQualityRet() {}
    
    private int _old_hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"old_hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int old_hero_id
    {
      get { return _old_hero_id; }
      set { _old_hero_id = value; }
    }
    private OneVisitHeroData _hero_data;
    /// <summary>
    /// Field 2 is a length-prefixed nested message with the key 0x12; when hero_data is set, the
    /// required fields of OneVisitHeroData make the inner record at least four bytes, so the whole
    /// entry is at least six.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
