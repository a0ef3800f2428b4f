namespace HeroEraProto
{
  /// <summary>
  /// Every owned soldier (module 37, 1), sent on entering the game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllSoldierForType")]
  public class AllSoldierForType : global::ProtoBuf.IExtensible
  {
    public AllSoldierForType() {}

    private readonly global::System.Collections.Generic.List<SoldierProp> _soldier_list = new global::System.Collections.Generic.List<SoldierProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"soldier_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SoldierProp> soldier_list
    {
      get { return _soldier_list; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
