/*
 * Describes one research entry with three varint ints, nlev (1), ntime (2) and ntype (3), each
 * omitted when zero.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Research_Camp_OneData")]
  public class Research_Camp_OneData : global::ProtoBuf.IExtensible
  {
    public Research_Camp_OneData() {}

    private int _nlev;
    /// <summary>
    /// A zero nlev is not written. Since all three fields default to 0, an entry with every field
    /// zero encodes to zero bytes but still appears as an element in a parent list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nlev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nlev
    {
      get { return _nlev; }
      set { _nlev = value; }
    }
    private int _ntime;
    /// <summary>
    /// ntime is a 32-bit int, so any value it holds must fit between -2147483648 and 2147483647.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }
    private int _ntype;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
