/*
 * Pairs a prop_id with a prop_value in a two-field protobuf message, both ints sent as varints.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipProp")]
  public class EquipProp : global::ProtoBuf.IExtensible
  {
    public EquipProp() {}

    private int _prop_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int prop_id
    {
      get { return _prop_id; }
      set { _prop_id = value; }
    }
    /// <summary>
    /// Each field is checked against 0 on its own: prop_id 7 with prop_value 0 writes only 0x08
    /// 0x07, and the reader rebuilds prop_value as 0.
    /// </summary>
    private int _prop_value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prop_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int prop_value
    {
      get { return _prop_value; }
      set { _prop_value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
