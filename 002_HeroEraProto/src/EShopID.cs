/// <summary>
/// Price table ids of the alliance battle purchases (attack, command, support and siege uses).
/// </summary>
public enum EShopID
{
    League_Occupant = 31,
    League_Drive = 32,
    League_SenAssist = 33,
    League_Device = 34,
}
