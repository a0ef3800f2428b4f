/*
 * Carries one repeated int field, lvl, under tag 1, with each value written as its own varint. The
 * list starts empty, so a reply with no tag 1 still leaves an empty list and never null.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipRewardInfoReturn")]
  public class VipRewardInfoReturn : global::ProtoBuf.IExtensible
  {
    public VipRewardInfoReturn() {}

    /// <summary>
    /// IsPacked is not set, so each value costs its own key byte. For example, [1, 2, 3] is written
    /// as 08 01 08 02 08 03, which is six bytes.
    /// </summary>
    private global::System.Collections.Generic.List<int> _lvl = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> lvl
    {
      get { return _lvl; }
      set { _lvl = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
