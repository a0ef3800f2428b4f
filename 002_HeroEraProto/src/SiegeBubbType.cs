/// <summary>
/// Four siege bubble kinds; only Type_Arrow is set explicitly, and the rest follow as 1 to 3.
/// </summary>
public enum SiegeBubbType
{
	Type_Arrow = 0,
	Type_Fire,
	Type_Ladder,
	Type_StoneCar
}
