namespace HeroEraProto
{
  /// <summary>
  /// The soldier now on the battle line of its array (module 37, 3), the reply to RequestSoldierToBattle.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBattleSoldierProp")]
  public class UpdateBattleSoldierProp : global::ProtoBuf.IExtensible
  {
    public UpdateBattleSoldierProp() {}

    private int _soldier_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_type
    {
      get { return _soldier_type; }
      set { _soldier_type = value; }
    }

    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
