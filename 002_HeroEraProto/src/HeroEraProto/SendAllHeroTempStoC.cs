/*
 * Wraps a single repeated int field as a protobuf message. protobuf-net writes each list element
 * as its own varint entry under field number 1, and an empty list writes nothing.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendAllHeroTempStoC")]
  public class SendAllHeroTempStoC : global::ProtoBuf.IExtensible
  {
    public SendAllHeroTempStoC() {}

    /// <summary>
    /// Not null after construction, so readers can iterate it at once.
    /// </summary>
    private global::System.Collections.Generic.List<int> _hero_temp = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"hero_temp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hero_temp
    {
      get { return _hero_temp; }
      set { _hero_temp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
