/*
 * Wraps a list of CommonItemPropp entries as a protobuf message. protobuf-net writes each one as a
 * length-prefixed nested message under field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_CommonItem_ToCC")]
  public class Send_CommonItem_ToCC : global::ProtoBuf.IExtensible
  {
    public Send_CommonItem_ToCC() {}

    /// <summary>
    /// Starts as an empty list, which serializes to nothing; entries read from a stream are
    /// appended to it in the order they arrive.
    /// </summary>
    private global::System.Collections.Generic.List<CommonItemPropp> _common_item_arr = new global::System.Collections.Generic.List<CommonItemPropp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"common_item_arr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonItemPropp> common_item_arr
    {
      get { return _common_item_arr; }
      set { _common_item_arr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
