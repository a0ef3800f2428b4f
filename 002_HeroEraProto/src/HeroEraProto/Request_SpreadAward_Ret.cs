/*
 * Reply to a spread-award request that holds a single varint result code, recode, in field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Request_SpreadAward_Ret")]
  public class Request_SpreadAward_Ret : global::ProtoBuf.IExtensible
  {
    public Request_SpreadAward_Ret() {}

    private int _recode;
    /// <summary>
    /// A recode of 0 is not serialized, so the message body is empty in that case and the reader
    /// sees 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int recode
    {
      get { return _recode; }
      set { _recode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
