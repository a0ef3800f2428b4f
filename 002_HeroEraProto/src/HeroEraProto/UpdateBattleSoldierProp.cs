/*
 * A protobuf-net message carrying one int, soldier_id, under tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBattleSoldierProp")]
  public class UpdateBattleSoldierProp : global::ProtoBuf.IExtensible
  {
    public UpdateBattleSoldierProp() {}

    private int _soldier_id;
    /// <summary>
    /// Optional and varint-coded: a soldier_id of 0 is omitted when written, so a reader cannot
    /// tell 0 from a missing field; negative ids cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
