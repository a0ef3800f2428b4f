/*
 * Reply wrapping a repeated list of LotteryRecord entries as field 1, written as one
 * length-delimited submessage per record in list order.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryRecordGet")]
  public class LotteryRecordGet : global::ProtoBuf.IExtensible
  {
    public LotteryRecordGet() {}

    /// <summary>
    /// Begins empty, so zero records write nothing and read back as an empty list rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<LotteryRecord> _info = new global::System.Collections.Generic.List<LotteryRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LotteryRecord> info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
