namespace HeroEraProto
{
  /// <summary>
  /// An attack on the world boss begins: the attacks left and the cooldown it starts (seconds). The request carries none of it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartAttBoss")]
  public class StartAttBoss : global::ProtoBuf.IExtensible
  {
    public StartAttBoss() {}

    private int _att_num = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int att_num
    {
      get { return _att_num; }
      set { _att_num = value; }
    }

    private int _cd_time = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cd_time
    {
      get { return _cd_time; }
      set { _cd_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
