/// <summary>
/// Tabs of the holiday window: the sign-in rewards and the piece exchange.
/// </summary>
public enum ConvertType
{
    HolidayRegister = 0,
    HolidayConvert = 1,
}
