/*
 * Defines a message with three optional ints, index_id, ntype and recode, under tags 1, 2 and 3;
 * each is omitted while zero.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRobGrainAwardMsg")]
  public class RetRobGrainAwardMsg : global::ProtoBuf.IExtensible
  {
    public RetRobGrainAwardMsg() {}

    private int _index_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int index_id
    {
      get { return _index_id; }
      set { _index_id = value; }
    }
    private int _ntype;
    /// <summary>
    /// For example, index_id 2, ntype 1 and recode 0 encode as 08 02 10 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _recode;
    /// <summary>
    /// Only tag 3 matters on the wire. The Name here feeds schema output, so renaming the property
    /// does not change the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"recode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int recode
    {
      get { return _recode; }
      set { _recode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields from a peer are retained here and written back on the next serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
