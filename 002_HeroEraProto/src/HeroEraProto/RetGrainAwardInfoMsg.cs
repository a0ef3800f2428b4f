/*
 * Defines a message of three optional ints, is_get, max_num and nindex, under tags 1 to 3;
 * protobuf-net writes them in tag order and leaves out any that are zero.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetGrainAwardInfoMsg")]
  public class RetGrainAwardInfoMsg : global::ProtoBuf.IExtensible
  {
    public RetGrainAwardInfoMsg() {}

    private int _is_get;
    /// <summary>
    /// This is a full int on the wire, so any value round-trips, not only 0 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_get
    {
      get { return _is_get; }
      set { _is_get = value; }
    }
    private int _max_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int max_num
    {
      get { return _max_num; }
      set { _max_num = value; }
    }
    private int _nindex;
    /// <summary>
    /// For example, is_get 1, max_num 0 and nindex 4 encode as 08 01 18 04, with tag 2 skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nindex
    {
      get { return _nindex; }
      set { _nindex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags from a peer are stored here instead of being lost.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
