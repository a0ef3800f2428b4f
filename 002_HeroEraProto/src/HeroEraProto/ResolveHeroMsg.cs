/*
 * Asks to resolve a hero, sending its hero_id as a 32-bit varint in field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResolveHeroMsg")]
  public class ResolveHeroMsg : global::ProtoBuf.IExtensible
  {
    public ResolveHeroMsg() {}

    private int _hero_id;
    /// <summary>
    /// The reply's hero_id is a long under the same field number. A varint written from this int
    /// decodes there unchanged: for example, 42 arrives as 42.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
