namespace HeroEraProto
{
  /// <summary>
  /// A soldier in training (module 39, 2, the reply to RequestStartTrain; and in SendAllTrainData): rezult 1 started, end_time its end in server seconds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestStartTrain_Ret")]
  public class RequestStartTrain_Ret : global::ProtoBuf.IExtensible
  {
    public RequestStartTrain_Ret() {}

    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }

    private int _model_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int model_id
    {
      get { return _model_id; }
      set { _model_id = value; }
    }

    private int _rezult;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rezult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int rezult
    {
      get { return _rezult; }
      set { _rezult = value; }
    }

    private int _end_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
