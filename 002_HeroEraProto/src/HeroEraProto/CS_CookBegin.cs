/*
 * Declares a protobuf-net message of three int fields at tags 1 to 3. Each field is marked
 * required, so it is written to the wire even when its value is zero. The backing fields sit at
 * the top, and the properties below carry the wire contract.
 */
using ProtoBuf;
using System;
namespace HeroEraProto
{
  [Serializable, ProtoContract(Name="CS_CookBegin")]
  public class CS_CookBegin : IExtensible
  {
    private int _CookId;
    private int _CookNum;
    private int _isDirect;
    private IExtension extensionObject;
    
    public CS_CookBegin()
    {
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    
    [ProtoMember(1, IsRequired=true, Name="CookId", DataFormat=DataFormat.TwosComplement)]
    public int CookId
    {
      get
      {
        return this._CookId;
      }
      set
      {
        this._CookId = value;
      }
    }
    
    [ProtoMember(2, IsRequired=true, Name="CookNum", DataFormat=DataFormat.TwosComplement)]
    public int CookNum
    {
      get
      {
        return this._CookNum;
      }
      set
      {
        this._CookNum = value;
      }
    }
    
    /// <summary>
    /// isDirect is sent as a plain int varint, not a bool, so any value (not only 0 or 1)
    /// round-trips unchanged.
    /// </summary>
    [ProtoMember(3, IsRequired=true, Name="isDirect", DataFormat=DataFormat.TwosComplement)]
    public int isDirect
    {
      get
      {
        return this._isDirect;
      }
      set
      {
        this._isDirect = value;
      }
    }
  }
}
