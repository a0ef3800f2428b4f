/*
 * Protobuf-net message with two required ints, hero_id and task_id, the same names that
 * OneVisitHeroData carries as fields 1 and 4.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubmitVisitHeroTask")]
  public class SubmitVisitHeroTask : global::ProtoBuf.IExtensible
  {
    public SubmitVisitHeroTask() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _task_id;
    /// <summary>
    /// Required, so it is written even at 0: hero_id 5 with task_id 0 encodes as 08 05 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
