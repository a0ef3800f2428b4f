/*
 * Wraps a list of RequestStartTrain_Ret entries as a protobuf message. protobuf-net writes each
 * entry as a length-prefixed nested message under field 1, in list order, and reads them back
 * appended in the same order. An empty list yields an empty message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendAllTrainData")]
  public class SendAllTrainData : global::ProtoBuf.IExtensible
  {
    public SendAllTrainData() {}

    private global::System.Collections.Generic.List<RequestStartTrain_Ret> _train_list = new global::System.Collections.Generic.List<RequestStartTrain_Ret>();
    [global::ProtoBuf.ProtoMember(1, Name=@"train_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RequestStartTrain_Ret> train_list
    {
      get { return _train_list; }
      set { _train_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
