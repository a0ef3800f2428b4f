/*
 * Describes one hero as a protobuf-net message: a 64-bit hero_uid, a hero_id, a block of required
 * int stats and grades, an optional walk_statue flag and a repeated friend_ship list. Fields 3 to
 * 10 share names with fields 2 to 9 of UseFoodHeroSc, shifted by one number, so values cannot be
 * copied across by field number.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScSingleHero")]
  public class ScSingleHero : global::ProtoBuf.IExtensible
  {
    public ScSingleHero() {}
    
    private long _hero_uid;
    /// <summary>
    /// Declared long, so a hero_uid above the int range, such as 2^40, survives; as a varint that
    /// value takes six bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hero_uid
    {
      get { return _hero_uid; }
      set { _hero_uid = value; }
    }
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _Hit;
    /// <summary>
    /// Fields 1 to 13 are all required, so each one is written even at 0; with every one at 0 the
    /// message is 26 bytes, two for each field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hit
    {
      get { return _Hit; }
      set { _Hit = value; }
    }
    private int _Def;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Def
    {
      get { return _Def; }
      set { _Def = value; }
    }
    private int _pow;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pow
    {
      get { return _pow; }
      set { _pow = value; }
    }
    private int _sta;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sta
    {
      get { return _sta; }
      set { _sta = value; }
    }
    private int _life;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int life
    {
      get { return _life; }
      set { _life = value; }
    }
    private int _limit1;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"limit1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit1
    {
      get { return _limit1; }
      set { _limit1 = value; }
    }
    private int _limit2;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"limit2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit2
    {
      get { return _limit2; }
      set { _limit2 = value; }
    }
    private int _limit3;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"limit3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit3
    {
      get { return _limit3; }
      set { _limit3 = value; }
    }
    private int _grade;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private int _strong_grade;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"strong_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int strong_grade
    {
      get { return _strong_grade; }
      set { _strong_grade = value; }
    }
    private int _on_fight_satue;
    /// <summary>
    /// Only the number 13 goes on the wire; the Name string does not affect decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"on_fight_satue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int on_fight_satue
    {
      get { return _on_fight_satue; }
      set { _on_fight_satue = value; }
    }
    private bool _walk_statue;
    /// <summary>
    /// Optional bool with default false: false is not written at all, and true encodes as 70 01,
    /// because field 14 gives the key 14×8 = 112 = 0x70.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"walk_statue", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool walk_statue
    {
      get { return _walk_statue; }
      set { _walk_statue = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _friend_ship = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Unpacked repeated ints each carry the key 0x78; 15 is the highest field number whose key
    /// fits in one byte, so a new field 16 would need two-byte keys.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, Name=@"friend_ship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> friend_ship
    {
      get { return _friend_ship; }
    }

    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields read from the wire are kept in extensionObject and written back out; the
    /// object is created only when createIfMissing is true.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
