/// <summary>
/// State of a main-scene building: not open yet, locked, opening, open.
/// </summary>
public enum BuildState
{
    Build_NotOpen = 0,
    Build_Lock = 1,
    Build_Opening = 2,
    Build_Open = 3,
}
