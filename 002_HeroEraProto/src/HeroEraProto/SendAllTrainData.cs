namespace HeroEraProto
{
  /// <summary>
  /// Every soldier in training (module 39, 1), sent on entering the game.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendAllTrainData")]
  public class SendAllTrainData : global::ProtoBuf.IExtensible
  {
    public SendAllTrainData() {}

    private readonly global::System.Collections.Generic.List<RequestStartTrain_Ret> _train_list = new global::System.Collections.Generic.List<RequestStartTrain_Ret>();
    [global::ProtoBuf.ProtoMember(1, Name=@"train_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RequestStartTrain_Ret> train_list
    {
      get { return _train_list; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
