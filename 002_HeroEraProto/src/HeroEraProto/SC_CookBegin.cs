/*
 * Declares a protobuf-net message with two required ints, CookFoodID at tag 1 and cmd_ret at tag
 * 2. Both are written on every serialize, even when 0. CS_CookBegin uses its own, separate tag
 * numbering for its three fields.
 */
using ProtoBuf;
using System;
namespace HeroEraProto
{
  [Serializable, ProtoContract(Name="SC_CookBegin")]
  public class SC_CookBegin : IExtensible
  {
    private int _CookFoodID;
    private int _cmd_ret;
    private IExtension extensionObject;
    
    public SC_CookBegin()
    {
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
    
    [ProtoMember(1, IsRequired=true, Name="CookFoodID", DataFormat=DataFormat.TwosComplement)]
    public int CookFoodID
    {
      get
      {
        return this._CookFoodID;
      }
      set
      {
        this._CookFoodID = value;
      }
    }
    
    [ProtoMember(2, IsRequired=true, Name="cmd_ret", DataFormat=DataFormat.TwosComplement)]
    public int cmd_ret
    {
      get
      {
        return this._cmd_ret;
      }
      set
      {
        this._cmd_ret = value;
      }
    }
  }
}
