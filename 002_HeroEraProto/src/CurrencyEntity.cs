/*
 * Item whose id doubles as a CurrencyType value. The int constructors load item data through
 * ItemEntity and then cast Id to the enum. The CurrencyType constructors cast the other way and
 * chain to them.
 */
using UnityEngine;
public class CurrencyEntity : ItemEntity
{
    private CurrencyType currencyType;

    public CurrencyEntity()
    {
    }
    public CurrencyEntity(int id)
        : base(id)
    {
        this.CurrencyType = (CurrencyType)this.Id;
    }
    public CurrencyEntity(int id, int num)
        : base(id, num)
    {
        this.CurrencyType = (CurrencyType)this.Id;
    }
    public CurrencyEntity(CurrencyType currencyType)
        : this((int)currencyType)
    {
    }
    public CurrencyEntity(CurrencyType currencyType, int num)
        : this((int)currencyType, num)
    {

    }
    public CurrencyType CurrencyType
    {
        set { currencyType = value; }
        get { return currencyType; }
    }
}
