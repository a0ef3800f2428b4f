/// <summary>
/// Numbers the server kinds, with zero reserved as INVALID, then login and game servers.
/// </summary>
public enum ServerType
{
    INVALID = 0,
    LOGIN_SERVER = 1,
    GAME_SERVER = 2,
}
