namespace HeroEraProto
{
  /// <summary>
  /// One soldier's values (module 37: 2 after an evolution, 6 after a level up, and in AllSoldierForType): owned soldiers only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SoldierProp")]
  public class SoldierProp : global::ProtoBuf.IExtensible
  {
    public SoldierProp() {}

    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }

    private int _soldier_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_type
    {
      get { return _soldier_type; }
      set { _soldier_type = value; }
    }

    private int _soldier_level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"soldier_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_level
    {
      get { return _soldier_level; }
      set { _soldier_level = value; }
    }

    private int _train_level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"train_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int train_level
    {
      get { return _train_level; }
      set { _train_level = value; }
    }

    private int _train_exp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"train_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int train_exp
    {
      get { return _train_exp; }
      set { _train_exp = value; }
    }

    private int _on_battle;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"on_battle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int on_battle
    {
      get { return _on_battle; }
      set { _on_battle = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
