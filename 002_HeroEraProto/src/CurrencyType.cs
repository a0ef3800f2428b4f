/// <summary>
/// The currencies, numbered as their item ids (a currency item's id cast gives its type; currency
/// ids are 7xxxxx, as BagDataManager reads them).
/// </summary>
public enum CurrencyType
{
    PlayerExp = 700001,
    GeneralExp = 700002,
    SoilderExp = 700003,
    Energy = 700004,
    Gold = 700005,
    Diamond = 700006,
    ArenaPrestige = 700007,
    GeneralCurrency = 700008,
    StarCurrency = 700009,
    StairsCurrency = 700010,
    MineralCurrency = 700011,
    FoodCurrency = 700012,
    EquipCurrency = 700013,
    FactionActive = 700014,
    LeagueActive = 700015,
    VIPExp = 700016,
    CrossMoney = 700017,
}
