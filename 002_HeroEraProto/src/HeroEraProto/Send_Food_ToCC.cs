/*
 * Wraps a list of FoodPropss entries as a protobuf message. protobuf-net writes each one as a
 * length-prefixed nested message under field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_Food_ToCC")]
  public class Send_Food_ToCC : global::ProtoBuf.IExtensible
  {
    public Send_Food_ToCC() {}

    /// <summary>
    /// Starts empty, so it serializes to nothing until filled; decoded entries are appended in
    /// stream order.
    /// </summary>
    private global::System.Collections.Generic.List<FoodPropss> _food_arr = new global::System.Collections.Generic.List<FoodPropss>();
    [global::ProtoBuf.ProtoMember(1, Name=@"food_arr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FoodPropss> food_arr
    {
      get { return _food_arr; }
      set { _food_arr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
