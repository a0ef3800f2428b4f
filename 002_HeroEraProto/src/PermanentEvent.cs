
/// <summary>
/// Declares shared item enums and a small guide-fight record. Both quality enums run from WHITE = 1
/// to RED = 6.
/// </summary>
public enum ItemType
{
    Equipment,
    Hero,
    Resource,
    Consumables
}
public enum ItemQuality
{
    WHITE = 1,
    GREEN = 2,
    BULE = 3,
    PUPLE = 4,
    ORANGE = 5,
    RED = 6
}
public enum ItemQuality2
{
    WHITE = 1,
    GREEN = 2,
    BULE = 3,
    PUPLE = 4,
    ORANGE = 5,
    RED = 6
}

public class GuideFightData
{
    public bool IsPass;
    public Property property;
}
