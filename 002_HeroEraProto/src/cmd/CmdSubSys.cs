namespace cmd
{
    /// <summary>
    /// Module ids by subsystem.
    /// </summary>
    public enum CmdSubSys
    {
        Sys_Rank = (int)CmdRootType.CMD_ROOT_PAIHANG,
    }
}
