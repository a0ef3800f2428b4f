/*
 * Reply to a start-training request that echoes soldier_id and model_id and adds end_time and a
 * result code, all as varint ints. Field numbers follow the alphabetical order of the names, not
 * the request's order, so soldier_id is field 1 in the request but field 4 here.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestStartTrain_Ret")]
  public class RequestStartTrain_Ret : global::ProtoBuf.IExtensible
  {
    public RequestStartTrain_Ret() {}

    /// <summary>
    /// end_time is a 32-bit int, and zero means unset because zero-valued fields are not
    /// serialized.
    /// </summary>
    private int _end_time;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private int _model_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int model_id
    {
      get { return _model_id; }
      set { _model_id = value; }
    }
    /// <summary>
    /// Only the number 3 goes on the wire, so the rezult spelling does not affect encoding. A
    /// result of 0 is omitted and reads back as 0.
    /// </summary>
    private int _rezult;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rezult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int rezult
    {
      get { return _rezult; }
      set { _rezult = value; }
    }
    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
