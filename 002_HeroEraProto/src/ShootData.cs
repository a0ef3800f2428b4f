using com.zalvevex.conquer.model.helper;
/// <summary>
/// One bubble kind of the shooting activity (ShootReward table): what hitting it scores.
/// </summary>
public class ShootData
{
    private int m_Id;
    private string m_Icon = string.Empty;
    private int m_Score;

    public ShootData(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_Icon = data.GetProperty<string>(PID.Icon, string.Empty);
        m_Score = data.GetProperty<int>(PID.Num);
    }

    public int Id
    {
        get { return m_Id; }
    }

    public string Icon
    {
        get { return m_Icon; }
    }

    public int Score
    {
        get { return m_Score; }
    }
}
