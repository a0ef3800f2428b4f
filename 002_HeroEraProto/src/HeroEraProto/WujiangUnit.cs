/*
 * Ten fields: friend_ship is a repeated int list under tag 1, followed by nine optional ints under
 * tags 2 to 10, all written as varints. An int equal to 0 is skipped. For example, a unit with
 * only id = 5 and no friend_ship entries is two bytes: key 0x10, then 0x05.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WujiangUnit")]
  public class WujiangUnit : global::ProtoBuf.IExtensible
  {
    public WujiangUnit() {}

    /// <summary>
    /// Not packed, so each entry carries its own key; [1, 2, 3] costs six bytes. Reading appends to
    /// whatever the list already holds.
    /// </summary>
    private global::System.Collections.Generic.List<int> _friend_ship = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"friend_ship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> friend_ship
    {
      get { return _friend_ship; }
      set { _friend_ship = value; }
    }
    /// <summary>
    /// Written under tag 2 even though it comes second in the class; the tag, not the member order,
    /// decides where it sits in the bytes.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The nadd_ values and the grades are independent ints. Nothing here ties them together or
    /// bounds them, and negative values are accepted.
    /// </summary>
    private int _nadd_def;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nadd_def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nadd_def
    {
      get { return _nadd_def; }
      set { _nadd_def = value; }
    }
    /// <summary>
    /// Each of these ints uses its own key byte: tags up to 15 fit in one byte, so every non-zero
    /// field here costs at least two bytes.
    /// </summary>
    private int _nadd_hit;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nadd_hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nadd_hit
    {
      get { return _nadd_hit; }
      set { _nadd_hit = value; }
    }
    private int _nadd_life;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nadd_life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nadd_life
    {
      get { return _nadd_life; }
      set { _nadd_life = value; }
    }
    private int _nadd_pow;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nadd_pow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nadd_pow
    {
      get { return _nadd_pow; }
      set { _nadd_pow = value; }
    }
    private int _nadd_sta;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nadd_sta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nadd_sta
    {
      get { return _nadd_sta; }
      set { _nadd_sta = value; }
    }
    private int _ngrade;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ngrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ngrade
    {
      get { return _ngrade; }
      set { _ngrade = value; }
    }
    /// <summary>
    /// npos and the grades follow the same rule as the other ints: 0 is never written, so it cannot
    /// be told apart from an absent field.
    /// </summary>
    private int _npos;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"npos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int npos
    {
      get { return _npos; }
      set { _npos = value; }
    }
    /// <summary>
    /// Tag 10 is the highest declared here. Any tag from 11 up that arrives is kept in the
    /// extension object instead of being lost.
    /// </summary>
    private int _nstrong_grade;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nstrong_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nstrong_grade
    {
      get { return _nstrong_grade; }
      set { _nstrong_grade = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
