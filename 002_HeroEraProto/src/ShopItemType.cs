/// <summary>
/// Numbers nine shop categories explicitly from 0 to 8, so reordering the lines keeps their values.
/// </summary>
public enum ShopItemType
{
	Diamond = 0,
	Mystery = 1,
	Material = 2,
	Stairs = 3,
	Arena = 4,
	LeagueGoods = 5,
	LeagueReward = 6,
	LeagueLimit = 7,
	Country = 8,
}
