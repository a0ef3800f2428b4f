/*
 * Returns an enemy list as a protobuf message: two optional ints around a repeated list of nested
 * EnemyInfoProp messages, which protobuf-net writes and reads one at a time.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyListReturn")]
  public class EnemyListReturn : global::ProtoBuf.IExtensible
  {
    public EnemyListReturn() {}

    private int _buy_revenge_num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buy_revenge_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int buy_revenge_num
    {
      get { return _buy_revenge_num; }
      set { _buy_revenge_num = value; }
    }
    /// <summary>
    /// Each entry is written as its own length-delimited field 2: tag byte 0x12, then the entry's
    /// size and bytes. Three entries mean three such records in list order, and an empty list sends
    /// nothing.
    /// </summary>
    private global::System.Collections.Generic.List<EnemyInfoProp> _enemy_info = new global::System.Collections.Generic.List<EnemyInfoProp>();
    [global::ProtoBuf.ProtoMember(2, Name=@"enemy_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnemyInfoProp> enemy_info
    {
      get { return _enemy_info; }
      set { _enemy_info = value; }
    }
    /// <summary>
    /// Field 3; dropped from the output when 0.
    /// </summary>
    private int _revenge_total;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"revenge_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int revenge_total
    {
      get { return _revenge_total; }
      set { _revenge_total = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
