/*
 * Carries an int item id and a long item uid as a two-field protobuf message. Each is written as a
 * varint and skipped when it is 0.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_DeleteItem_ToCC")]
  public class Send_DeleteItem_ToCC : global::ProtoBuf.IExtensible
  {
    public Send_DeleteItem_ToCC() {}

    private int _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    /// <summary>
    /// A long under TwosComplement is a plain varint, so a uid up to 127 takes one byte after the
    /// key, a large positive one up to nine, and a negative one always ten.
    /// </summary>
    private long _item_uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
