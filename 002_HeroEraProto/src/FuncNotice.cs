/// <summary>
/// Pairs a config table key with its Property row, so a list entry keeps both the id used for
/// comparisons and the row data.
/// </summary>
public class FuncNotice
{
    int m_FuncKey;

    public int FuncKey
    {
        get
        {
            return this.m_FuncKey;
        }
        set
        {
            this.m_FuncKey = value;
        }
    }

    Property m_FuncValue;

    public Property FuncValue
    {
        get
        {
            return this.m_FuncValue;
        }
        set
        {
            this.m_FuncValue = value;
        }
    }

}
