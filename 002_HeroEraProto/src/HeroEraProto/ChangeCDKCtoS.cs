/*
 * One string, cdk, as protobuf field 1, with unknown fields kept in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeCDKCtoS")]
  public class ChangeCDKCtoS : global::ProtoBuf.IExtensible
  {
    public ChangeCDKCtoS() {}

    /// <summary>
    /// Written as length-prefixed UTF-8 under key byte 10, which is (1 &lt;&lt; 3) | 2. A
    /// three-byte value therefore costs five bytes in total.
    /// </summary>
    private string _cdk = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cdk", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string cdk
    {
      get { return _cdk; }
      set { _cdk = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
