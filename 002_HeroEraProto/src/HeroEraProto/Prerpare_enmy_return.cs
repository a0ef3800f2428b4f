/*
 * Defines a protobuf message with one optional int, get_time, at tag 1. protobuf-net reads and
 * writes it through the public property, and the explicit IExtensible method keeps any fields it
 * does not recognise.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Prerpare_enmy_return")]
  public class Prerpare_enmy_return : global::ProtoBuf.IExtensible
  {
    public Prerpare_enmy_return() {}

    private int _get_time;
    /// <summary>
    /// A zero equals the default, so it is left off the wire and the reader still gets 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"get_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int get_time
    {
      get { return _get_time; }
      set { _get_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
