/*
 * Defines a message whose only field is itemid, a repeated int list under tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetReqFirstDouble")]
  public class RetReqFirstDouble : global::ProtoBuf.IExtensible
  {
    public RetReqFirstDouble() {}

    /// <summary>
    /// Each id is written with its own key, so three small ids cost six bytes. The list begins
    /// empty, and deserializing into an existing instance appends to it.
    /// </summary>
    private global::System.Collections.Generic.List<int> _itemid = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
