/// <summary>
/// The function tab (FunctionType order) a bag item opens the hero window on: level up for
/// experience from the hotel, strengthen for the lodge's items.
/// </summary>
public enum Hero_Mode
{
    Mode_Hotel = 0,
    Mode_Lodge = 1,
}
