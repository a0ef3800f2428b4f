/*
 * Requests a spread award identified by two typed values, condition (field 1, Condition_Branch)
 * and condition_type (field 2, Condition_type), each written as a varint.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Request_SpreadAward")]
  public class Request_SpreadAward : global::ProtoBuf.IExtensible
  {
    public Request_SpreadAward() {}

    private Condition_Branch _condition;
    /// <summary>
    /// The default is default(Condition_Branch), the type's zero value. A condition equal to it is
    /// not written, and a missing field reads back as that zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(Condition_Branch))]
    public Condition_Branch condition
    {
      get { return _condition; }
      set { _condition = value; }
    }
    private Condition_type _condition_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condition_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(Condition_type))]
    public Condition_type condition_type
    {
      get { return _condition_type; }
      set { _condition_type = value; }
    }
    /// <summary>
    /// Keeps fields received from the wire that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
