/*
 * Reports diamond-invest state with a list of fetch counts in field 1 and an is_invest int in
 * field 2.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetDiamondInvestActiveInfo")]
  public class RetDiamondInvestActiveInfo : global::ProtoBuf.IExtensible
  {
    public RetDiamondInvestActiveInfo() {}

    private global::System.Collections.Generic.List<int> _fetch_num = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated, unpacked ints with one tag per element, written in list order. For example, [3, 0]
    /// gives two entries, and the 0 is kept as an element.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"fetch_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fetch_num
    {
      get { return _fetch_num; }
      set { _fetch_num = value; }
    }
    private int _is_invest;
    /// <summary>
    /// is_invest is an int, not a bool, and 0 is omitted on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_invest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_invest
    {
      get { return _is_invest; }
      set { _is_invest = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
