namespace HeroEraProto
{
  /// <summary>
  /// The world boss's level and hp, as they change.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBossData")]
  public class UpdateBossData : global::ProtoBuf.IExtensible
  {
    public UpdateBossData() {}

    private int _boss_lev = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_lev
    {
      get { return _boss_lev; }
      set { _boss_lev = value; }
    }

    private int _boss_hp = default(int);
    /// <summary>
    /// A boss_hp of 0 is not written, so tag 2 is absent from the message. Decoding into a new
    /// instance gives 0, but merging into an existing instance leaves its old hp in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_hp
    {
      get { return _boss_hp; }
      set { _boss_hp = value; }
    }

    private int _boss_max_hp = default(int);
    /// <summary>
    /// boss_max_hp is sent independently of boss_hp, and nothing here checks that hp stays at or
    /// below the maximum.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"boss_max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_max_hp
    {
      get { return _boss_max_hp; }
      set { _boss_max_hp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
