/*
 * Defines a message holding a single repeated int list, fetch_num, under tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetLevVipExpInfo")]
  public class RetLevVipExpInfo : global::ProtoBuf.IExtensible
  {
    public RetLevVipExpInfo() {}

    /// <summary>
    /// The list is not packed, so each value gets its own 08 key and [1, 2] encodes as 08 01 08 02;
    /// an empty list writes nothing and reads back as empty.
    /// </summary>
    private global::System.Collections.Generic.List<int> _fetch_num = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"fetch_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fetch_num
    {
      get { return _fetch_num; }
      set { _fetch_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
