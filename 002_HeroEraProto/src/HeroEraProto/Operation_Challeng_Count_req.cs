/*
 * Carries a count request holding one CountActivityType value ntype as optional protobuf field 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation_Challeng_Count_req")]
  public class Operation_Challeng_Count_req : global::ProtoBuf.IExtensible
  {
    public Operation_Challeng_Count_req() {}

    private CountActivityType _ntype;
    /// <summary>
    /// ntype is field 1 here but field 2 in the award request; the enum's zero value is the default
    /// and is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
