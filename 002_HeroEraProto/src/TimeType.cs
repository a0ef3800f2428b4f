/// <summary>
/// Time units starting at SECOND = 1, so MINUTE is 2, HOUR 3 and DAY 4.
/// </summary>
public enum TimeType
{
	SECOND = 1,
	MINUTE,
	HOUR,
	DAY
}
