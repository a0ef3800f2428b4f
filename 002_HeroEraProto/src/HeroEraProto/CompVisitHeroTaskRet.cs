/*
 * Two ints, add_love and hero_id, plus a list of ShowItem messages as protobuf fields 1 to 3. The
 * scalars are omitted when 0, and the list is omitted when empty.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompVisitHeroTaskRet")]
  public class CompVisitHeroTaskRet : global::ProtoBuf.IExtensible
  {
    public CompVisitHeroTaskRet() {}

    private int _add_love;
    /// <summary>
    /// Plain varint with key byte 8. A negative add_love is allowed by the type but costs ten
    /// bytes, since no zigzag encoding is used.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_love", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int add_love
    {
      get { return _add_love; }
      set { _add_love = value; }
    }
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    /// <summary>
    /// Each ShowItem is a length-delimited record with key byte 26. An empty list writes nothing
    /// and reads back as the initial empty list rather than null.
    /// </summary>
    private global::System.Collections.Generic.List<ShowItem> _item_list = new global::System.Collections.Generic.List<ShowItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShowItem> item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
