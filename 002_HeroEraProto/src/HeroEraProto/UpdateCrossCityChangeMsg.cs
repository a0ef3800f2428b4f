namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateCrossCityChangeMsg")]
  public class UpdateCrossCityChangeMsg : global::ProtoBuf.IExtensible
  {
    public UpdateCrossCityChangeMsg() {}

    private int _country_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"country_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int country_id
    {
      get { return _country_id; }
      set { _country_id = value; }
    }
    private int _ncity_id;
    /// <summary>
    /// A zero ncity_id is skipped on output like any default value, so a city numbered 0 cannot be
    /// told apart from an unset one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ncity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ncity_id
    {
      get { return _ncity_id; }
      set { _ncity_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
