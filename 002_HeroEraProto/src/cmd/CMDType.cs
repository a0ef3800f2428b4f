/// <summary>
/// Module ids of the friend requests and of the friend point notice.
/// </summary>
public enum CMDType
{
    Friend_Main_Type = (int)cmd.CmdRootType.CMD_ROOT_FRIEND,
    Friend_Main_Toc_Type = (int)cmd.CmdRootType.CMD_ROOT_MAINSYSTEM,
}
