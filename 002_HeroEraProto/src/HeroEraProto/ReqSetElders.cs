/*
 * Carries two league ids, league_id and old_league_id, as the protobuf-net message ReqSetElders,
 * with plain get/set and no check that they differ.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetElders")]
  public class ReqSetElders : global::ProtoBuf.IExtensible
  {
    public ReqSetElders() {}

    private int _league_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private int _old_league_id;
    /// <summary>
    /// Tag 2; like tag 1 it is dropped at 0, so a reader cannot tell an old_league_id of 0 from one
    /// never set, and the two ids decode independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int old_league_id
    {
      get { return _old_league_id; }
      set { _old_league_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
