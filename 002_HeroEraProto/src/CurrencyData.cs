/*
 * A BaseItem for a currency, whose config ID doubles as its CurrencyType value; both typed
 * constructors record the type and then load the config row with the same number.
 */
using System;

public class CurrencyData : BaseItem
{
    private CurrencyType currencyType;

    public CurrencyData()
    {
    }

    public CurrencyData(int ID)
    {
        this.CurrencyType = (CurrencyType) ID;
        base.GreateBaseItem(ID);
    }

    public CurrencyData(CurrencyType Type)
    {
        this.CurrencyType = Type;
        base.GreateBaseItem((int) Type);
    }

    public CurrencyType CurrencyType
    {
        get
        {
            return this.currencyType;
        }
        private set
        {
            this.currencyType = value;
        }
    }
}
