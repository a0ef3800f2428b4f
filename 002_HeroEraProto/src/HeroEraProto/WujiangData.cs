/*
 * Pairs an int pos (tag 1) with a repeated list of WujiangUnit messages (tag 2). Each unit is
 * written as its own length-prefixed entry under tag 2. Reading appends to the list, so
 * deserializing into a reused instance adds to the units it already held.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WujiangData")]
  public class WujiangData : global::ProtoBuf.IExtensible
  {
    public WujiangData() {}

    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Starts empty rather than null; a message with no units writes no tag 2 at all.
    /// </summary>
    private global::System.Collections.Generic.List<WujiangUnit> _wujiang_unit = new global::System.Collections.Generic.List<WujiangUnit>();
    [global::ProtoBuf.ProtoMember(2, Name=@"wujiang_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WujiangUnit> wujiang_unit
    {
      get { return _wujiang_unit; }
      set { _wujiang_unit = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
