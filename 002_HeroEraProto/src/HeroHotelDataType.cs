/// <summary>
/// Kind of a hotel room slot; HHD_GENERAL holds a general.
/// </summary>
public enum HeroHotelDataType
{
    HHD_NULL = 0,
    HHD_GENERAL = 1,
}
