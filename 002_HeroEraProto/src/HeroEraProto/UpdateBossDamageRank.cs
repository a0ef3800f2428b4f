namespace HeroEraProto
{
  /// <summary>
  /// The damage ranking: the first places, and the player's own entry with its place.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBossDamageRank")]
  public class UpdateBossDamageRank : global::ProtoBuf.IExtensible
  {
    public UpdateBossDamageRank() {}

    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills it by adding items.
    /// Deserializing into an instance that already holds entries appends to them rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WorldBossRankUnit> _rank_list = new global::System.Collections.Generic.List<WorldBossRankUnit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WorldBossRankUnit> rank_list
    {
      get { return _rank_list; }
    }

    /// <summary>
    /// Null is the declared default, so an unset my_rank is omitted from the output. A reader must
    /// check for null before using it.
    /// </summary>
    private WorldBossRankUnit _my_rank = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WorldBossRankUnit my_rank
    {
      get { return _my_rank; }
      set { _my_rank = value; }
    }

    /// <summary>
    /// my_rank_lv is a separate int at tag 3. When it is zero it is skipped, and it reads back as
    /// 0.
    /// </summary>
    private int _my_rank_lv = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"my_rank_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int my_rank_lv
    {
      get { return _my_rank_lv; }
      set { _my_rank_lv = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
