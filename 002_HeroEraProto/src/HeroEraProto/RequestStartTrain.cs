/*
 * Wire form of the start-training request: two varint int fields, soldier_id (1) and model_id (2),
 * each dropped from the output when zero.
 */
namespace HeroEraProto
{
  /// <summary>
  /// Asks to start training a soldier with a training plan (module 39, 2); answered by RequestStartTrain_Ret.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestStartTrain")]
  public class RequestStartTrain : global::ProtoBuf.IExtensible
  {
    public RequestStartTrain() {}

    private int _soldier_id;
    /// <summary>
    /// DefaultValue is the same attribute as DefaultValueAttribute. With it, a soldier_id of 0 is
    /// skipped on write and reads back as 0.
    /// </summary>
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

    /// <summary>
    /// Unqualified ProtoBuf is looked up starting from the HeroEraProto namespace, unlike the
    /// global:: form used in the other files. The field holds fields this class does not declare.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
