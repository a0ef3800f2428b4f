/// <summary>
/// Tags of the main scene's clickable objects: buildings, wild monsters, the world boss and
/// country cities.
/// </summary>
public static class FightTeamTag
{
    public const string MainSceneBuild = "MainSceneBuild";
    public const string ClickAttMouster = "ClickAttMouster";
    public const string ClickAttWorldBoss = "ClickAttWorldBoss";
    public const string CountryCity = "CountryCity";
}
