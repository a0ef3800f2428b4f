/*
 * Defines a protobuf-net message carrying one optional nested EnemyInfoProp at tag 1. enemy_info
 * stays null when that field is absent from the stream.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddEnemyReturn")]
  public class AddEnemyReturn : global::ProtoBuf.IExtensible
  {
    public AddEnemyReturn() {}

    private EnemyInfoProp _enemy_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemy_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public EnemyInfoProp enemy_info
    {
      get { return _enemy_info; }
      set { _enemy_info = value; }
    }
    /// <summary>
    /// Keeps fields with unknown tags read from the stream, so they survive being written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
