/*
 * Three optional ints (tags 1, 2 and 4) plus a repeated list of RandomNessData messages under tag
 * 3, all read and written by protobuf-net. Ints equal to 0 are left out on write, and the list is
 * never null after construction.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WujiangEquipUnitData")]
  public class WujiangEquipUnitData : global::ProtoBuf.IExtensible
  {
    public WujiangEquipUnitData() {}

    private int _nbreak_grade;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nbreak_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nbreak_grade
    {
      get { return _nbreak_grade; }
      set { _nbreak_grade = value; }
    }
    private int _nequip_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nequip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nequip_id
    {
      get { return _nequip_id; }
      set { _nequip_id = value; }
    }
    /// <summary>
    /// Each RandomNessData entry becomes its own length-prefixed tag 3 record. An empty list writes
    /// nothing, and a reader that gets no tag 3 keeps the empty list.
    /// </summary>
    private global::System.Collections.Generic.List<RandomNessData> _ness_array = new global::System.Collections.Generic.List<RandomNessData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ness_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RandomNessData> ness_array
    {
      get { return _ness_array; }
      set { _ness_array = value; }
    }
    /// <summary>
    /// Tag numbers fix the wire layout, not member names. Changing 4 here would stop this field
    /// from reading data written with tag 4.
    /// </summary>
    private int _nstrong_grade;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nstrong_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int nstrong_grade
    {
      get { return _nstrong_grade; }
      set { _nstrong_grade = value; }
    }
    /// <summary>
    /// Holds fields read that this class does not declare, so they are written back rather than
    /// dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
