/*
 * Wraps a list of BatEquipPropp entries as a protobuf message. protobuf-net writes each one as a
 * length-prefixed nested message under field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_BatEquop_ToCC")]
  public class Send_BatEquop_ToCC : global::ProtoBuf.IExtensible
  {
    public Send_BatEquop_ToCC() {}

    /// <summary>
    /// Starts as an empty list, which serializes to nothing; incoming entries are appended to it in
    /// stream order.
    /// </summary>
    private global::System.Collections.Generic.List<BatEquipPropp> _batEquip_arr = new global::System.Collections.Generic.List<BatEquipPropp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"batEquip_arr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BatEquipPropp> batEquip_arr
    {
      get { return _batEquip_arr; }
      set { _batEquip_arr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
