namespace cmd
{
    /// <summary>
    /// Command ids of module CmdMainType.ROOTSYSTEM.
    /// </summary>
    public enum CmdSubType
    {
        ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD = (int)CmdMainType.ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD,
        ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD = (int)CmdMainType.ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD,
    }
}
