/*
 * Carries one optional nested ReqInfoProp as field 1, which protobuf-net writes as a
 * length-delimited submessage; fields it does not recognise go to the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindFriendReturn")]
  public class FindFriendReturn : global::ProtoBuf.IExtensible
  {
    public FindFriendReturn() {}

    /// <summary>
    /// Null is the default, so a null value is left off the wire and a reply without field 1 reads
    /// back as null; check before use.
    /// </summary>
    private ReqInfoProp _find_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"find_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ReqInfoProp find_info
    {
      get { return _find_info; }
      set { _find_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
