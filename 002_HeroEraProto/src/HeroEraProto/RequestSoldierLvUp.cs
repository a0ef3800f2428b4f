/*
 * Wraps soldier_id, soldier_type and up_num for protobuf-net as the message RequestSoldierLvUp,
 * with plain get/set and no bounds on any value.
 */
namespace HeroEraProto
{
  /// <summary>
  /// Asks to raise a soldier by up_num levels (module 37, 4); the server answers with its SoldierProp.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestSoldierLvUp")]
  public class RequestSoldierLvUp : global::ProtoBuf.IExtensible
  {
    public RequestSoldierLvUp() {}

    private int _soldier_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_id
    {
      get { return _soldier_id; }
      set { _soldier_id = value; }
    }

    private int _soldier_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_type
    {
      get { return _soldier_type; }
      set { _soldier_type = value; }
    }

    private int _up_num;
    /// <summary>
    /// up_num is not checked: 0 is the default and is not written, so a request with up_num 0
    /// carries only the soldier fields, and a negative up_num goes out as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"up_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int up_num
    {
      get { return _up_num; }
      set { _up_num = value; }
    }

    /// <summary>
    /// Created by Extensible.GetExtensionObject only when createIfMissing is true; it stores fields
    /// whose tags this class lacks.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
