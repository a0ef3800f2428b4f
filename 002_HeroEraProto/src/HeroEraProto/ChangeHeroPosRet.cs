/*
 * Protobuf-net message holding a required int rezult and two optional ints with the same names as
 * the fields of ChangeHeroPosCS.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeHeroPosRet")]
  public class ChangeHeroPosRet : global::ProtoBuf.IExtensible
  {
    public ChangeHeroPosRet() {}
    
    private int _rezult;
    /// <summary>
    /// Always written, so a rezult of 0 still encodes as 08 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rezult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rezult
    {
      get { return _rezult; }
      set { _rezult = value; }
    }
    private int _array_id;
    /// <summary>
    /// Optional with default 0: a value of 0 is left out on write, and a missing field reads back
    /// as 0, so a 0 and an absent field cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"array_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int array_id
    {
      get { return _array_id; }
      set { _array_id = value; }
    }
    private int _pos_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_id
    {
      get { return _pos_id; }
      set { _pos_id = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
