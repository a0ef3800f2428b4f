/// <summary>
/// Module ids of the shop manager's messages: the shop module, and the faction module that
/// carries the faction shop.
/// </summary>
public static class MessageType
{
    public const ushort ROOT_SYSTEM = (ushort)cmd.CmdRootType.CMD_ROOT_FACTION;
    public const ushort ROOT_SHOP = (ushort)cmd.CmdRootType.CMD_ROOT_SHOP;
}
