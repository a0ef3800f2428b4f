/*
 * Nine optional fields in tags 1 to 9: seven ints as varints, the float add_inspire_data as a
 * fixed-size value under tag 6, and kill_name as a string under tag 9. Each field at its default
 * is left out on write, so an all-zero reply is zero bytes. A reader then keeps the initial 0, 0.0
 * or "" for every field.
 */
namespace HeroEraProto
{
  /// <summary>
  /// The player's world boss values on entering its map: attacks left, attacks bought today and the most that can be, the attack cooldown left (seconds), the inspire level, its damage bonus a level and its most levels, the last boss level whose reward was taken, and who killed the last boss. The request carries none of it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"enterBossMap")]
  public class enterBossMap : global::ProtoBuf.IExtensible
  {
    public enterBossMap() {}

    /// <summary>
    /// The explicit default(int) initializers give the same 0 the runtime would, and they match the
    /// DefaultValue. A zero is therefore skipped on write and reads back as 0.
    /// </summary>
    private int _att_num = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int att_num
    {
      get { return _att_num; }
      set { _att_num = value; }
    }

    private int _buy_att_num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_att_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_att_num
    {
      get { return _buy_att_num; }
      set { _buy_att_num = value; }
    }

    /// <summary>
    /// This limit and buy_att_num are sent independently; nothing here keeps buy_att_num at or
    /// below it.
    /// </summary>
    private int _buy_att_max_num = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buy_att_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy_att_max_num
    {
      get { return _buy_att_max_num; }
      set { _buy_att_max_num = value; }
    }

    private int _cd_time = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cd_time
    {
      get { return _cd_time; }
      set { _cd_time = value; }
    }

    /// <summary>
    /// add_lev, add_inspire_data and add_inspire_max_num are separate fields; any product or cap
    /// over them is not worked out here.
    /// </summary>
    private int _add_lev = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"add_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_lev
    {
      get { return _add_lev; }
      set { _add_lev = value; }
    }

    /// <summary>
    /// FixedSize makes a non-zero float always cost five bytes with its key: 0x35, then four
    /// little-endian bytes, whatever the value. A value equal to 0.0 is skipped as the default.
    /// </summary>
    private float _add_inspire_data = default(float);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"add_inspire_data", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float add_inspire_data
    {
      get { return _add_inspire_data; }
      set { _add_inspire_data = value; }
    }

    private int _add_inspire_max_num = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"add_inspire_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int add_inspire_max_num
    {
      get { return _add_inspire_max_num; }
      set { _add_inspire_max_num = value; }
    }

    /// <summary>
    /// Sent as a plain varint like the others; a value of 0 is not written and reads back as 0.
    /// </summary>
    private int _award_index = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }

    /// <summary>
    /// Starts as the empty string, so a reply with no tag 9 reads back "" and not null.
    /// </summary>
    private string _kill_name = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"kill_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kill_name
    {
      get { return _kill_name; }
      set { _kill_name = value; }
    }

    /// <summary>
    /// Keeps fields beyond tag 9 that arrive, so they are written back if the object is sent on.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
