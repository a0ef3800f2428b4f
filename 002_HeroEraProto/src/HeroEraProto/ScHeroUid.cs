/*
 * Protobuf-net message carrying one required int, hero_uid, as field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScHeroUid")]
  public class ScHeroUid : global::ProtoBuf.IExtensible
  {
    public ScHeroUid() {}
    
    private int _hero_uid;
    /// <summary>
    /// Held as an int here, while ScSingleHero declares its hero_uid as long; values within the int
    /// range encode to the same varint bytes in either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_uid
    {
      get { return _hero_uid; }
      set { _hero_uid = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
