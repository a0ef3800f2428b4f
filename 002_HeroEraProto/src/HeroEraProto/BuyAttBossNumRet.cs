/*
 * Two ints as protobuf fields 1 and 2, with fields of unknown number kept in the extension object.
 */
namespace HeroEraProto
{
  /// <summary>
  /// Attacks bought: the attacks left and the attacks bought today.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyAttBossNumRet")]
  public class BuyAttBossNumRet : global::ProtoBuf.IExtensible
  {
    public BuyAttBossNumRet() {}

    /// <summary>
    /// The explicit default(int) initialiser matches the DefaultValue attribute, so 0 is both the
    /// starting value and the value left off the wire.
    /// </summary>
    private int _att_num = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int att_num
    {
      get { return _att_num; }
      set { _att_num = value; }
    }

    /// <summary>
    /// Field 2 has key byte 16. A buy_att_num of 2 encodes as 16, 2, and 0 is omitted.
    /// </summary>
    private int _buy_att_num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_att_num
    {
      get { return _buy_att_num; }
      set { _buy_att_num = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
