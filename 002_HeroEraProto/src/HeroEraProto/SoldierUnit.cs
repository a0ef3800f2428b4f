namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SoldierUnit")]
  public class SoldierUnit : global::ProtoBuf.IExtensible
  {
    public SoldierUnit() {}

    private int _id;
    /// <summary>
    /// Zero is the default, so a sender cannot distinguish an id of 0 from an id it never set; both
    /// decode to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _nlevel;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nlevel
    {
      get { return _nlevel; }
      set { _nlevel = value; }
    }
    private int _ntrain_lev;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ntrain_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntrain_lev
    {
      get { return _ntrain_lev; }
      set { _ntrain_lev = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store starts null and is allocated only when protobuf-net calls this with
    /// createIfMissing true, which normally happens when it meets an unknown tag.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
