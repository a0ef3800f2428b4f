/*
 * Carries a required drive_hero_num and a repeated list of OneVisitHeroData records as one
 * protobuf-net message, so many visit heroes travel in one payload.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendAllVisitHeroData")]
  public class SendAllVisitHeroData : global::ProtoBuf.IExtensible
  {
    public SendAllVisitHeroData() {}
    
    private int _drive_hero_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"drive_hero_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drive_hero_num
    {
      get { return _drive_hero_num; }
      set { _drive_hero_num = value; }
    }
    private readonly global::System.Collections.Generic.List<OneVisitHeroData> _hero_data = new global::System.Collections.Generic.List<OneVisitHeroData>();
    /// <summary>
    /// Each record is a separate length-prefixed entry with the key 0x12; an empty list writes
    /// nothing, so the smallest message is just 08 followed by the drive_hero_num varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"hero_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneVisitHeroData> hero_data
    {
      get { return _hero_data; }
    }
  	
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
