/*
 * Protobuf-net message with two required ints, uid and on_fight_statue, written in field order 1
 * then 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnFightHeroSc")]
  public class OnFightHeroSc : global::ProtoBuf.IExtensible
  {
    public OnFightHeroSc() {}
    
    private int _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _on_fight_statue;
    /// <summary>
    /// The wire holds only the number 2, not the name, so renaming this property keeps
    /// compatibility with peers, while renumbering it breaks every one of them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"on_fight_statue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int on_fight_statue
    {
      get { return _on_fight_statue; }
      set { _on_fight_statue = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
