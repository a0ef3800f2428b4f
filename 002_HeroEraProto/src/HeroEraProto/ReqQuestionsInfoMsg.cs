namespace HeroEraProto
{
  /// <summary>
  /// The quiz's progress (module 30, 53): the team (RewardOpen id) the player answers now and whether the quiz button shows; as a request (54) the team whose reward is claimed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqQuestionsInfoMsg")]
  public class ReqQuestionsInfoMsg : global::ProtoBuf.IExtensible
  {
    public ReqQuestionsInfoMsg() {}

    private int _team_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int team_id
    {
      get { return _team_id; }
      set { _team_id = value; }
    }

    private bool _is_show;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_show
    {
      get { return _is_show; }
      set { _is_show = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
