/// <summary>
/// Whether a friend can still be given vitality today.
/// </summary>
public enum EDonateVitalityType
{
	EN_VITALITY_DONATE_AVAILABLE,
	EN_VITALITY_DONATE_OVER,
	EN_VITALITY_DONATE_TIMES_FULL,
}
