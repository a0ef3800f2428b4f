/// <summary>
/// Hero template, lottery and hero change command ids of the main system module; a request and its reply share the number.
/// </summary>
public enum SCPackMSG_SYSTEM_SUB
{
    ROOTSYSTEM_SC_SENDONEHEROTEMP = 3,
    ROOTSYSTEM_SC_SENDALLHEROTEMP = 4,
    ROOTSYSTEM_CS_LOTTERY = 6,
    ROOTSYSTEM_SC_LOTTERY = 6,
    ROOTSYSTEM_SC_UPDATE_FREE_TIMER = 8,
    ROOTSYSTEM_CS_QUEST_CHANGE_HERO = 14,
    ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET = 14,
}
