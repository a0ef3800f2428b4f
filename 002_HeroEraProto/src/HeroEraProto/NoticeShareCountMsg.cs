/*
 * Carries one integer share_count as optional protobuf field 1, with unknown fields kept in the
 * extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NoticeShareCountMsg")]
  public class NoticeShareCountMsg : global::ProtoBuf.IExtensible
  {
    public NoticeShareCountMsg() {}

    private int _share_count;
    /// <summary>
    /// A count of 0 matches the default and is omitted; a count of 2 is written as bytes 0x08 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"share_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int share_count
    {
      get { return _share_count; }
      set { _share_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
