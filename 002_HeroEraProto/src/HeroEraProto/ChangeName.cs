/*
 * One string, league_name, as protobuf field 1. ChangeName_ret uses the same name and number for
 * its first field.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeName")]
  public class ChangeName : global::ProtoBuf.IExtensible
  {
    public ChangeName() {}

    /// <summary>
    /// Sent length-delimited under key byte 10. A value equal to the DefaultValue is not written.
    /// </summary>
    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
