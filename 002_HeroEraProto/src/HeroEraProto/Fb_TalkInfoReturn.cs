/*
 * Carries a talk_id as varint field 1 of a protobuf message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fb_TalkInfoReturn")]
  public class Fb_TalkInfoReturn : global::ProtoBuf.IExtensible
  {
    public Fb_TalkInfoReturn() {}

    private int _talk_id;
    /// <summary>
    /// A talk_id of 12 is written as 0x08 0x0C; a value of 0 is left out, and the reader keeps the
    /// default 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"talk_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int talk_id
    {
      get { return _talk_id; }
      set { _talk_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
