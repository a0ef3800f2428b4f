/*
 * Serialises a boss-kill notice with protobuf-net: two optional scalars and a repeated ShowItem
 * list, as fields 1 to 3.
 */
namespace HeroEraProto
{
  /// <summary>
  /// The world boss was killed: its level, who killed it and the items each attacker gets.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillBossAwardTips")]
  public class KillBossAwardTips : global::ProtoBuf.IExtensible
  {
    public KillBossAwardTips() {}

    /// <summary>
    /// The default(int) initializer matches the DefaultValue attribute, so a level of 0 is skipped
    /// on write and an absent field reads back as 0.
    /// </summary>
    private int _boss_lev = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boss_lev
    {
      get { return _boss_lev; }
      set { _boss_lev = value; }
    }

    private string _kill_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kill_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kill_name
    {
      get { return _kill_name; }
      set { _kill_name = value; }
    }

    /// <summary>
    /// The field is readonly and the property has only a getter, so callers and protobuf-net can
    /// add or clear items but can never swap the list; the same instance lasts as long as the
    /// message and is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShowItem> _award = new global::System.Collections.Generic.List<ShowItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShowItem> award
    {
      get { return _award; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
