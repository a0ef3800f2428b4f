/// <summary>
/// VIP reward command ids; a request and its reply share the number.
/// </summary>
public enum RootSysCmd
{
    ROOTSYSTEM_SC_GET_VIP_INFO = 11,
    ROOTSYSTEM_CS_GET_VIP_GIFT = 12,
}
