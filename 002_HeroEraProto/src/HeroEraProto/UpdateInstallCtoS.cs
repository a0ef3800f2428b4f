namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateInstallCtoS")]
  public class UpdateInstallCtoS : global::ProtoBuf.IExtensible
  {
    public UpdateInstallCtoS() {}

    private int _beijing_music;
    /// <summary>
    /// Each value is an int rather than a bool and is omitted when zero. A receiver gets 0 for any
    /// field the sender did not write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"beijing_music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int beijing_music
    {
      get { return _beijing_music; }
      set { _beijing_music = value; }
    }
    private int _game_music;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_music", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int game_music
    {
      get { return _game_music; }
      set { _game_music = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
