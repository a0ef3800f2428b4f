/// <summary>
/// Game stages from None (0) to Max; Max follows Battle and so equals 6.
/// </summary>
public enum StageType
{
    None,
    Test,
    Login,
    MainUI,
    SelMap,
    Battle,
    Max
}
