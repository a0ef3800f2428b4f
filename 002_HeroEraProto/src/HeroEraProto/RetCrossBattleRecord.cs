/*
 * Returns cross-battle records as a list of CrossBattleRecordProp nested messages in field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCrossBattleRecord")]
  public class RetCrossBattleRecord : global::ProtoBuf.IExtensible
  {
    public RetCrossBattleRecord() {}

    /// <summary>
    /// Each record is written length-prefixed under its own tag and appended on decode in wire
    /// order. With no records, the list is empty, not null.
    /// </summary>
    private global::System.Collections.Generic.List<CrossBattleRecordProp> _record_list = new global::System.Collections.Generic.List<CrossBattleRecordProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrossBattleRecordProp> record_list
    {
      get { return _record_list; }
      set { _record_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
