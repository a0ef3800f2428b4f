/// <summary>
/// Module ids of the mail and equipment systems.
/// </summary>
public enum CmdMain
{
    MAIL_SYSTEM = (int)cmd.CmdRootType.CMD_ROOT_MAIL,
    EQUIP_SYSTEM = (int)cmd.CmdRootType.CMD_ROOT_Equip_System,
}
