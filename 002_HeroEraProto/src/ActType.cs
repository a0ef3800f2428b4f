/// <summary>
/// Operation activity tabs. The NewActivity table Id doubles as the value, so Active_1 is row 1;
/// Active_6 is the lucky wheel.
/// </summary>
public enum ActType
{
    Active_1 = 1,
    Active_2 = 2,
    Active_3 = 3,
    Active_4 = 4,
    Active_5 = 5,
    Active_6 = 6,
}
