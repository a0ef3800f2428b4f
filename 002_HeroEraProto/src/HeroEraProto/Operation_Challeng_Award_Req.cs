/*
 * Carries an award request with an integer award_index in field 1 and a CountActivityType value
 * ntype in field 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation_Challeng_Award_Req")]
  public class Operation_Challeng_Award_Req : global::ProtoBuf.IExtensible
  {
    public Operation_Challeng_Award_Req() {}

    private int _award_index;
    /// <summary>
    /// An award_index of 0 is omitted on write and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }
    /// <summary>
    /// The enum is sent as its underlying number; its zero value is the default, so that value is
    /// never written and an absent field decodes to it.
    /// </summary>
    private CountActivityType _ntype;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(CountActivityType))]
    public CountActivityType ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
