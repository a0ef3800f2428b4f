/// <summary>
/// Arms types of the hero lists, General (1) to Enemy (3); HeroDataManager loops from one to the
/// other.
/// </summary>
public enum CHESS_TYPE
{
    General = 1,
    Myself = 2,
    Enemy = 3,
}
