/// <summary>
/// Command ids of the shop manager's packets, the numbers of CmdMainType's members of the same names;
/// the faction shop's on the faction module (MessageType.ROOT_SYSTEM).
/// </summary>
public static class MessageID
{
    /// <summary>
    /// Each id is the CmdMainType member's number narrowed to ushort. Because the cast is a
    /// constant expression, the fields stay const and can be used as case labels, and any
    /// renumbering of the enum reaches these values at the next build.
    /// </summary>
    public const ushort ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP;
    public const ushort ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP;
    public const ushort ROOTSHOP_CS_REQUEST_BUYDIAMOND = (ushort)cmd.CmdMainType.ROOTSHOP_CS_REQUEST_BUYDIAMOND;
    public const ushort ROOTSHOP_CS_REQUEST_BUY_ITEM = (ushort)cmd.CmdMainType.ROOTSHOP_CS_REQUEST_BUY_ITEM;
    public const ushort ROOTSHOP_CS_REQUEST_MATERIALSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_CS_REQUEST_MATERIALSHOP;
    public const ushort ROOTSHOP_CS_REQUEST_MYSTERYSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_CS_REQUEST_MYSTERYSHOP;
    public const ushort ROOTSHOP_CS_REQUEST_PVPSHOPDATA = (ushort)cmd.CmdMainType.ROOTSHOP_CS_REQUEST_PVPSHOPDATA;
    public const ushort ROOTSHOP_CS_SHOPINFO_REQUEST = (ushort)cmd.CmdMainType.ROOTSHOP_CS_SHOPINFO_REQUEST;
    /// <summary>
    /// From here the SC_ names pair with the CS_ ids above by their suffix where one exists, as
    /// SC_REQUEST_BUY_ITEM does with CS_REQUEST_BUY_ITEM; FACTIONSHOP, PVPARENASHOP and the RET_
    /// and UPDATE_ ids have no CS_ partner in this list.
    /// </summary>
    public const ushort ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP;
    public const ushort ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP;
    public const ushort ROOTSHOP_SC_REQUEST_BUY_ITEM = (ushort)cmd.CmdMainType.ROOTSHOP_SC_REQUEST_BUY_ITEM;
    public const ushort ROOTSHOP_SC_REQUEST_FACTIONSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_SC_REQUEST_FACTIONSHOP;
    public const ushort ROOTSHOP_SC_REQUEST_MATERIALSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_SC_REQUEST_MATERIALSHOP;
    public const ushort ROOTSHOP_SC_REQUEST_MYSTERYSHOP = (ushort)cmd.CmdMainType.ROOTSHOP_SC_REQUEST_MYSTERYSHOP;
    public const ushort ROOTSHOP_SC_REQUEST_PVPARENASHOP = (ushort)cmd.CmdMainType.ROOTSHOP_SC_REQUEST_PVPARENASHOP;
    public const ushort ROOTSHOP_SC_REQUEST_PVPSHOPDATA = (ushort)cmd.CmdMainType.ROOTSHOP_SC_REQUEST_PVPSHOPDATA;
    public const ushort ROOTSHOP_SC_RET_BUYDIAMOND = (ushort)cmd.CmdMainType.ROOTSHOP_SC_RET_BUYDIAMOND;
    public const ushort ROOTSHOP_SC_RET_BUYGOODS = (ushort)cmd.CmdMainType.ROOTSHOP_SC_RET_BUYGOODS;
    public const ushort ROOTSHOP_SC_SHOPINFO_SEND = (ushort)cmd.CmdMainType.ROOTSHOP_SC_SHOPINFO_SEND;
    public const ushort ROOTSHOP_SC_UPDATE_BUYNUM = (ushort)cmd.CmdMainType.ROOTSHOP_SC_UPDATE_BUYNUM;
    public const ushort ROOTSHOP_SC_UPDATE_LIMITNUM = (ushort)cmd.CmdMainType.ROOTSHOP_SC_UPDATE_LIMITNUM;
    /// <summary>
    /// These two drop the ROOTSHOP_ prefix and differ from the member names they read: searching
    /// CmdMainType for SERVER_FACTIONSHOP finds nothing, because the numbers come from
    /// ROOTSYSTEM_SC_FACTION_SHOP_INFO and ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE.
    /// </summary>
    public const ushort SERVER_FACTIONSHOP_INFO = (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FACTION_SHOP_INFO;
    public const ushort SERVER_FACTIONSHOP_EXCHANGE = (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE;
}
