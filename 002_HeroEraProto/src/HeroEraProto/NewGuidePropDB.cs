/*
 * Stores a repeated list of integer step values as protobuf field 1, plus unknown fields in the
 * extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewGuidePropDB")]
  public class NewGuidePropDB : global::ProtoBuf.IExtensible
  {
    public NewGuidePropDB() {}

    /// <summary>
    /// Not packed and not deduplicated: steps [2, 2] are written and read back as two entries in
    /// the same order.
    /// </summary>
    private global::System.Collections.Generic.List<int> _step = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> step
    {
      get { return _step; }
      set { _step = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
