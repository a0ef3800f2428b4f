namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryRecord")]
  public class LotteryRecord : global::ProtoBuf.IExtensible
  {
    public LotteryRecord() {}

    private int _timeid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int timeid
    {
      get { return _timeid; }
      set { _timeid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
