/// <summary>
/// Module ids of the hero manager's packets: the hero module and the main system module.
/// </summary>
public enum MsgSpace
{
    SCMSG_SYSTEM = cmd.CmdRootType.CMD_ROOT_MAINSYSTEM,
    SCMSG_ROOT_HERO = cmd.CmdRootType.CMD_ROOT_HERO_MODEUL,
}
