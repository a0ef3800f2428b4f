/*
 * Returns faction requests: a list of FactionMemberProp entries in add_member, a list of
 * FactionReqMemberProp entries in member, and a ret_code.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFactionReqInfo")]
  public class RetFactionReqInfo : global::ProtoBuf.IExtensible
  {
    public RetFactionReqInfo() {}

    private global::System.Collections.Generic.List<FactionMemberProp> _add_member = new global::System.Collections.Generic.List<FactionMemberProp>();
    /// <summary>
    /// The two lists use different element types and are independent. Nothing here links an
    /// add_member entry to a member entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"add_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FactionMemberProp> add_member
    {
      get { return _add_member; }
      set { _add_member = value; }
    }
    private global::System.Collections.Generic.List<FactionReqMemberProp> _member = new global::System.Collections.Generic.List<FactionReqMemberProp>();
    /// <summary>
    /// Both lists start empty and decoding appends entries in wire order, so an instance reused for
    /// several decodes accumulates members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FactionReqMemberProp> member
    {
      get { return _member; }
      set { _member = value; }
    }
    private int _ret_code;
    /// <summary>
    /// A ret_code of 0 is omitted on write and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
