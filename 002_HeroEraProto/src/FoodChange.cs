/// <summary>
/// Four states valued implicitly 0 to 3, with Default as 0.
/// </summary>
public enum FoodChange{
	Default,
	NowSelect,
	CanSelect,
	No
}
