/*
 * Defines a message holding a repeated int list, fetch_num, under tag 1 and an optional
 * total_consume int under tag 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetTotalConsumeInfo")]
  public class RetTotalConsumeInfo : global::ProtoBuf.IExtensible
  {
    public RetTotalConsumeInfo() {}

    /// <summary>
    /// The repeated field is not packed, so each entry gets its own 08 key. The list starts empty,
    /// and deserializing into an existing instance appends to it.
    /// </summary>
    private global::System.Collections.Generic.List<int> _fetch_num = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"fetch_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fetch_num
    {
      get { return _fetch_num; }
      set { _fetch_num = value; }
    }
    private int _total_consume;
    /// <summary>
    /// For example, fetch_num [1] with total_consume 150 encodes as 08 01 10 96 01, because 150
    /// needs two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_consume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int total_consume
    {
      get { return _total_consume; }
      set { _total_consume = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
