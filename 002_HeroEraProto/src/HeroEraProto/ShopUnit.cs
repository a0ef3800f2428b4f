/*
 * Holds two ints, already_buynum as field 1 and shopid as field 2. The tag numbers, not the order
 * of declaration, fix the wire layout.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUnit")]
  public class ShopUnit : global::ProtoBuf.IExtensible
  {
    public ShopUnit() {}

    private int _already_buynum;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative count costs ten bytes while a
    /// small positive one takes a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"already_buynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int already_buynum
    {
      get { return _already_buynum; }
      set { _already_buynum = value; }
    }
    private int _shopid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields read from a peer with tags this class does not declare are kept here and written back
    /// on the next serialize. The store is created only when the serializer asks with
    /// createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
