/*
 * Reply of three optional int fields, country, cross_award and state, which protobuf-net maps to
 * tags 1, 2 and 3.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNoticeRetMsg")]
  public class GetNoticeRetMsg : global::ProtoBuf.IExtensible
  {
    public GetNoticeRetMsg() {}

    /// <summary>
    /// All three default to 0 and a 0 is dropped on write, so a reply where every value is 0
    /// serialises to zero bytes.
    /// </summary>
    private int _country;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int country
    {
      get { return _country; }
      set { _country = value; }
    }
    private int _cross_award;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cross_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int cross_award
    {
      get { return _cross_award; }
      set { _cross_award = value; }
    }
    /// <summary>
    /// A state of 1 encodes as 0x18 0x01; a negative state takes eleven bytes with its tag under
    /// TwosComplement.
    /// </summary>
    private int _state;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
