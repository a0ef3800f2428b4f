/*
 * Carries one integer die_time as optional protobuf field 1, with unknown fields kept through the
 * extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Myself_Die_Msg")]
  public class Myself_Die_Msg : global::ProtoBuf.IExtensible
  {
    public Myself_Die_Msg() {}

    private int _die_time;
    /// <summary>
    /// A die_time of 0 is not written and reads back as 0, so a receiver cannot distinguish it from
    /// an absent value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"die_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int die_time
    {
      get { return _die_time; }
      set { _die_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
