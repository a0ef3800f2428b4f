/*
 * Defines a protobuf message with five int fields at tags 1 to 5 and a repeated RedPacketUserProp
 * list at tag 6. Ints equal to 0 are skipped on write, so a reader cannot tell a zero from a field
 * that was never set. Each list entry is nested as a sub-message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPacketGetDataList")]
  public class RedPacketGetDataList : global::ProtoBuf.IExtensible
  {
    public RedPacketGetDataList() {}

    private int _nAllNum;
    /// <summary>
    /// This field is sent as key 0x08 followed by the varint; for nAllNum = 300 the bytes are 08 AC
    /// 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nAllNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nAllNum
    {
      get { return _nAllNum; }
      set { _nAllNum = value; }
    }
    private int _nGetNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nGetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nGetNum
    {
      get { return _nGetNum; }
      set { _nGetNum = value; }
    }
    private int _nPay_UserID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nPay_UserID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nPay_UserID
    {
      get { return _nPay_UserID; }
      set { _nPay_UserID = value; }
    }
    private int _nRedPacketNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nRedPacketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nRedPacketNum
    {
      get { return _nRedPacketNum; }
      set { _nRedPacketNum = value; }
    }
    private int _ret_code;
    /// <summary>
    /// Tag 5 is a varint field, so its key byte is 0x28, which is (5 &lt;&lt; 3) | 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    /// <summary>
    /// Each user is written under key 0x32, which is (6 &lt;&lt; 3) | 2, with its own length
    /// prefix. On read, entries are appended to this list in wire order.
    /// </summary>
    private global::System.Collections.Generic.List<RedPacketUserProp> _user_list = new global::System.Collections.Generic.List<RedPacketUserProp>();
    [global::ProtoBuf.ProtoMember(6, Name=@"user_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RedPacketUserProp> user_list
    {
      get { return _user_list; }
      set { _user_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands protobuf-net the store for fields whose tags this class lacks. The store is created
    /// only when createIfMissing is true, so such fields survive a read and a re-write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
