/// <summary>
/// Mail command ids (module CmdMain.MAIL_SYSTEM).
/// </summary>
public enum MAIL_SYSTEM
{
    REQUEST_LIST = 1,
    CTOS_READ = 2,
    DEL_MAIL_CTOS = 3,
    SEND_TO_FRIEND = 4,
    TUISONG_ZHENGDONG = 7,
}
