namespace HeroEraProto
{
  /// <summary>
  /// How many instant training finishes were used today (module 39, 4).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneTrainData")]
  public class OneTrainData : global::ProtoBuf.IExtensible
  {
    public OneTrainData() {}

    private int _immediately_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"immediately_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int immediately_num
    {
      get { return _immediately_num; }
      set { _immediately_num = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
