/*
 * Wraps soldier_id and end_type for protobuf-net as the message RequestEndTrain; each property is
 * a plain get/set with no check on its value.
 */
namespace HeroEraProto
{
  /// <summary>
  /// Asks to end a soldier's training (module 39, 3): end_type 1 when its time is up, 2 at once; answered by UpdateTrainingNum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestEndTrain")]
  public class RequestEndTrain : global::ProtoBuf.IExtensible
  {
    public RequestEndTrain() {}

    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }

    /// <summary>
    /// An end_type of 0 is the default and is not written, so an unset request carries only
    /// soldier_id, and the class passes values other than 1 and 2 through unchanged.
    /// </summary>
    private int _end_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int end_type
    {
      get { return _end_type; }
      set { _end_type = value; }
    }

    /// <summary>
    /// Filled only when protobuf-net meets tags other than 1 and 2, keeping them for a later
    /// rewrite.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
