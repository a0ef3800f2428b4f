/*
 * Protobuf-net message with three required ints, uid, up_grade and up_exp, written as fields 1, 2
 * and 3.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpGradeHeroSc")]
  public class UpGradeHeroSc : global::ProtoBuf.IExtensible
  {
    public UpGradeHeroSc() {}
    
    private int _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _up_grade;
    /// <summary>
    /// Under TwosComplement, a negative value here takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"up_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int up_grade
    {
      get { return _up_grade; }
      set { _up_grade = value; }
    }
    private int _up_exp;
    /// <summary>
    /// All three are always written, so uid 2, up_grade 3 and up_exp 300 encode as 08 02 10 03 18
    /// AC 02, because 300 needs a two-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"up_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int up_exp
    {
      get { return _up_exp; }
      set { _up_exp = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
