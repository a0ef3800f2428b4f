/// <summary>
/// Activity kinds of the activity window, one per tab; the values are the Activity_Gift table's Id
/// and the loop in ActivityDataManage.InitData (1 to 16).
/// </summary>
public enum ActiveType
{
    Active_1 = 1,
    Active_2 = 2,
    Active_3 = 3,
    Active_4 = 4,
    Active_5 = 5,
    Active6 = 6,
    Active7 = 7,
    Active8 = 8,
    Active9 = 9,
    Active10 = 10,
    Active11 = 11,
    Active12 = 12,
    Active13 = 13,
    Active14 = 14,
    Active15 = 15,
    Active16 = 16,
}
