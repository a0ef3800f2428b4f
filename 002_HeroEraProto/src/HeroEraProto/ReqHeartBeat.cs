/*
 * Wraps one int, tick, as the protobuf-net message ReqHeartBeat, with nothing else but the
 * extension buffer.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqHeartBeat")]
  public class ReqHeartBeat : global::ProtoBuf.IExtensible
  {
    public ReqHeartBeat() {}

    private int _tick;
    /// <summary>
    /// Field 1 as a plain varint: a tick of 0 is omitted, small positive values take a byte or two,
    /// and any negative value takes ten bytes after the key because TwosComplement sign-extends it
    /// to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int tick
    {
      get { return _tick; }
      set { _tick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
