/*
 * Holds two ints, object_type and retcode, followed by a repeated list of MatchUnitProp messages
 * as protobuf fields 1 to 3. Readers match fields by number, not by declaration order.
 * Unrecognised fields are held in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaChallengeReturn")]
  public class ArenaChallengeReturn : global::ProtoBuf.IExtensible
  {
    public ArenaChallengeReturn() {}

    private int _object_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int object_type
    {
      get { return _object_type; }
      set { _object_type = value; }
    }
    private int _retcode;
    /// <summary>
    /// Field 2 has key byte 16. TwosComplement writes a plain varint, not zigzag, so any negative
    /// retcode costs ten bytes, while 0 is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    /// <summary>
    /// Each MatchUnitProp goes out as its own length-delimited entry with key byte 26. The list
    /// starts empty, so a message with no units decodes to an empty list rather than null.
    /// Deserialising into an existing instance adds to the entries already there.
    /// </summary>
    private global::System.Collections.Generic.List<MatchUnitProp> _unit_data = new global::System.Collections.Generic.List<MatchUnitProp>();
    [global::ProtoBuf.ProtoMember(3, Name=@"unit_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchUnitProp> unit_data
    {
      get { return _unit_data; }
      set { _unit_data = value; }
    }
    /// <summary>
    /// Stores the bytes of fields with numbers this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
