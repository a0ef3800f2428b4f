/*
 * One attachment entry pairing a goods_id with a goods_num, as optional varint fields 1 and 2 of
 * the MailAttach message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAttach")]
  public class MailAttach : global::ProtoBuf.IExtensible
  {
    public MailAttach() {}

    private int _goods_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// A goods_num of 0 is skipped on write, so an attachment with a zero count reads back the same
    /// as one that never set it; 10 encodes as 0x10 0x0A.
    /// </summary>
    private int _goods_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int goods_num
    {
      get { return _goods_num; }
      set { _goods_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
