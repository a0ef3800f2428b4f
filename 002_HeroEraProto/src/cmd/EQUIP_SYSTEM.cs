/// <summary>
/// Equipment command ids (module CmdMain.EQUIP_SYSTEM); a request and its reply share the number.
/// </summary>
public enum EQUIP_SYSTEM
{
    CS_REQ_ALLDATA = 1,
    SC_SEND_ALLDATA = 1,
    CS_REQUEST_UPLEV = 2,
    SC_UPDATE_ONEDATE = 2,
    SC_UPDATE_LEACHNUM = 3,
    CS_REQUEST_LEACH = 4,
    SC_REQUEST_LEACH_RET = 4,
    CS_REQUEST_BREAK = 5,
    CS_REQUEST_CHANGEPROP = 6,
    SC_REQUEST_CHANGEPROP = 6,
    CS_REPLACE_PROP = 8,
    SC_REPLACE_PROP = 8,
}
