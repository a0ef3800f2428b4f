/*
 * Groups three repeated fields into one protobuf-net message: a list of ChangeHeroPosCS entries, a
 * list of HeroPostion entries and a list of soldier_id ints. Each list is created with the object
 * and exposed only through a getter, so callers fill it with Add and protobuf-net adds decoded
 * items to it.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveFormationData")]
  public class SaveFormationData : global::ProtoBuf.IExtensible
  {
    public SaveFormationData() {}
    
    private readonly global::System.Collections.Generic.List<ChangeHeroPosCS> _arr_pos = new global::System.Collections.Generic.List<ChangeHeroPosCS>();
    [global::ProtoBuf.ProtoMember(1, Name=@"arr_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChangeHeroPosCS> arr_pos
    {
      get { return _arr_pos; }
    }
  	
    private readonly global::System.Collections.Generic.List<HeroPostion> _hero_pos = new global::System.Collections.Generic.List<HeroPostion>();
    [global::ProtoBuf.ProtoMember(2, Name=@"hero_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroPostion> hero_pos
    {
      get { return _hero_pos; }
    }
  	
    /// <summary>
    /// Not packed, so each int carries its own key: soldier_id values 7 and 9 encode as 18 07 18
    /// 09, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _soldier_id = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> soldier_id
    {
      get { return _soldier_id; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
