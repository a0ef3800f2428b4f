/// <summary>
/// First-charge double command ids; the request and its reply share the number.
/// </summary>
public enum ShopCmd
{
    ROOTSYSTEM_CS_FIRST_DOUBLE = 55,
    ROOTSYSTEM_SC_FIRST_DOUBLE = 55,
}
