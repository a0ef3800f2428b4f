/// <summary>
/// The country a city of the country battle map belongs to; Other is no country's, the value a
/// city holds until the server names its owner.
/// </summary>
public enum CountryMap
{
    Other = 4,
}
