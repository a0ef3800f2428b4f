/// <summary>
/// Timed activities the timer answers the state of; 101 is the mystery shop's opening.
/// </summary>
public enum NormalActiveType
{
    ActiveType_101 = 101,
}
