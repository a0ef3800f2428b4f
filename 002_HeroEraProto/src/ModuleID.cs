/// <summary>
/// Module ids of the VIP manager's packets: VIP rewards travel on the main system module, the
/// first-charge double on the activity module, whose decoder reads its reply.
/// </summary>
public enum ModuleID
{
    VIPPlan = cmd.CmdRootType.CMD_ROOT_MAINSYSTEM,
    Shop = cmd.CmdRootType.CMD_ROOT_ACTIVITY,
}
