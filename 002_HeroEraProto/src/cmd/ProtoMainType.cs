namespace cmd
{
    /// <summary>
    /// Module ids.
    /// </summary>
    public enum ProtoMainType
    {
        ROOTSYSTEM = (int)CmdRootType.CMD_ROOT_ACTIVITY,
    }
}
