/// <summary>
/// What a bag item opens on the soldier window: its first argument, the 1-based branch tab.
/// </summary>
public enum GeneralMode
{
    JL_SoldierControl = 1,
}
