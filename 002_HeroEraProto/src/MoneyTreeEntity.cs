/*
 * Holds one config row's currency id, number, time and two ids. The values sit in public fields
 * that the properties also wrap, so both routes change the same values. When the constructor gets
 * null data, every value keeps its default of 0.
 */
using UnityEngine;

public class MoneyTreeEntity {

    public int m_Id;
    public int m_time = 0;
    public int m_currencyId = 0;
    public int m_number = 0;
    public int m_LevelId = 0;

    public MoneyTreeEntity()
    {
    }
    public MoneyTreeEntity(Property data)
    {
        if (data != null)
        {
            this.CurrencyId = data.GetProperty<int>(PID.GoodsID);
            this.Number = data.GetProperty<int>(PID.Number);
            this.Time = data.GetProperty<int>(PID.Time);
            // Id and LevelId are both read from the Id1 column, so they hold the same value after
            // construction.
            this.Id = data.GetProperty<int>(PID.Id1);
            this.LevelId = data.GetProperty<int>(PID.Id1);
        }
    }

    
    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }
    public int Time
    {
        set { m_time = value; }
        get { return m_time; }
    }
    public int CurrencyId
    {
        set { m_currencyId = value; }
        get { return m_currencyId; }
    }
    public int Number
    {
        set { m_number = value; }
        get { return m_number; }
    }
    public int LevelId
    {
        set { m_LevelId = value; }
        get { return m_LevelId; }
    }
}
