/*
 * Reads one exchange row from a Property once, at construction, and exposes it read-only.
 * ConvertNum is the exception: it is the only value callers can change afterwards.
 */
using com.zalvevex.conquer.model.helper;
/// <summary>
/// One holiday exchange (PieceChange table): the pieces PiecesId/PiecesNumber buy ItemNumber of
/// ItemId, at most Count times; ConvertNum is the number of exchanges left.
/// </summary>
public class HolidayConvert
{
    private int m_Id;
    private int m_ItemId;
    private int m_ItemNumber;
    private int m_Count;
    private int m_ConvertNum;
    private int[] m_PiecesId = new int[0];
    private int[] m_PiecesNumber = new int[0];

    public HolidayConvert(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_ItemId = data.GetProperty<int>(PID.ItemId);
        m_ItemNumber = data.GetProperty<int>(PID.ItemNumber);
        m_Count = data.GetProperty<int>(PID.Count);
        // A row without pieces yields empty arrays instead of null, so callers can loop over them
        // without a check.
        m_PiecesId = data.GetProperty<int[]>(PID.PiecesId) ?? new int[0];
        m_PiecesNumber = data.GetProperty<int[]>(PID.PiecesNumber) ?? new int[0];
        // Every instance starts with all Count exchanges left. Afterwards only the ConvertNum
        // setter changes it; nothing here lowers it or keeps it within 0 to Count.
        m_ConvertNum = m_Count;
    }

    public int Id
    {
        get { return m_Id; }
    }

    public int ItemId
    {
        get { return m_ItemId; }
    }

    public int ItemNumber
    {
        get { return m_ItemNumber; }
    }

    public int Count
    {
        get { return m_Count; }
    }

    public int ConvertNum
    {
        get { return m_ConvertNum; }
        set { m_ConvertNum = value; }
    }

    public int[] PiecesId
    {
        // Returns the stored array itself, so a caller writing into it changes this object's data.
        get { return m_PiecesId; }
    }

    public int[] PiecesNumber
    {
        get { return m_PiecesNumber; }
    }
}
