/*
 * Carries two ints, array_id and pos_id, as a protobuf-net message; it is also the element type of
 * the arr_pos lists in SaveFormationData and SaveFormationDataRet.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeHeroPosCS")]
  public class ChangeHeroPosCS : global::ProtoBuf.IExtensible
  {
    public ChangeHeroPosCS() {}
    
    private int _array_id;
    /// <summary>
    /// Required, so it is written even when 0; array_id 3 with pos_id 5 encodes as the bytes 08 03
    /// 10 05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"array_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int array_id
    {
      get { return _array_id; }
      set { _array_id = value; }
    }
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
