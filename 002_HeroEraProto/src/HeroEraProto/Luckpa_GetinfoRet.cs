/*
 * Reply holding a repeated list of Luckpa_Getinfo entries as field 1, each serialised as its own
 * submessage.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Luckpa_GetinfoRet")]
  public class Luckpa_GetinfoRet : global::ProtoBuf.IExtensible
  {
    public Luckpa_GetinfoRet() {}

    /// <summary>
    /// Deserialising appends to the list already in the property, so reading into a reused instance
    /// adds to its old entries.
    /// </summary>
    private global::System.Collections.Generic.List<Luckpa_Getinfo> _info = new global::System.Collections.Generic.List<Luckpa_Getinfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Luckpa_Getinfo> info
    {
      get { return _info; }
      set { _info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
