/// <summary>
/// Whether a hero or soldier is on the battle line (UPSTATUALE_YES) or not; stored in their int
/// ShangZheng fields.
/// </summary>
public static class FightTab
{
    public const int UPSTATUALE_NO = 0;
    public const int UPSTATUALE_YES = 1;
}
