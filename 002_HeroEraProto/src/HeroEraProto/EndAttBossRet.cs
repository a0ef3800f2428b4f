/*
 * Wraps the two result values in a protobuf message of varint ints, damage as field 1 and boss_hp
 * as field 2.
 */
namespace HeroEraProto
{
  /// <summary>
  /// An attack on the world boss is over: the damage it did and the boss's hp left.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndAttBossRet")]
  public class EndAttBossRet : global::ProtoBuf.IExtensible
  {
    public EndAttBossRet() {}

    private int _damage = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int damage
    {
      get { return _damage; }
      set { _damage = value; }
    }

    /// <summary>
    /// A boss_hp of 0 matches the default and is dropped on write, so a reader cannot tell a boss
    /// with no hp left from a missing field. The initializer gives the same 0 an unset int would
    /// have.
    /// </summary>
    private int _boss_hp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_hp
    {
      get { return _boss_hp; }
      set { _boss_hp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
