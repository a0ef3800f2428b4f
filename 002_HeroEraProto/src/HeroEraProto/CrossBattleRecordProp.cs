/*
 * One record made of an int ntime, a list of CrossBattlePrarm, an int record_id and a long
 * record_uid, numbered 1 to 4 in declaration order. The scalars are omitted at 0, and the list is
 * omitted when empty.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossBattleRecordProp")]
  public class CrossBattleRecordProp : global::ProtoBuf.IExtensible
  {
    public CrossBattleRecordProp() {}

    private int _ntime;
    /// <summary>
    /// Field 1 is a 32-bit varint with key byte 8. Zero is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }
    /// <summary>
    /// Each CrossBattlePrarm is a separate length-delimited record under key byte 18, kept in list
    /// order. Deserialising into an existing instance appends to the entries already present
    /// instead of replacing them.
    /// </summary>
    private global::System.Collections.Generic.List<CrossBattlePrarm> _param_list = new global::System.Collections.Generic.List<CrossBattlePrarm>();
    [global::ProtoBuf.ProtoMember(2, Name=@"param_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrossBattlePrarm> param_list
    {
      get { return _param_list; }
      set { _param_list = value; }
    }
    private int _record_id;
    /// <summary>
    /// record_id is the 32-bit field 3, with key byte 24. Keep it distinct from record_uid, which
    /// is 64-bit.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"record_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int record_id
    {
      get { return _record_id; }
      set { _record_id = value; }
    }
    private long _record_uid;
    /// <summary>
    /// Key byte 32. Because the field is 64-bit, values beyond the int range still fit; for
    /// example, 2^32 takes five varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"record_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(long))]
    public long record_uid
    {
      get { return _record_uid; }
      set { _record_uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
