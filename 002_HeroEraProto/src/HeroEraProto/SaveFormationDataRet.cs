/*
 * Carries a required int, ret, followed by the same three lists as SaveFormationData, each moved
 * up one field number; ChangeHeroPosCS and HeroPostion entries are nested messages, and soldier_id
 * holds plain ints.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveFormationDataRet")]
  public class SaveFormationDataRet : global::ProtoBuf.IExtensible
  {
    public SaveFormationDataRet() {}
    
    private int _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }
    private readonly global::System.Collections.Generic.List<ChangeHeroPosCS> _arr_pos = new global::System.Collections.Generic.List<ChangeHeroPosCS>();
    /// <summary>
    /// Each ChangeHeroPosCS entry is its own length-prefixed record: one entry with array_id 3 and
    /// pos_id 5 encodes as 12 04 08 03 10 05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"arr_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChangeHeroPosCS> arr_pos
    {
      get { return _arr_pos; }
    }
  	
    private readonly global::System.Collections.Generic.List<HeroPostion> _hero_pos = new global::System.Collections.Generic.List<HeroPostion>();
    [global::ProtoBuf.ProtoMember(3, Name=@"hero_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroPostion> hero_pos
    {
      get { return _hero_pos; }
    }
  	
    private readonly global::System.Collections.Generic.List<int> _soldier_id = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// The unpacked ints in field 4 each take the key 0x20; deserializing into an instance whose
    /// lists already hold items appends to them rather than replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> soldier_id
    {
      get { return _soldier_id; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
