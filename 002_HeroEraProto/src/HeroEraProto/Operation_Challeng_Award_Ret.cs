/*
 * Carries an award reply with integer award_index, ntype and ret_code in fields 1 to 3, reusing
 * the request's first two tags.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation_Challeng_Award_Ret")]
  public class Operation_Challeng_Award_Ret : global::ProtoBuf.IExtensible
  {
    public Operation_Challeng_Award_Ret() {}

    private int _award_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }
    /// <summary>
    /// Here ntype is a plain int while the request declares it as CountActivityType; both encode as
    /// the same varint on the wire, but code comparing the two must cast.
    /// </summary>
    private int _ntype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _ret_code;
    /// <summary>
    /// A ret_code of 0 is the default and is not written, so an empty reply decodes with ret_code
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
