using com.zalvevex.conquer.model.helper;
/// <summary>
/// One slot of the lucky wheel (LuckyZhuanPan table): itemsIDNum is {item id, count}; IsRare 1
/// marks a rare slot.
/// </summary>
public class LuckyZhuanPanData
{
    private int m_Id;
    private int[] m_itemsIDNum = new int[2];
    private int m_IsRare;

    public LuckyZhuanPanData(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        int[] items = data.GetProperty<int[]>(PID.Goods);
        if (items != null && items.Length >= 2)
        {
            m_itemsIDNum = items;
        }
        m_IsRare = data.GetProperty<int>(PID.Type);
    }

    public int Id
    {
        get { return m_Id; }
    }

    public int[] itemsIDNum
    {
        get { return m_itemsIDNum; }
    }

    public int IsRare
    {
        get { return m_IsRare; }
    }
}
