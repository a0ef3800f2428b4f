/*
 * A skill id and its level, as optional varint fields 1 and 2 of the LeagueFactionSkill message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueFactionSkill")]
  public class LeagueFactionSkill : global::ProtoBuf.IExtensible
  {
    public LeagueFactionSkill() {}

    private int _skill_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    /// <summary>
    /// A skill_lev of 0 is dropped on write, so a reader sees the same 0 whether or not it was
    /// sent; level 5 encodes as 0x10 0x05.
    /// </summary>
    private int _skill_lev;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int skill_lev
    {
      get { return _skill_lev; }
      set { _skill_lev = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
