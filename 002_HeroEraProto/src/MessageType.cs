/// <summary>
/// Module ids of the shop manager's packets: the shop module, and the faction module that holds
/// the faction shop.
/// </summary>
public static class MessageType
{
    public const ushort ROOT_SHOP = (ushort)cmd.CmdRootType.CMD_ROOT_SHOP;
    public const ushort ROOT_SYSTEM = (ushort)cmd.CmdRootType.CMD_ROOT_FACTION;
}
