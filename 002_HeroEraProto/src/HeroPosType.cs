/// <summary>
/// A hero's stand in the formation; HPT_NULL is none.
/// </summary>
public enum HeroPosType
{
    HPT_NULL = 0,
    HPT_Stand_1 = 1,
    HPT_Stand_2 = 2,
    HPT_Stand_3 = 3,
}
