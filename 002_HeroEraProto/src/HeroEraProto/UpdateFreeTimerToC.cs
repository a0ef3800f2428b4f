/*
 * A protobuf-net message with one int, ntime, at tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateFreeTimerToC")]
  public class UpdateFreeTimerToC : global::ProtoBuf.IExtensible
  {
    public UpdateFreeTimerToC() {}

    private int _ntime;
    /// <summary>
    /// ntime is encoded as a plain varint (not zigzag), so 0 is skipped on output and a negative
    /// value takes ten bytes; an absent tag decodes as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
