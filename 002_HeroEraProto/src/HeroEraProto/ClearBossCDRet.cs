/*
 * One int, cd_time, as protobuf field 1, with unknown fields kept aside in the extension object.
 */
namespace HeroEraProto
{
  /// <summary>
  /// The attack cooldown cleared: the cooldown left (seconds).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClearBossCDRet")]
  public class ClearBossCDRet : global::ProtoBuf.IExtensible
  {
    public ClearBossCDRet() {}

    /// <summary>
    /// Starts at 0, and 0 is not written. A cd_time of 90 encodes as the two bytes 8, 90, while 300
    /// needs three: 8, 172, 2.
    /// </summary>
    private int _cd_time = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cd_time
    {
      get { return _cd_time; }
      set { _cd_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
