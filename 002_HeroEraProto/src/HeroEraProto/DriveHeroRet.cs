/*
 * Protobuf-net message with a single required int, drive_hero_num, which SendAllVisitHeroData also
 * carries as its field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DriveHeroRet")]
  public class DriveHeroRet : global::ProtoBuf.IExtensible
  {
    public DriveHeroRet() {}
    
    private int _drive_hero_num;
    /// <summary>
    /// TwosComplement is a plain varint: 2 encodes as 08 02, while any negative value takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"drive_hero_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drive_hero_num
    {
      get { return _drive_hero_num; }
      set { _drive_hero_num = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
