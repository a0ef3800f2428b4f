namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLeagueShowLinkHeadRetMsg")]
  public class SetLeagueShowLinkHeadRetMsg : global::ProtoBuf.IExtensible
  {
    public SetLeagueShowLinkHeadRetMsg() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
