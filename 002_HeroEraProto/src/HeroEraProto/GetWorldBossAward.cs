namespace HeroEraProto
{
  /// <summary>
  /// A boss level's reward taken: the last boss level whose reward was taken. The request carries none of it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWorldBossAward")]
  public class GetWorldBossAward : global::ProtoBuf.IExtensible
  {
    public GetWorldBossAward() {}

    private int _award_index = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
