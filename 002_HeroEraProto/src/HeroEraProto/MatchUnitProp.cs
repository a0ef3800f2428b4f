/*
 * Bundles one unit's match data as a protobuf-net contract with fields numbered 1 through 9. It
 * holds lists of WujiangEquipUnitData, LeagueFactionSkill, SoldierUnit and WujiangData elements,
 * an integer list skill_state, and the single values id, icon, lev and sname. Lists start empty,
 * are written one element per tagged entry, and on read are appended to the instance's current
 * lists. The single values are skipped on write when they equal their defaults.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchUnitProp")]
  public class MatchUnitProp : global::ProtoBuf.IExtensible
  {
    public MatchUnitProp() {}

    /// <summary>
    /// Each element is written as a separate field-1 entry; setting the property swaps in the list
    /// the serializer will later read from and append to.
    /// </summary>
    private global::System.Collections.Generic.List<WujiangEquipUnitData> _equip_data = new global::System.Collections.Generic.List<WujiangEquipUnitData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"equip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WujiangEquipUnitData> equip_data
    {
      get { return _equip_data; }
      set { _equip_data = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// skill_list and skill_state are independent lists in fields 3 and 4; nothing here keeps their
    /// lengths equal, so any pairing by index rests on the code that fills them.
    /// </summary>
    private global::System.Collections.Generic.List<LeagueFactionSkill> _skill_list = new global::System.Collections.Generic.List<LeagueFactionSkill>();
    [global::ProtoBuf.ProtoMember(3, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LeagueFactionSkill> skill_list
    {
      get { return _skill_list; }
      set { _skill_list = value; }
    }
    /// <summary>
    /// Not packed: a skill_state of [1, 0, 2] becomes three field-4 entries, each with tag byte
    /// 0x20, and the 0 is still written because defaults are only skipped for single values, not
    /// list elements.
    /// </summary>
    private global::System.Collections.Generic.List<int> _skill_state = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"skill_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skill_state
    {
      get { return _skill_state; }
      set { _skill_state = value; }
    }
    private global::System.Collections.Generic.List<SoldierUnit> _soldier_list = new global::System.Collections.Generic.List<SoldierUnit>();
    [global::ProtoBuf.ProtoMember(5, Name=@"soldier_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SoldierUnit> soldier_list
    {
      get { return _soldier_list; }
      set { _soldier_list = value; }
    }
    private global::System.Collections.Generic.List<WujiangData> _wujiang_array_data = new global::System.Collections.Generic.List<WujiangData>();
    [global::ProtoBuf.ProtoMember(6, Name=@"wujiang_array_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WujiangData> wujiang_array_data
    {
      get { return _wujiang_array_data; }
      set { _wujiang_array_data = value; }
    }
    /// <summary>
    /// Negative values use TwosComplement varints, so -1 here takes ten bytes while 1 takes one.
    /// </summary>
    private int _icon;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _lev;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    /// <summary>
    /// Starts as "" to match its DefaultValue, so a name equal to that default is not sent.
    /// </summary>
    private string _sname = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string sname
    {
      get { return _sname; }
      set { _sname = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
