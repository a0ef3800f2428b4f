/*
 * Pairs a uid with a postion as a protobuf-net message, and is the element type of the hero_pos
 * lists in both formation messages.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroPostion")]
  public class HeroPostion : global::ProtoBuf.IExtensible
  {
    public HeroPostion() {}
    
    private int _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _postion;
    /// <summary>
    /// Required like uid, so both keys are always written: uid 1 with postion 0 encodes as 08 01 10
    /// 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"postion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int postion
    {
      get { return _postion; }
      set { _postion = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
