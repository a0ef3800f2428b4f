/*
 * Protobuf-net message carrying one required int, hero_id, in field 1; it is written even when 0,
 * so hero_id 0 encodes as 08 00.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeVisitHeroProp")]
  public class ChangeVisitHeroProp : global::ProtoBuf.IExtensible
  {
    public ChangeVisitHeroProp() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }

    /// <summary>
    /// Keeps unknown fields from the wire so they are written back out when the message is
    /// serialized again.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
