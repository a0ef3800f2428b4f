/*
 * Requests a skill change with a skill_state (field 1) and a skill_type (field 2), both varint
 * ints that are omitted when zero.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Request_Change_Skill")]
  public class Request_Change_Skill : global::ProtoBuf.IExtensible
  {
    public Request_Change_Skill() {}

    private int _skill_state;
    /// <summary>
    /// Negative values are legal, but as TwosComplement varints each takes ten bytes, while a value
    /// such as 1 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int skill_state
    {
      get { return _skill_state; }
      set { _skill_state = value; }
    }
    private int _skill_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int skill_type
    {
      get { return _skill_type; }
      set { _skill_type = value; }
    }
    /// <summary>
    /// Lazily created store for fields this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
