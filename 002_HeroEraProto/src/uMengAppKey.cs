/// <summary>
/// Eight named constants numbered consecutively from 0 through 7, one integer value per member.
/// </summary>
public enum uMengAppKey
{
	AUMENG_APP_KEY_PLACEHOLDER_0 = 0,
	AUMENG_APP_KEY_PLACEHOLDER_1 = 1,
	AUMENG_APP_KEY_PLACEHOLDER_2 = 2,
	AUMENG_APP_KEY_PLACEHOLDER_3 = 3,
	AUMENG_APP_KEY_PLACEHOLDER_4 = 4,
	AUMENG_APP_KEY_PLACEHOLDER_5 = 5,
	AUMENG_APP_KEY_PLACEHOLDER_6 = 6,
	AUMENG_APP_KEY_PLACEHOLDER_7 = 7,
}
