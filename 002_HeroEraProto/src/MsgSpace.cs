/// <summary>
/// Module ids of the hero manager's messages: the hero module and the main system's (hero
/// templates, lottery), as the decoders are registered for them.
/// </summary>
public enum MsgSpace
{
    SCMSG_SYSTEM = 23,
    SCMSG_ROOT_HERO = 35,
}
