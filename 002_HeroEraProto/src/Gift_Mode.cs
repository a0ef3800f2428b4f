/// <summary>
/// Where the activity window was opened from by a bag item: a building or the map.
/// </summary>
public enum Gift_Mode
{
    IsBuild = 0,
    IsMap = 1,
}
