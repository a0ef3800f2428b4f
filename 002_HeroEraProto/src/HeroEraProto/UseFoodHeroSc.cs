/*
 * Protobuf-net message with nine required ints: a uid followed by Hit, Def, pow, sta, life,
 * limit1, limit2 and limit3. Those eight names match fields 3 to 10 of ScSingleHero, but here they
 * sit at fields 2 to 9, so the two messages do not share field numbers.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseFoodHeroSc")]
  public class UseFoodHeroSc : global::ProtoBuf.IExtensible
  {
    public UseFoodHeroSc() {}
    
    private int _uid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _Hit;
    /// <summary>
    /// Every field is required, so all nine are written even at 0; the smallest message is 18
    /// bytes, a one-byte key and a one-byte value for each field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hit
    {
      get { return _Hit; }
      set { _Hit = value; }
    }
    private int _Def;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Def
    {
      get { return _Def; }
      set { _Def = value; }
    }
    private int _pow;
    /// <summary>
    /// TwosComplement writes values as plain varints: 0 to 127 take one byte, 128 to 16383 take
    /// two, and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pow
    {
      get { return _pow; }
      set { _pow = value; }
    }
    private int _sta;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sta
    {
      get { return _sta; }
      set { _sta = value; }
    }
    private int _life;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"life", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int life
    {
      get { return _life; }
      set { _life = value; }
    }
    private int _limit1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"limit1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit1
    {
      get { return _limit1; }
      set { _limit1 = value; }
    }
    private int _limit2;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"limit2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit2
    {
      get { return _limit2; }
      set { _limit2 = value; }
    }
    private int _limit3;
    /// <summary>
    /// Field 9 uses the key 9×8 = 72 = 0x48, so a limit3 of 50 encodes as 48 32.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"limit3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit3
    {
      get { return _limit3; }
      set { _limit3 = value; }
    }

    /// <summary>
    /// Stores unknown fields met while reading, so a decode-then-encode pass keeps them.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
