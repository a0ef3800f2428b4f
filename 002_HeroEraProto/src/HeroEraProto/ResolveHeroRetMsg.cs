/*
 * Reply to a resolve-hero request that carries the hero id, a nested ScSingleHero, a list of ints
 * and a result code.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResolveHeroRetMsg")]
  public class ResolveHeroRetMsg : global::ProtoBuf.IExtensible
  {
    public ResolveHeroRetMsg() {}

    /// <summary>
    /// hero_id is a long here but an int in the request. Both use varint field 1, so the values
    /// match as long as they stay in int range.
    /// </summary>
    private long _hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    /// <summary>
    /// Nested message field 2 stays null until it is set or decoded. A null value is not written,
    /// so a reply without hero data decodes with hero_lev null.
    /// </summary>
    private ScSingleHero _hero_lev = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_lev", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ScSingleHero hero_lev
    {
      get { return _hero_lev; }
      set { _hero_lev = value; }
    }
    private global::System.Collections.Generic.List<int> _hero_strong_lev = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Field 3 holds repeated ints with one tag per element. The list starts empty and decoding
    /// appends to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"hero_strong_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hero_strong_lev
    {
      get { return _hero_strong_lev; }
      set { _hero_strong_lev = value; }
    }
    private int _ret_code;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
