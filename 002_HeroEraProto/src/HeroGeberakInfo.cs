/// <summary>
/// Plain data pair of an Id and a Wildmap value.
/// </summary>
public class HeroGeberakInfo
{
    public int Id;

    public int Wildmap;
}
