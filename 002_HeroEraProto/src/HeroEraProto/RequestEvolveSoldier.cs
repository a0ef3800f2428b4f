/*
 * Carries three ints, soldier_goalid, soldier_sourceid and soldier_type, as the protobuf-net
 * message RequestEvolveSoldier; the class neither compares nor validates them.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestEvolveSoldier")]
  public class RequestEvolveSoldier : global::ProtoBuf.IExtensible
  {
    public RequestEvolveSoldier() {}

    private int _soldier_goalid;
    /// <summary>
    /// Each id is an optional varint left off at 0, so goal and source ids of 0 arrive as unset,
    /// and nothing here stops both ids from holding the same value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_goalid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_goalid
    {
      get { return _soldier_goalid; }
      set { _soldier_goalid = value; }
    }
    private int _soldier_sourceid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_sourceid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_sourceid
    {
      get { return _soldier_sourceid; }
      set { _soldier_sourceid = value; }
    }
    private int _soldier_type;
    /// <summary>
    /// Tag 3 has key byte 0x18, since 3 &lt;&lt; 3 is 24; soldier_type 4 alone serializes to 0x18
    /// 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"soldier_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int soldier_type
    {
      get { return _soldier_type; }
      set { _soldier_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
