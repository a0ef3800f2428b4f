/*
 * Middle layer between BuildAWardItem's list and BuildAwardItemUnit: it holds one optional nested
 * message under field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildAwardItemProp")]
  public class BuildAwardItemProp : global::ProtoBuf.IExtensible
  {
    public BuildAwardItemProp() {}

    /// <summary>
    /// Holds exactly one BuildAwardItemUnit, not a collection. Null is the default and is not
    /// written, and a reader creates the instance only when field 1 is present.
    /// </summary>
    private BuildAwardItemUnit _item_list = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public BuildAwardItemUnit item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
