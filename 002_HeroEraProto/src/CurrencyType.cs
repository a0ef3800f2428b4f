/// <summary>
/// The currencies, numbered as their item ids (a currency item's id cast gives its type).
/// </summary>
public enum CurrencyType
{
    PlayerExp = 1,
    GeneralExp = 2,
    SoilderExp = 3,
    Energy = 4,
    Gold = 5,
    Diamond = 6,
    ArenaPrestige = 7,
    GeneralCurrency = 8,
    StarCurrency = 9,
    StairsCurrency = 10,
    MineralCurrency = 11,
    FoodCurrency = 12,
    EquipCurrency = 13,
    FactionActive = 14,
    LeagueActive = 15,
    VIPExp = 16,
    CrossMoney = 17,
}
