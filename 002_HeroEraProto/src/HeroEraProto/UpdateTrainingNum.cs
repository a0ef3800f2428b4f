namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTrainingNum")]
  public class UpdateTrainingNum : global::ProtoBuf.IExtensible
  {
    public UpdateTrainingNum() {}

    private int _immediately_num;
    /// <summary>
    /// immediately_num holds tag 1, ahead of soldier_id. A zero count is not written and reads back
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"immediately_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int immediately_num
    {
      get { return _immediately_num; }
      set { _immediately_num = value; }
    }
    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }
    private int _train_exp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"train_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int train_exp
    {
      get { return _train_exp; }
      set { _train_exp = value; }
    }
    private int _train_level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"train_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int train_level
    {
      get { return _train_level; }
      set { _train_level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags the receiver does not know are stored here and sent out again when this instance is
    /// serialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
