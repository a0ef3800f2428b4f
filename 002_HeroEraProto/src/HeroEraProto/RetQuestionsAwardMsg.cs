/*
 * Carries two optional ints, retcode and team_id, under tags 1 and 2 as varints; each is omitted
 * while zero.
 */
namespace HeroEraProto
{
  /// <summary>
  /// The reply to a quiz reward claim (module 30, 54): retcode 0 when given, and the team the player goes on to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetQuestionsAwardMsg")]
  public class RetQuestionsAwardMsg : global::ProtoBuf.IExtensible
  {
    public RetQuestionsAwardMsg() {}

    private int _retcode;
    /// <summary>
    /// When retcode is zero, no tag 1 is written at all, so a reader cannot tell zero from a
    /// missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }

    private int _team_id;
    /// <summary>
    /// For example, retcode 0 with team_id 7 serializes to exactly 10 07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }

    /// <summary>
    /// ProtoBuf is written here without the global:: prefix, so a type or namespace named ProtoBuf
    /// inside HeroEraProto would capture these names.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
