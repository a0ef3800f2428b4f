/*
 * Three ints per entry, hero_id, love_value and record, as protobuf fields 1 to 3. All are
 * optional and omitted when 0, with unknown fields kept in the extension object.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Creruit_Info")]
  public class Creruit_Info : global::ProtoBuf.IExtensible
  {
    public Creruit_Info() {}

    private int _hero_id;
    /// <summary>
    /// A hero_id of 0 is not written, so an entry with id 0 but other values set carries only
    /// fields 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _love_value;
    /// <summary>
    /// Key byte 16. A love_value of 150 encodes as 16, 150, 1, because values from 128 upward need
    /// a second varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"love_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int love_value
    {
      get { return _love_value; }
      set { _love_value = value; }
    }
    private int _record;
    /// <summary>
    /// Field 3 has key byte 24, and a record of 0 is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int record
    {
      get { return _record; }
      set { _record = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
