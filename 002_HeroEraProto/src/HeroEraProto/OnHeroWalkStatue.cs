/*
 * Protobuf-net message with two required ints, uid and on_walk_statue; unlike the bool walk_statue
 * in ScSingleHero, this is an int, so it can carry any value, not just 0 or 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnHeroWalkStatue")]
  public class OnHeroWalkStatue : global::ProtoBuf.IExtensible
  {
    public OnHeroWalkStatue() {}
    
    private int _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _on_walk_statue;
    /// <summary>
    /// Written even when 0, so on_walk_statue 0 with uid 4 encodes as 08 04 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"on_walk_statue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int on_walk_statue
    {
      get { return _on_walk_statue; }
      set { _on_walk_statue = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
