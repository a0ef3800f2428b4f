/*
 * Protobuf-net message with two required ints, uid and strong_grade; ScSingleHero also carries a
 * strong_grade, but at field 12 rather than 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpStrongHeroSc")]
  public class UpStrongHeroSc : global::ProtoBuf.IExtensible
  {
    public UpStrongHeroSc() {}
    
    private int _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _strong_grade;
    /// <summary>
    /// Written even when 0, so uid 7 with strong_grade 0 still encodes as 08 07 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strong_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int strong_grade
    {
      get { return _strong_grade; }
      set { _strong_grade = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
