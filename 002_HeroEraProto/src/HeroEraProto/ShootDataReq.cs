/*
 * Defines a protobuf-net message with two optional int fields, shoot_id as field 1 and shoot_mul
 * as field 2, which the serializer reads and writes through the public properties. Fields arriving
 * with unknown tags are parked in the extension object, so they survive a read followed by a
 * write.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShootDataReq")]
  public class ShootDataReq : global::ProtoBuf.IExtensible
  {
    public ShootDataReq() {}

    private int _shoot_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shoot_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shoot_id
    {
      get { return _shoot_id; }
      set { _shoot_id = value; }
    }
    private int _shoot_mul;
    /// <summary>
    /// shoot_mul is a separate int at tag 2. Nothing here ties it to shoot_id or limits its range,
    /// and a value of zero is left unwritten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shoot_mul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shoot_mul
    {
      get { return _shoot_mul; }
      set { _shoot_mul = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
